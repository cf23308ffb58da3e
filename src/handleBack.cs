/*
 * Maps the Escape key to a step back: from a game to the middle scene, and from the middle UI to
 * login; other states, such as the guide, do nothing.
 */
using UnityEngine;

public class handleBack : MonoBehaviour
{
    private gameInfo mGameInfo = gameInfo.getInstance();

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            this.backScene();
        }
    }

    public void backScene()
    {
        if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnGame)
        {
            // Leaving a game clears the special battery and, for a new field, clears the flag,
            // lowers the count by one and resets the battery type to 0.
            gameInfo.getInstance().CurrentSpecialBatteryType = -1;
            if (Global.Instance.IsNewField)
            {
                Global.Instance.IsNewField = false;
                Global.Instance.NewFieldCount = Global.Instance.NewFieldCount - 1;
                gameInfo.getInstance().CurrentBatteryType = 0;
            }
            SceneMgr.Instance.EnterToMiddleSceneAsync(gameInfo.getInstance().UserGameInfo.TableId);
            // Stops the boss music if a boss was marked as present.
            if (Global.IsBossIn)
            {
                Global.IsBossIn = false;
                MonoSingleton<soundManager>.Instance.BGMusicStop();
            }
        }
        else if (gameInfo.getInstance().CurrentState == gameConfig.GameState.OnMiddleUI)
        {
            SceneMgr.Instance.EnterToLoginSceneAsync(null, 0f);
        }
    }
}
