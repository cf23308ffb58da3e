// The start: does Unity's part for the first scene, then runs the player loop on standard input/output.
using System.Collections.Generic;
using LuaFramework;
using UnityEngine;

static class Program
{
    static void Main()
    {
        // The first scene's object holding Main, its appConfig set as the inspector does.
        GameObject go = new GameObject("Main");
        Main main = go.AddComponent<Main>();
        main.appConfig = Resources.Load<AppConfig>("appConfig");
        // The first frame runs Main.Start; then the objects it made show their components.
        PlayerLoop.RunFrame();
        foreach (GameObject made in new[] { go, AppFacade.Instance.AppGameManager, Global.Instance.gameObject })
        {
            made.AddComponent<Inspector>();
        }
        PlayerLoop.Run(System.Console.In, System.Console.Out, true);
    }
}

/// <summary>
/// What Unity's inspector lists for an object: its components, shown by the device's "show".
/// </summary>
class Inspector : MonoBehaviour, IScreenText
{
    public string ScreenText
    {
        get
        {
            List<string> names = new List<string>();
            foreach (Component c in GetComponents<Component>())
            {
                if (c != this && c != null) names.Add(c.GetType().Name);
            }
            return string.Join(" ", names.ToArray());
        }
    }
}
