/*
 * Holds an award record as four public integer fields, with no behavior.
 */
namespace net
{
	public class CAward
	{
		//----------------------------------------------------------------------
		public int id;
		public int type;
		public int param1;
		public int param2;
		//----------------------------------------------------------------------
	}
}
