// Stand-in for the ShareSDK Unity plugin (cn.sharesdk.unity3d): QQ/WeChat sign-in that answers with the stand-in account.
using System.Collections;
using UnityEngine;

namespace cn.sharesdk.unity3d
{
    public enum PlatformType
    {
        WeChat = 22,
        QQ = 24,
    }

    public enum ResponseState
    {
        Success,
        Fail,
        Cancel,
    }

    /// <summary>
    /// Sits on the Global object. Every platform signs in as the stand-in account (the same one the
    /// Android stand-in answers with): uid is the account, token the password.
    /// </summary>
    public class ShareSDK : MonoBehaviour
    {
        public delegate void EventHandler(int reqID, ResponseState state, PlatformType type, Hashtable data);

        public EventHandler showUserHandler;
        int m_reqID;
        readonly Hashtable m_auth = new Hashtable();

        public void GetUserInfo(PlatformType type)
        {
            int reqID = ++m_reqID;
            string[] account = AndroidJavaObject.signInAccount.Split(',');
            // The platform's answer comes back on a later frame, as the native plugin's message does.
            PlayerLoop.Post(delegate
            {
                m_auth[type] = new Hashtable { { "uid", account[0] }, { "token", account[1] } };
                Hashtable user = new Hashtable { { "nickname", account[0] } };
                if (showUserHandler != null)
                    showUserHandler(reqID, ResponseState.Success, type, user);
            });
        }

        /// <summary>The token and uid of the platform's last sign-in; empty before it.</summary>
        public Hashtable GetAuthInfo(PlatformType type)
        {
            return m_auth.ContainsKey(type) ? (Hashtable)m_auth[type] : new Hashtable();
        }

        public void CancelAuthorize(PlatformType type)
        {
            m_auth.Remove(type);
        }

        public bool IsClientValid(PlatformType type)
        {
            return true;
        }
    }
}
