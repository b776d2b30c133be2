using UnityEngine;

/// <summary>
/// On a click, sends strFuncName with strArrArg to the Manager or to the button's parent.
/// </summary>
public class BtnMng : MonoBehaviour {

    public MyLibrary.MyDataType.EnumBtnTarget BtnTarget;
    public string strFuncName;
    public string[] strArrArg;

    void OnClick() {
        GameObject goTarget;
        if (BtnTarget == MyLibrary.MyDataType.EnumBtnTarget.Manager)
        {
            goTarget = GameObject.FindWithTag("Manager");
        }
        else
        {
            goTarget = this.gameObject.transform.parent.gameObject;
        }
        goTarget.SendMessage(strFuncName, strArrArg);
    }
}
