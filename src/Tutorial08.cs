/*
 * Steps through tutorial pictures 08, 09 and 10 on successive tapOk calls. On the second tap it
 * points the OK button at the manager's closeTutoPopUp with argument tuto8.
 */
using UnityEngine;

public class Tutorial08 : MonoBehaviour {

    GameObject goOkBtn;
    UISprite uisObj;
    int iTapNo;

    BtnMng btm;

    // Use this for initialization
    void Awake () {
        goOkBtn = this.gameObject.transform.FindChild("OkBtn").gameObject;
        uisObj = this.gameObject.transform.FindChild("Illust").gameObject.GetComponent<UISprite>();

        uisObj.spriteName = "Tutorial_08";
        btm = goOkBtn.GetComponent<BtnMng>();
    }

    void tapOk()
    {
        iTapNo++;

        switch (iTapNo)
        {
            case 1:
                uisObj.spriteName = "Tutorial_09";
                break;
            // Reached once, so both GameSettingMng counters grow by 1500 a single time; taps after
            // the second match no case.
            case 2:
                uisObj.spriteName = "Tutorial_10";
                btm.BtnTarget = MyLibrary.MyDataType.EnumBtnTarget.Manager;
                btm.strFuncName = "closeTutoPopUp";
                btm.strArrArg = new string[] { "tuto8" };
                GameSettingMng.uGenerateMobNo = GameSettingMng.uGenerateMobNo + 1500;
                GameSettingMng.uGenerateMobNoAll = GameSettingMng.uGenerateMobNoAll + 1500;
                break;
        }
    }
}
