/*
 * Opens in the browser any link in this object's UILabel at the last click position, and does
 * nothing when there is none.
 */
using UnityEngine;

public class URL_Label : MonoBehaviour {
    void OnClick()
    {
        //ラベルのスクリプトを取得
        UILabel _label = GetComponent<UILabel>();
        //ラベルの文字列の UICamera.lastWorldPosition  で、クリックした場所から URL を抜き出す
        string _url = _label.GetUrlAtPosition(UICamera.lastWorldPosition);

        //Debug.LogでURLを見る
        Debug.Log("Clicked on: " + _url);

        //URLが入っていれば、URL表示用ブラウザ
        if (!string.IsNullOrEmpty(_url))
        {
            Application.OpenURL(_url);
        }
    }
}
