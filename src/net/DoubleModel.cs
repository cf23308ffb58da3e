/*
 * Wraps a jagged int array that starts null, and nothing fixes each inner array's length.
 */
namespace net
{
	public class DoubleModel
	{
		//----------------------------------------------------------------------
		/// <summary>
		/// 第几种武器，第几个模式
		/// </summary>
		public int[][] ModelAndLevel;

		//----------------------------------------------------------------------
	}
}
