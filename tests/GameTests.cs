/*
 * Drives each game script through the start's Scene: build a scene, click with Scene.tap, let time
 * pass with Scene.run or Engine.RunFrame, then check widgets, PlayerPrefs, the static counters and
 * what GameObject.Find still sees. Parallel runs are off because Engine, PlayerPrefs,
 * GameStatusMng and GameSettingMng are static, shared by every test, and the prefs file sits in
 * the working folder.
 */
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, each on a fresh scene built by the start's Scene and an empty PlayerPrefs.
/// </summary>
public class GameTests {

	public GameTests() {
		// File.Delete does not throw when the file is absent, so each test starts with empty
		// prefs, where GetInt returns 0.
		File.Delete("PlayerPrefs.txt");
	}

	/// <summary>
	/// The empty line clicks Tap or OkBtn, since Scene.tap reads the text only for URL_Label; once
	/// the popup is destroyed, taps do nothing. No frames run between taps.
	/// </summary>
	static void taps(GameObject go, int iCount) {
		for (int i = 0; i < iCount; i++) Scene.tap(go, "");
	}

	/// <summary>
	/// FindChild returns null for a wrong path, so this throws rather than failing an assert.
	/// </summary>
	static T part<T>(GameObject go, string strPath) where T : class {
		return go.transform.FindChild(strPath).GetComponent<T>();
	}

	[Fact]
	public void OpeningGoesToStep10BehindTheBlackAndRecordsTheOpening() {
		GameObject go = Scene.build("PopUpStoryOP", "");
		taps(go, 9);
		// Nine taps put a fade clone under Under while the illustration still shows OP02; one
		// second later the page has changed, and after another second the clone is gone.
		Transform trUnder = GameObject.Find("Under").transform;
		Assert.NotNull(trUnder.FindChild("BlackFadeInOut(Clone)"));
		Assert.Equal("OP02", part<UISprite>(go, "Illust").spriteName);

		Scene.run(1f);
		Assert.Equal("OP03", part<UISprite>(go, "Illust").spriteName);
		Assert.False(go.transform.FindChild("Text/StoryText").gameObject.activeSelf);
		Assert.False(go.transform.FindChild("Rabit").gameObject.activeSelf);
		Scene.run(1f);
		Assert.Null(trUnder.FindChild("BlackFadeInOut(Clone)"));

		// The 21st tap records the opening; a further second of frames removes the popup.
		taps(go, 20);
		Assert.Equal(0, PlayerPrefs.GetInt("OP"));
		taps(go, 1);
		Assert.Equal(1, PlayerPrefs.GetInt("OP"));
		Scene.run(1f);
		Assert.Null(GameObject.Find("PopUpStoryOP"));
	}

	[Fact]
	public void StageSceneShowsEachLineWithItsSpeakerThenCloses() {
		GameObject go = Scene.build("PopUpStory01", "");
		Assert.Equal("お疲れ様です女王様", part<UILabel>(go, "Text/StoryText").text);
		Assert.True(GameStatusMng.bStoryActiveFlg);
		// Find skips inactive objects, so a hidden icon ad reads as null.
		Assert.Null(GameObject.Find("IconView1"));
		string[] strArrSpeaker = { "Chara_Rabbit_Smile", "Chara_Queen_Komaru", "Chara_Rabbit_Happy", "Chara_Queen_U", "Chara_Rabbit_KomaEga", "Chara_Rabbit_Kira" };
		for (int i = 0; i < strArrSpeaker.Length; i++) {
			// The first line needs no tap, because build already ran Awake and Start.
			if (i > 0) taps(go, 1);
			bool bRabit = strArrSpeaker[i].StartsWith("Chara_Rabbit");
			Assert.Equal(bRabit ? "Rabit" : "Queen", part<UILabel>(go, "Text/NameText").text);
			Assert.Equal(strArrSpeaker[i], part<UISprite>(go, bRabit ? "Rabit" : "Queen").spriteName);
			Assert.Equal(Color.white, part<UISprite>(go, bRabit ? "Rabit" : "Queen").color);
			Assert.Equal(Color.gray, part<UISprite>(go, bRabit ? "Queen" : "Rabit").color);
		}

		taps(go, 1);
		Scene.run(1f);
		Assert.Null(GameObject.Find("PopUpStory01"));
		Assert.False(GameStatusMng.bStoryActiveFlg);
		Assert.Equal(1, PlayerPrefs.GetInt("StoryNo"));
		Assert.NotNull(GameObject.Find("IconView1"));
	}

	[Theory]
	[InlineData(5, 6, false)]
	[InlineData(7, 7, true)]
	public void Story02MovesAnEarlyTutorialTo6(int iStep, int iStepAfter, bool bArrowAfter) {
		PlayerPrefs.SetInt("Tutorial", iStep);
		GameObject go = Scene.build("PopUpStory02", "");
		taps(go, 4);
		Assert.Equal(iStepAfter, PlayerPrefs.GetInt("Tutorial"));
		Assert.Equal(bArrowAfter, GameObject.Find("TutoArrow") != null);
		Scene.run(1f);
		Assert.Equal(2, PlayerPrefs.GetInt("StoryNo"));
	}

	[Theory]
	[InlineData("Tutorial05", "tuto5", 1, "Tutorial_06", 100UL)]
	[InlineData("Tutorial08", "tuto8", 2, "Tutorial_10", 1500UL)]
	public void TutorialAddsItsBonusOnceAndClosesThroughTheManager(string strName, string strPopUp, int iBonusTap, string strLastPage, ulong uBonus) {
		GameObject go = Scene.build(strName, "");
		// The counters are static and never reset, so they are compared with their values just
		// after build.
		ulong uMob = GameSettingMng.uGenerateMobNo, uMobAll = GameSettingMng.uGenerateMobNoAll;
		taps(go, iBonusTap - 1);
		Assert.Equal(uMob, GameSettingMng.uGenerateMobNo);
		taps(go, 1);
		Assert.Equal(strLastPage, part<UISprite>(go, "Illust").spriteName);
		Assert.Equal(uMob + uBonus, GameSettingMng.uGenerateMobNo);
		Assert.Equal(uMobAll + uBonus, GameSettingMng.uGenerateMobNoAll);
		Assert.NotNull(GameObject.Find(strPopUp));
		taps(go, 1);
		Assert.Null(GameObject.Find(strPopUp));
		Assert.Equal(uMob + uBonus, GameSettingMng.uGenerateMobNo);
	}

	[Theory]
	[InlineData("TrumpFall", 10f, 20f, 142.3f, 8f, 10.2f)]
	[InlineData("TrumpBgFall", -270f, -185f, -146f, 0.5f, 1.2f)]
	public void CardFallsAgainFromANewPlace(string strName, float fMinX, float fMaxX, float fPosY, float fMinDuration, float fMaxDuration) {
		GameObject go = Scene.build(strName, "");
		TweenPosition twp = go.GetComponent<TweenPosition>();
		Vector3 vecFirst = twp.from;
		// Runs at most 200 frames (20 s) until the finished tween's resetPos changes from, e.g.
		// after 90 frames for the 9 s fall.
		for (int i = 0; i < 200 && twp.from.Equals(vecFirst); i++) Engine.RunFrame(Scene.fFrame);

		Assert.InRange(twp.from.x, fMinX, fMaxX);
		Assert.Equal(fPosY, twp.from.y);
		Assert.InRange(twp.duration, fMinDuration, fMaxDuration);
		Assert.True(twp.enabled);
		Assert.Equal(twp.from, go.transform.localPosition);
		if (strName == "TrumpFall") Assert.InRange(go.transform.localScale.x, 0.5f, 1.2f);
	}

	[Fact]
	public void LabelOpensOnlyTheLinkUnderTheClick() {
		// Capturing the console lets the test see what Application.OpenURL printed.
		StringWriter sw = new StringWriter();
		System.Console.SetOut(sw);
		GameObject go = Scene.build("URL_Label", "Go [url=https://example.com/a]A[/url] or\n[url=https://example.org/b]B[/url]");
		Scene.tap(go, "10 -10");
		Assert.DoesNotContain("OpenURL", sw.ToString());
		Scene.tap(go, "70 -10");
		Scene.tap(go, "10 -30");
		Assert.Contains("OpenURL: https://example.com/a", sw.ToString());
		Assert.Contains("OpenURL: https://example.org/b", sw.ToString());
	}
}
