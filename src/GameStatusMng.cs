using UnityEngine;

/// <summary>
/// The game's progress: whether a story is showing, the tutorial step and the opening, the last
/// two kept in PlayerPrefs.
/// </summary>
public class GameStatusMng : MonoBehaviour {

    public static bool bStoryActiveFlg;

    public int getPPTutorial() {
        return PlayerPrefs.GetInt("Tutorial");
    }

    public void setPPTutorial(int iTutorial) {
        PlayerPrefs.SetInt("Tutorial", iTutorial);
    }

    public void finishOP() {
        PlayerPrefs.SetInt("OP", 1);
    }
}
