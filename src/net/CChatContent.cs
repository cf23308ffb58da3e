/*
 * Three string fields with no behavior; the chat time stays unparsed text.
 */
namespace net
{
	public class CChatContent
	{
		//----------------------------------------------------------------------
		public string usernickname;
		public string chatinfo;
		public string chattime;
		//----------------------------------------------------------------------
	}
}
