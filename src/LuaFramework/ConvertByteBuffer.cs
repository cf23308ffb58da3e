namespace LuaFramework
{
    /// <summary>
    /// The bytes of one socket message on their way to Lua (SocketData.convertByteBuffer).
    /// </summary>
    public class ConvertByteBuffer
    {
    }
}
