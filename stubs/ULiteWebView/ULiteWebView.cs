// Stand-in for the ULiteWebView Unity plugin (Jing.ULiteWebView): a web view that records the page it shows and keeps the JS actions the code registers (no page here calls them).
using System;
using System.Collections.Generic;

namespace Jing.ULiteWebView
{
    public class ULiteWebView
    {
        public static readonly ULiteWebView Ins = new ULiteWebView();

        readonly Dictionary<string, Action<string>> m_actions = new Dictionary<string, Action<string>>();

        /// <summary>Whether the view is shown, and the page it shows (null when none).</summary>
        public bool isShown { get; private set; }
        public string url { get; private set; }

        public void Show(int top, int bottom, int left, int right)
        {
            isShown = true;
        }

        public void LoadUrl(string url)
        {
            this.url = url;
            UnityEngine.Debug.Log("WebView " + url);
        }

        public void Close()
        {
            isShown = false;
            url = null;
        }

        public void RegistJsInterfaceAction(string name, Action<string> action)
        {
            Action<string> old;
            m_actions.TryGetValue(name, out old);
            m_actions[name] = old + action;
        }

        public void UnregistJsInterfaceAction(string name, Action<string> action)
        {
            Action<string> old;
            if (m_actions.TryGetValue(name, out old))
                m_actions[name] = old - action;
        }
    }
}
