/*
 * Pairs an id with two item-info strings whose format this class does not parse.
 */
namespace net
{
	public class CMarineThing
	{
		//----------------------------------------------------------------------
		public int id;
		public string getItemInfo;
		public string needItemInfo;
		//----------------------------------------------------------------------
	}
}
