// The start: does Unity's part for the first scene, then runs the player loop on standard input/output.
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
        PlayerLoop.Run(System.Console.In, System.Console.Out, true);
    }
}
