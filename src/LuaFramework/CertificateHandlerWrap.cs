/*
 * Lets a Lua function decide whether a UnityWebRequest accepts a server certificate.
 */
using UnityEngine.Networking;
using LuaInterface;

namespace LuaFramework
{
    public class CertificateHandlerWrap : CertificateHandler
    {
        LuaFunction _luaFunction;

        public CertificateHandlerWrap(LuaFunction luafunc)
        {
            _luaFunction = luafunc;
        }

        protected override bool ValidateCertificate(byte[] certificateData)
        {
            // With no Lua function set, every certificate is rejected.
            if (_luaFunction == null)
                return false;

            object[] rets = _luaFunction.Call(certificateData);
            // The Lua function's first return value, cast to bool, is the verdict.
            return (bool)rets[0];
        }
    }
}
