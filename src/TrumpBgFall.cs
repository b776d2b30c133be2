/*
 * Restarts this object's TweenPosition whenever resetPos is called, starting from a random X at a
 * fixed Y of -146 and running for a random duration.
 */
using UnityEngine;

public class TrumpBgFall : MonoBehaviour {

    TweenPosition twpObj;
    /// <summary>
    /// False before Start and while resetPos runs. setPosX and setDuray act only during resetPos,
    /// and resetPos does nothing before Start sets the flag true.
    /// </summary>
    bool bTweenFlg;

    float fPosy = -146f;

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
            setDuray();
            twpObj.ResetToBeginning();
            twpObj.PlayForward();
            bTweenFlg = true;
        }
    }

    void setPosX() {
        if(!bTweenFlg)
        {
            float fPosx = 0;

            if (this.gameObject.name == "TrumpBgFall")
            {
                fPosx = Random.Range(-270f, -185f);
            }
            else
            {
                fPosx = Random.Range(-270f, -185f);
            }

            twpObj.from = new Vector3(fPosx, fPosy, 0f);
        }
    }

    void setDuray()
    {
        if(!bTweenFlg)
        {
            // The duration is drawn from 0.5 to 1.2 seconds.
            float fDuray = Random.Range(0.5f, 1.2f);
            twpObj.duration = fDuray;
        }
    }
}
