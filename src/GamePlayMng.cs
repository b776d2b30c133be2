using UnityEngine;

/// <summary>
/// Closes the tutorial's arrow and popups.
/// </summary>
public class GamePlayMng : MonoBehaviour {

    public void closeTutoArrow() {
        GameObject.Find("TutoArrow").SetActive(false);
    }

    /// <summary>
    /// Reached through BtnMng from a tutorial's OK button; strArrArg[0] names the popup.
    /// </summary>
    void closeTutoPopUp(string[] strArrArg) {
        Destroy(GameObject.Find(strArrArg[0]));
    }
}
