// Stand-in for the OpenInstall Unity plugin (io.openinstall.unity): install attribution that finds no install data.
using UnityEngine;

namespace io.openinstall.unity
{
    public class OpenInstallData
    {
        public string channelCode;
        public string bindData;
    }

    /// <summary>Sits on the object named "OpenInstall". No link brought this install, so the data is empty.</summary>
    public class OpenInstall : MonoBehaviour
    {
        public delegate void OpenInstallDelegate(OpenInstallData data);

        public void GetInstall(int timeoutSeconds, OpenInstallDelegate callback)
        {
            PlayerLoop.Post(delegate { callback(new OpenInstallData { channelCode = "", bindData = "" }); });
        }

        /// <summary>No link wakes the app up here, so the handler is never called.</summary>
        public void RegisterWakeupHandler(OpenInstallDelegate callback)
        {
        }

        public void ReportRegister()
        {
        }

        public void ReportEffectPoint(string pointId, long pointValue)
        {
        }
    }
}
