/*
 * Declares a timer-update callback interface, download event states, and the stages of loading a
 * module's resources. Each enum is implicitly numbered from 0 in declaration order.
 */
namespace LuaFramework
{
    public interface ITimerBehaviour
    {
        void TimerUpdate();
    }

    public enum downLoadState
    {
        downloadEvent_null,
        downloadEvent_progress,
        downloadEvent_success,
        downloadEvent_pause,
        downloadEvent_failed,
    }

    public enum eLoadMudleResourceStat
    {
        None,
        LoadManifest,
        LoadLuaBundle,
        InitDone,
        PreloadAssets,
        Load,
        LoadDone,
        CreateAsset,
    }
}
