/*
 * Restarts this object's TweenPosition whenever resetPos is called, starting from a random X
 * between 10 and 20 at a fixed Y of 142.3, with a random scale and duration.
 */
using UnityEngine;

public class TrumpFall : MonoBehaviour {

    TweenPosition twpObj;
    /// <summary>
    /// False before Start and while resetPos runs, so the set helpers act only inside resetPos.
    /// </summary>
    bool bTweenFlg;

    float fPosy = 142.3f;

    // Use this for initialization
    void Awake () {
        twpObj = this.gameObject.GetComponent<TweenPosition>();
    }

    void Start () {
        bTweenFlg = true;
	}

    public void resetPos() {
        if(bTweenFlg)
        {
            bTweenFlg = false;
            setPosX();
            setScal();
            setDuray();
            twpObj.ResetToBeginning();
            twpObj.PlayForward();
            bTweenFlg = true;
        }
    }

    void setPosX() {
        if(!bTweenFlg)
        {
            float fPosx = Random.Range(10f, 20f);
            twpObj.from = new Vector3(fPosx, fPosy, 0f);
        }
    }

    void setScal()
    {
        if (!bTweenFlg)
        {
            float fScal = Random.Range(0.5f, 1.2f);
            // X and Y get the same scale, drawn from 0.5 to 1.2; Z scale is set to 0.
            this.gameObject.transform.localScale = new Vector3(fScal, fScal, 0f);
        }
    }

    void setDuray()
    {
        if(!bTweenFlg)
        {
            float fDuray = Random.Range(8f, 10.2f);
            twpObj.duration = fDuray;
        }
    }
}
