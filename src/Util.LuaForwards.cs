/// <summary>
/// The Lua helpers that the global-namespace files reach as Util.X, from LuaFramework.Util.
/// </summary>
public partial class Util
{
    public static object[] CallMethod(string module, string func, params object[] args) { return LuaFramework.Util.CallMethod(module, func, args); }
    public static object[] CallTableMethod(LuaInterface.LuaTable luaTable, string func, params object[] args) { return LuaFramework.Util.CallTableMethod(luaTable, func, args); }
    public static string DataPath { get { return LuaFramework.Util.DataPath; } }
    public static string AppContentPath() { return LuaFramework.Util.AppContentPath(); }
    public static byte[] EncryptBytes(byte[] bytes) { return LuaFramework.Util.EncryptBytes(bytes); }
}
