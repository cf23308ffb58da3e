// Part of the Unity stand-in: AndroidJavaClass/AndroidJavaObject stand for the app's Java activity and its SDKs (not rebuilt).
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public delegate void AndroidJavaRunnable();

    /// <summary>
    /// Records each call (class, method, args) and answers the calls the code waits on the way the
    /// Java side does, by a message to a named object (UnitySendMessage), delivered on the next frame.
    /// A pay request is answered unpaid unless a test sets paid first. Never throws.
    /// </summary>
    public partial class AndroidJavaObject
    {
        public class JavaCall
        {
            public string className;
            public string method;
            public object[] args;
        }

        /// <summary>Every call into Java, in order.</summary>
        public static readonly List<JavaCall> calls = new List<JavaCall>();
        /// <summary>The object the activity's SDK callbacks are sent to: the first scene's object, which holds NativeInterface.</summary>
        public static string nativeObject = "Main";
        /// <summary>The sign-in account the stand-in answers with, "account,password" (the server stand-in accepts it).</summary>
        public static string signInAccount = "player1,123456";
        /// <summary>passOrderResult answers: only a test's own call may set paid.</summary>
        public const string PayFailed = "-1", PayDone = "0";
        public static bool paid;
        static string s_orderTarget;

        readonly string m_class;

        public AndroidJavaObject(string className)
        {
            m_class = className;
        }

        /// <summary>Forgets the calls, the order target and the paid switch.</summary>
        public static void Reset()
        {
            calls.Clear();
            s_orderTarget = null;
            paid = false;
        }

        public void Call(string methodName, params object[] args)
        {
            Record(methodName, args);
            try
            {
                Answer(methodName, args ?? new object[0]);
            }
            catch (Exception e)
            {
                Debug.LogError("AndroidJavaObject " + methodName + ": " + e.Message);
            }
        }

        public T Call<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return Value<T>(methodName);
        }

        public T CallStatic<T>(string methodName, params object[] args)
        {
            Record(methodName, args);
            return Value<T>(methodName);
        }

        public T GetStatic<T>(string fieldName)
        {
            Record(fieldName, null);
            return Value<T>(fieldName);
        }

        void Record(string method, object[] args)
        {
            calls.Add(new JavaCall { className = m_class, method = method, args = args ?? new object[0] });
        }

        /// <summary>An object value is a Java object named after the member that gave it (currentActivity, getSystemService...).</summary>
        static T Value<T>(string member)
        {
            if (typeof(AndroidJavaObject).IsAssignableFrom(typeof(T)))
                return (T)(object)new AndroidJavaObject(member);
            return default(T);
        }

        static void Send(string target, string method, string arg)
        {
            PlayerLoop.Post(delegate
            {
                GameObject go = GameObject.Find(target);
                if (go != null)
                    go.SendMessage(method, arg);
            });
        }

        void Answer(string method, object[] args)
        {
            switch (method)
            {
                case "doSdkLogin":
                case "doQQLogin":
                case "doWXLogin":
                    Send(nativeObject, "LoginCallBack", signInAccount);
                    break;
                case "ChangeCenterIP":
                case "ChangeWorkIP":
                    Send(nativeObject, method + "Callback", args[0] + "," + args[1]);
                    break;
                case "acceptOrderGoods":
                    // (target, shopId, goodsId, name, price, payCtrl, discount): the pay chooser asks the game for the order.
                    s_orderTarget = (string)args[0];
                    Send(s_orderTarget, "applyOrderParams", string.Format("{{\"payPlat\":23,\"payType\":0,\"shopId\":{0},\"goodsId\":{1}}}", args[1], args[2]));
                    break;
                case "acceptOrderParams":
                    if (s_orderTarget != null)
                        Send(s_orderTarget, "passOrderResult", paid ? PayDone : PayFailed);
                    break;
                case "runOnUiThread":
                    ((AndroidJavaRunnable)args[0])();
                    break;
            }
        }
    }

    public partial class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
