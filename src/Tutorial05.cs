/*
 * Shows tutorial picture 05. On the first tapOk it switches to picture 06 and points the OK button
 * at the manager's closeTutoPopUp with argument tuto5.
 */
using UnityEngine;

public class Tutorial05 : MonoBehaviour {

    GameObject goOkBtn;
    UISprite uisObj;
    int iTapNo;

    BtnMng btm;

    // Use this for initialization
    void Awake () {
        goOkBtn = this.gameObject.transform.FindChild("OkBtn").gameObject;
        uisObj = this.gameObject.transform.FindChild("Illust").gameObject.GetComponent<UISprite>();

        uisObj.spriteName = "Tutorial_05";
        btm = goOkBtn.GetComponent<BtnMng>();
    }

    /// <summary>
    /// Later taps change nothing here, so the button retarget and the +100 to both GameSettingMng
    /// counters happen only once.
    /// </summary>
    void tapOk() {
        iTapNo++;

        if (iTapNo == 1)
        {
            uisObj.spriteName = "Tutorial_06";
            btm.BtnTarget = MyLibrary.MyDataType.EnumBtnTarget.Manager;
            btm.strFuncName = "closeTutoPopUp";
            btm.strArrArg = new string[] { "tuto5" };
            GameSettingMng.uGenerateMobNo = GameSettingMng.uGenerateMobNo + 100;
            GameSettingMng.uGenerateMobNoAll = GameSettingMng.uGenerateMobNoAll + 100;
        }
    }
}
