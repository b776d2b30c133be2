using UnityEngine;

/// <summary>
/// Shows or hides the places where icon ads sit; the ad network itself is not part of this program.
/// </summary>
public class AdsManager : MonoBehaviour {

    public static AdsManager instance;

    void Awake() {
        instance = this;
    }

    public void ctrlIconView(int iNo, bool bView) {
        this.gameObject.transform.FindChild("IconView" + iNo).gameObject.SetActive(bView);
    }
}
