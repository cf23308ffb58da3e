/*
 * Holds one notice's text, title and integer index, with no behavior.
 */
namespace net
{
    //首页公告结构
    public class Clogingonggao
    {
        public string logingonggaoinfo;
        public string logingonggaotitle;
        public int logingonggaoindex;
    }
}
