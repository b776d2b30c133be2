using System;
using System.Globalization;
using System.Text;
using UnityEngine;

/// <summary>
/// What the engine's scene and prefabs would hold for one of the game's scripts, the taps on it and
/// the screen as plain text. The start and the tests build the scene here.
/// </summary>
public static class Scene {

	public const float fFrame = 0.1f;

	public static readonly string[] strArrName = {
		"PopUpStoryOP", "PopUpStory01", "PopUpStory02", "PopUpStory03", "PopUpStory04", "PopUpStory05",
		"PopUpStory06", "PopUpStory07", "PopUpStory08", "PopUpStory09", "PopUpStory10",
		"Tutorial05", "Tutorial08", "TrumpFall", "TrumpBgFall", "URL_Label",
	};

	/// <summary>
	/// Builds a new scene around the script NAME, runs its first frame (Awake, Start) and returns its
	/// object; null for an unknown NAME. strText is URL_Label's text.
	/// </summary>
	public static GameObject build(string strName, string strText) {
		if (Array.IndexOf(strArrName, strName) < 0) return null;
		Engine.NewScene();

		GameObject goManager = new GameObject("Manager");
		goManager.tag = "Manager";
		child(goManager, "IconView1");
		goManager.AddComponent<GameStatusMng>();
		goManager.AddComponent<GamePlayMng>();
		goManager.AddComponent<AdsManager>();
		goManager.AddComponent<AudioSource>();
		goManager.AddComponent<SoundManager>().acBGM = new AudioClip[] {
			new AudioClip { name = "BGM0" }, new AudioClip { name = "BGM1" },
			new AudioClip { name = "BGM2" }, new AudioClip { name = "BGM3" },
		};

		GameObject goUI = new GameObject("UI");
		child(goUI, "Under");
		child(goUI, "TutoArrow");

		GameObject goBlack = new GameObject("BlackFadeInOut");
		goBlack.AddComponent<UISprite>().color = new Color(0f, 0f, 0f, 0f);
		goBlack.AddComponent<TweenAlpha>();
		Resources.Add("BlackFadeInOut", goBlack);

		GameObject goScript = new GameObject(strName == "Tutorial05" ? "tuto5" : strName == "Tutorial08" ? "tuto8" : strName);
		goScript.transform.parent = goUI.transform;
		if (strName.StartsWith("PopUpStory")) {
			GameObject goText = child(goScript, "Text");
			child(goText, "NameText").AddComponent<UILabel>();
			child(goText, "NameTextBox");
			child(goText, "StoryText").AddComponent<UILabel>();
			child(goText, "StoryTextBox");
			chara(goScript, "Rabit", -150f);
			chara(goScript, "Queen", 150f);
			child(child(goScript, "Illust").AddComponent<UISprite>().gameObject, "Quiet");
			GameObject goTap = child(goScript, "Tap");
			goTap.AddComponent<UISprite>();
			goTap.AddComponent<TweenAlpha>().duration = 0.5f;
			goTap.AddComponent<BtnMng>().strFuncName = "changeStory";
		} else if (strName.StartsWith("Tutorial")) {
			child(goScript, "Illust").AddComponent<UISprite>();
			child(goScript, "OkBtn").AddComponent<BtnMng>().strFuncName = "tapOk";
		} else if (strName.StartsWith("Trump")) {
			bool bBg = strName == "TrumpBgFall";
			goScript.AddComponent<UISprite>().spriteName = "Trump";
			TweenPosition twpFall = goScript.AddComponent<TweenPosition>();
			twpFall.from = new Vector3(bBg ? -227f : 15f, bBg ? -146f : 142.3f, 0f);
			twpFall.to = new Vector3(twpFall.from.x, -568f, 0f);
			twpFall.duration = bBg ? 0.8f : 9f;
		} else {
			goScript.AddComponent<UILabel>().text = strText;
		}
		Type tScript = typeof(PopUpStory).Assembly.GetType(strName);
		typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(tScript).Invoke(goScript, null);
		if (strName == "TrumpFall") goScript.GetComponent<TweenPosition>().onFinished = goScript.GetComponent<TrumpFall>().resetPos;
		if (strName == "TrumpBgFall") goScript.GetComponent<TweenPosition>().onFinished = goScript.GetComponent<TrumpBgFall>().resetPos;
		Engine.RunFrame(fFrame);
		return goScript;
	}

	static GameObject child(GameObject goParent, string strName) {
		GameObject goChild = new GameObject(strName);
		goChild.transform.parent = goParent.transform;
		return goChild;
	}

	/// <summary>
	/// A character: its sprite, the eye frame animation, and a jump that drops it back to its place.
	/// </summary>
	static void chara(GameObject goParent, string strName, float fPosX) {
		GameObject goChara = child(goParent, strName);
		goChara.transform.localPosition = new Vector3(fPosX, 0f, 0f);
		goChara.AddComponent<UISprite>();
		TweenPosition twpJump = goChara.AddComponent<TweenPosition>();
		twpJump.from = new Vector3(fPosX, 30f, 0f);
		twpJump.to = goChara.transform.localPosition;
		twpJump.duration = 0.3f;
		twpJump.enabled = false;
		goChara.AddComponent<UISpriteAnimation>();
	}

	/// <summary>
	/// One line of input: a tap on Tap or OkBtn, a click at "x y" on URL_Label, or, for the falling
	/// cards, nothing but the time that follows. A closed popup takes no tap.
	/// </summary>
	public static void tap(GameObject goScript, string strLine) {
		if (GameObject.Find(goScript.name) == null) return;
		if (goScript.GetComponent<URL_Label>() != null) {
			string[] strArrPos = strLine.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			UICamera.lastWorldPosition = new Vector3(float.Parse(strArrPos[0], CultureInfo.InvariantCulture), float.Parse(strArrPos[1], CultureInfo.InvariantCulture), 0f);
			goScript.SendMessage("OnClick", null);
			return;
		}
		Transform trButton = goScript.transform.FindChild("Tap") ?? goScript.transform.FindChild("OkBtn");
		if (trButton != null) trButton.gameObject.SendMessage("OnClick", null);
	}

	public static void run(float fSeconds) {
		for (int i = 0; i < (int)Math.Round(fSeconds / fFrame); i++) Engine.RunFrame(fFrame);
	}

	/// <summary>
	/// The active objects under UI as an indented tree, then the music, the icon ad and the game's
	/// state.
	/// </summary>
	public static string screen() {
		StringBuilder sb = new StringBuilder();
		describe(GameObject.Find("UI").transform, 0, sb);
		AudioSource asBGM = SoundManager.Instance.GetComponent<AudioSource>();
		sb.AppendLine("BGM: " + (asBGM.isPlaying ? asBGM.clip.name : "none"));
		GameObject goManager = GameObject.FindWithTag("Manager");
		sb.AppendLine("icon ad 1 shown: " + goManager.transform.FindChild("IconView1").gameObject.activeSelf);
		sb.AppendLine("bStoryActiveFlg: " + GameStatusMng.bStoryActiveFlg);
		sb.AppendLine("tutorial step: " + goManager.GetComponent<GameStatusMng>().getPPTutorial());
		sb.AppendLine("uGenerateMobNo: " + GameSettingMng.uGenerateMobNo + ", uGenerateMobNoAll: " + GameSettingMng.uGenerateMobNoAll);
		return sb.ToString();
	}

	static void describe(Transform tr, int iDepth, StringBuilder sb) {
		if (!tr.gameObject.activeSelf) return;
		sb.Append(new string(' ', iDepth * 2)).Append(tr.gameObject.name);
		UISprite uis = tr.GetComponent<UISprite>();
		if (uis != null && uis.spriteName != null) sb.Append("  sprite=" + uis.spriteName);
		UILabel uil = tr.GetComponent<UILabel>();
		if (uil != null) sb.Append("  text=\"" + uil.text.Replace("\n", "\\n") + "\"");
		UIWidget widget = tr.GetComponent<UIWidget>();
		if (widget != null) sb.Append(string.Format(CultureInfo.InvariantCulture, "  color=({0:0.##}, {1:0.##}, {2:0.##}, {3:0.##})", widget.color.r, widget.color.g, widget.color.b, widget.color.a));
		sb.AppendLine(string.Format(CultureInfo.InvariantCulture, "  pos=({0:0.#}, {1:0.#})  scale=({2:0.##}, {3:0.##})", tr.position.x, tr.position.y, tr.localScale.x, tr.localScale.y));
		for (int i = 0; i < tr.childCount; i++) describe(tr.GetChild(i), iDepth + 1, sb);
	}
}
