namespace LuaFramework
{
    /// <summary>
    /// The bytes of one socket message on their way to Lua (SocketData.convertByteBuffer); the code names only the type.
    /// </summary>
    public class ConvertByteBuffer
    {
    }
}
