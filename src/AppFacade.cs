using LuaFramework;

/// <summary>
/// The game's facade. StartUp registers StartUpCommand and sends it the start message.
/// </summary>
public class AppFacade : Facade
{
    public const string StartUpMessage = "StartUp";

    private static AppFacade _instance;

    public AppFacade() : base()
    {
    }

    public static AppFacade Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = new AppFacade();
            }
            return _instance;
        }
    }

    /// <summary>
    /// 启动框架
    /// </summary>
    public void StartUp()
    {
        RegisterCommand(StartUpMessage, typeof(StartUpCommand));
        SendMessageCommand(StartUpMessage);
        RemoveCommand(StartUpMessage);
    }
}
