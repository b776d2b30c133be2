// Stand-in for the NGUI toolkit, which no package registry serves: a small working replacement,
// written from the game's calls, with only the members that they (and the start) use. Widgets
// hold what they show; drawing them is a renderer's work and is not rebuilt.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
}

public class UISprite : UIWidget
{
	public string spriteName;
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 20;

	/// <summary>
	/// Lays the text out from the transform's position, a cell of fontSize for each character and
	/// line (lines go down), with the [url=...] and [/url] markup left out, and returns the url of
	/// the span under the point, else null.
	/// </summary>
	public string GetUrlAtPosition(Vector3 worldPos)
	{
		Vector3 vecOrigin = transform.position;
		int iCol = (int)System.Math.Floor((worldPos.x - vecOrigin.x) / fontSize);
		int iLine = (int)System.Math.Floor((vecOrigin.y - worldPos.y) / fontSize);
		int iCurCol = 0, iCurLine = 0;
		string strUrl = null;
		for (int i = 0; i < text.Length; i++) {
			if (string.CompareOrdinal(text, i, "[url=", 0, 5) == 0) {
				int iEnd = text.IndexOf(']', i);
				strUrl = text.Substring(i + 5, iEnd - i - 5);
				i = iEnd;
			} else if (string.CompareOrdinal(text, i, "[/url]", 0, 6) == 0) {
				strUrl = null;
				i += 5;
			} else if (text[i] == '\n') {
				iCurLine++;
				iCurCol = 0;
			} else {
				if (iCurLine == iLine && iCurCol == iCol) return strUrl;
				iCurCol++;
			}
		}
		return null;
	}
}

public class UICamera : MonoBehaviour
{
	public static Vector3 lastWorldPosition;
}

/// <summary>Plays once from the beginning to the end over duration, then runs onFinished.</summary>
public class UITweener : MonoBehaviour
{
	public float duration = 1f;
	/// <summary>What the scene set to run when the tween finishes.</summary>
	public System.Action onFinished;
	float fFactor;

	public void ResetToBeginning()
	{
		fFactor = 0f;
		sample(0f);
	}

	public void PlayForward() { enabled = true; }

	void Update()
	{
		fFactor = duration > 0f ? fFactor + Time.deltaTime / duration : 1f;
		if (fFactor < 1f) {
			sample(fFactor);
			return;
		}
		sample(1f);
		enabled = false;
		if (onFinished != null) onFinished();
	}

	protected virtual void sample(float fFactor) { }
}

public class TweenPosition : UITweener
{
	public Vector3 from, to;

	protected override void sample(float fFactor) { transform.localPosition = from + (to - from) * fFactor; }
}

public class TweenAlpha : UITweener
{
	public float from, to = 1f;

	protected override void sample(float fFactor)
	{
		UIWidget widget = GetComponent<UIWidget>();
		widget.color = new Color(widget.color.r, widget.color.g, widget.color.b, from + (to - from) * fFactor);
	}
}

/// <summary>A character's frame animation, switched by enabled; drawing the frames is not rebuilt.</summary>
public class UISpriteAnimation : MonoBehaviour
{
}
