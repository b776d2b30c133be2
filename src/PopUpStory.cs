using UnityEngine;
using System.Collections;

/// <summary>
/// Base of the story popups: finds the texts, the two characters and the tap marker, changes what
/// they show, and ends the story behind a black fade.
/// </summary>
public class PopUpStory : MonoBehaviour {

    protected GameObject goStoryText;
    protected GameObject goCharNameText;
    protected GameObject goRabit;
    protected GameObject goQueen;
    protected int iTapNo;

    GameObject goTap;
    int iEndStoryNo;

    protected void initObj() {
        goStoryText = this.gameObject.transform.FindChild("Text/StoryText").gameObject;
        goCharNameText = this.gameObject.transform.FindChild("Text/NameText").gameObject;
        goRabit = this.gameObject.transform.FindChild("Rabit").gameObject;
        goQueen = this.gameObject.transform.FindChild("Queen").gameObject;
        goTap = this.gameObject.transform.FindChild("Tap").gameObject;
    }

    /// <summary>
    /// Restarts the tap marker's blink for the new line.
    /// </summary>
    protected void tapActive() {
        TweenAlpha twaTap = goTap.GetComponent<TweenAlpha>();
        twaTap.ResetToBeginning();
        twaTap.PlayForward();
    }

    protected void changeText(string strText) {
        goStoryText.GetComponent<UILabel>().text = strText;
    }

    protected void changeTextName(string strName) {
        goCharNameText.GetComponent<UILabel>().text = strName;
    }

    protected void changeRabit(bool bTalk, bool bAnim, string strSpriteName) {
        changeChara(goRabit, bTalk, bAnim, strSpriteName);
    }

    protected void changeQueen(bool bTalk, bool bAnim, string strSpriteName) {
        changeChara(goQueen, bTalk, bAnim, strSpriteName);
    }

    /// <summary>
    /// The speaker is drawn in white and the listener in gray; bAnim runs the eye frame animation.
    /// </summary>
    void changeChara(GameObject goChara, bool bTalk, bool bAnim, string strSpriteName) {
        UISprite uisChara = goChara.GetComponent<UISprite>();
        uisChara.spriteName = strSpriteName;
        uisChara.color = bTalk ? Color.white : Color.gray;
        goChara.GetComponent<UISpriteAnimation>().enabled = bAnim;
    }

    protected void jump(string strName) {
        TweenPosition twpChara = this.gameObject.transform.FindChild(strName).gameObject.GetComponent<TweenPosition>();
        twpChara.ResetToBeginning();
        twpChara.PlayForward();
    }

    /// <summary>
    /// Fades to black and, once the screen is covered, records iStoryNo and closes the story.
    /// </summary>
    protected void setFadeInOut(int iStoryNo) {
        iEndStoryNo = iStoryNo;
        StartCoroutine("waitForFadeOut");
    }

    IEnumerator waitForFadeOut() {
        GameObject goUI = GameObject.Find("UI");
        GameObject goBlack = MyLibrary.MyMethod.setInstantiate("BlackFadeInOut");
        MyLibrary.MyMethod.setParrent(ref goBlack, ref goUI, Vector3.one, Vector3.one, "Under");

        yield return new WaitForSeconds(1f);
        PlayerPrefs.SetInt("StoryNo", iEndStoryNo);
        GameStatusMng.bStoryActiveFlg = false;
        AdsManager.instance.ctrlIconView(1, true);

        Destroy(goBlack);
        Destroy(this.gameObject);
    }
}
