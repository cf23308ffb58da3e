// Part of the Unity engine stand-in: the text input and screen device (click, press, release, type, key, wait, show, quit) over the player loop.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;

namespace UnityEngine
{
    /// <summary>What a component shows on the screen, for the device's "show".</summary>
    public interface IScreenText { string ScreenText { get; } }

    public static partial class PlayerLoop
    {
        /// <summary>Set by the UI library: a tap on an object at a screen point, null for the object's own point (else OnPress(true), OnPress(false), OnClick are sent).</summary>
        public static Action<GameObject, Vector2?> onTap;
        /// <summary>Set by the UI library: the finger goes down on an object at a screen point and stays (down again on it: it moves there); onRelease lifts it.</summary>
        public static Action<GameObject, Vector2?> onPress;
        public static Action onRelease;
        /// <summary>Set by the UI library: text typed into the input on an object.</summary>
        public static Action<GameObject, string> onType;

        /// <summary>The full path of an object from its root's name.</summary>
        public static string PathOf(GameObject go)
        {
            StringBuilder b = new StringBuilder(go.name);
            for (Transform t = go.transform.parent; t != null; t = t.parent) b.Insert(0, t.name + "/");
            return b.ToString();
        }

        /// <summary>The active object at a path from a root object's name.</summary>
        public static GameObject FindActive(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            path = path.Trim().Trim('/');
            int slash = path.IndexOf('/');
            string first = slash < 0 ? path : path.Substring(0, slash);
            foreach (GameObject g in GameObject.AllLive())
            {
                if (g.transform.parent != null || g.name != first || !g.activeInHierarchy) continue;
                if (slash < 0) return g;
                Transform t = g.transform.Find(path.Substring(slash + 1));
                if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
            }
            return null;
        }

        /// <summary>The active object at a path that may end in a screen point "x y".</summary>
        static GameObject FindAt(string rest, out Vector2? point)
        {
            point = null;
            string[] w = rest.Split(' ');
            float x, y;
            System.Globalization.CultureInfo c = System.Globalization.CultureInfo.InvariantCulture;
            if (w.Length > 2 && float.TryParse(w[w.Length - 2], System.Globalization.NumberStyles.Float, c, out x) && float.TryParse(w[w.Length - 1], System.Globalization.NumberStyles.Float, c, out y))
            {
                GameObject at = FindActive(string.Join(" ", w, 0, w.Length - 2));
                if (at != null) { point = new Vector2(x, y); return at; }
            }
            return FindActive(rest);
        }

        public static void Tap(GameObject go, Vector2? point = null)
        {
            if (onTap != null) { onTap(go, point); return; }
            go.SendMessage("OnPress", true, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnPress", false, SendMessageOptions.DontRequireReceiver);
            go.SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
        }

        public static void TypeText(GameObject go, string text)
        {
            if (onType != null) { onType(go, text); return; }
            foreach (Component c in go.GetComponents<Component>())
                if (ViewLoader.SetMember(c, "value", text, null)) return;
        }

        /// <summary>Every active object path, with what its IScreenText components show.</summary>
        public static string Show()
        {
            StringBuilder b = new StringBuilder();
            foreach (GameObject g in GameObject.AllLive())
                if (g.transform.parent == null && g.activeInHierarchy) ShowTree(g, b);
            return b.ToString();
        }
        static void ShowTree(GameObject g, StringBuilder b)
        {
            b.Append(PathOf(g));
            List<string> texts = new List<string>();
            foreach (Component c in g.m_components)
            {
                IScreenText s = c as IScreenText;
                if (s == null || c.m_destroyed || (c is Behaviour && !((Behaviour)c).enabled)) continue;
                string v;
                try { v = s.ScreenText; } catch (Exception e) { v = "<" + e.GetType().Name + ">"; }
                if (!string.IsNullOrEmpty(v)) texts.Add(v.Replace("\n", "\\n"));
            }
            if (texts.Count > 0) b.Append(" = ").Append(string.Join(" | ", texts.ToArray()));
            b.Append('\n');
            foreach (Transform t in g.transform.m_children.ToArray())
                if (t.gameObject.activeInHierarchy) ShowTree(t.gameObject, b);
        }

        /// <summary>Carries out one device line; returns the number of frames to run before the next line.</summary>
        public static int Execute(string line, TextWriter output)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return 0;
            int sp = line.IndexOf(' ');
            string cmd = sp < 0 ? line : line.Substring(0, sp), rest = sp < 0 ? "" : line.Substring(sp + 1).Trim();
            switch (cmd)
            {
                case "click":
                case "press":
                    {
                        Vector2? point;
                        GameObject go = FindAt(rest, out point);
                        if (go == null) { output.WriteLine("no active object " + rest); return 0; }
                        // a tap comes in a frame (NGUI's UICamera.Update): a scene it loads comes at that frame's end
                        bool inFrame = s_inFrame;
                        s_inFrame = true;
                        try { if (cmd == "click") Tap(go, point); else if (onPress != null) onPress(go, point); }
                        finally { s_inFrame = inFrame; }
                        return 1;
                    }
                case "release":
                    if (onRelease != null) onRelease();
                    return 1;
                case "type":
                    {
                        string[] words = rest.Split(' ');
                        for (int n = words.Length; n >= 1; n--)
                        {
                            GameObject go = FindActive(string.Join(" ", words, 0, n));
                            if (go == null) continue;
                            TypeText(go, string.Join(" ", words, n, words.Length - n));
                            return 1;
                        }
                        output.WriteLine("no active object " + rest);
                        return 0;
                    }
                case "key":
                    {
                        KeyCode k;
                        if (!Enum.TryParse(rest, true, out k)) { output.WriteLine("no key " + rest); return 0; }
                        Input.PressKey(k);
                        return 1;
                    }
                case "wait":
                    {
                        float s;
                        if (!float.TryParse(rest, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out s)) { output.WriteLine("bad wait " + rest); return 0; }
                        return Math.Max(1, (int)Math.Ceiling(s / FrameTime - 1e-4));
                    }
                case "show":
                    output.Write(Show());
                    output.WriteLine("--");
                    output.Flush();
                    return 0;
                case "quit":
                    Application.Quit();
                    return 0;
                default:
                    output.WriteLine("unknown command " + cmd);
                    return 0;
            }
        }

        /// <summary>
        /// The host's loop: reads device lines from input and runs frames until Application.Quit or the end of input.
        /// realTime paces frames at 30 a second and keeps running them while no line has arrived.
        /// </summary>
        public static void Run(TextReader input, TextWriter output, bool realTime)
        {
            BlockingCollection<string> lines = new BlockingCollection<string>();
            Thread reader = new Thread(() =>
            {
                try { string l; while ((l = input.ReadLine()) != null) lines.Add(l); }
                catch (Exception) { }
                lines.CompleteAdding();
            }) { IsBackground = true, Name = "device input" };
            reader.Start();
            int waitFrames = 1;
            System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
            long frames = 0;
            while (!quitRequested)
            {
                while (waitFrames == 0 && !quitRequested)
                {
                    string line;
                    if (realTime ? lines.TryTake(out line) : lines.TryTake(out line, Timeout.Infinite))
                    {
                        try { waitFrames = Execute(line, output); }
                        catch (Exception e) { Debug.LogException(e); waitFrames = 1; }
                    }
                    else if (lines.IsCompleted) { Application.Quit(); break; }
                    else break;
                }
                if (quitRequested) break;
                RunFrame();
                output.Flush();
                if (waitFrames > 0) waitFrames--;
                frames++;
                if (realTime)
                {
                    long due = (long)(frames * FrameTime * 1000);
                    long now = clock.ElapsedMilliseconds;
                    if (due > now) Thread.Sleep((int)(due - now));
                }
            }
            output.Flush();
        }
    }
}
