/*
 * Plays the opening story as a fixed sequence of numbered steps on top of the PopUpStory base
 * class. Awake caches the illustration, the quiet overlay, the text boxes, the UI root and the
 * GameStatusMng on the Manager-tagged object. Start sets the first picture, music and narration,
 * with both characters and the name box hidden. Each changeStory call bumps the inherited iTapNo
 * and applies the matching case, which swaps the illustration, toggles visibility, picks the
 * speaker and sets the text. Step 9 hands off to the waitForBlack coroutine, which adds a fade and
 * advances to step 10 by itself, and step 31 reports the opening finished to GameStatusMng.
 */
using UnityEngine;
using System.Collections;

public class PopUpStoryOP : PopUpStory {

    /// <summary>
    /// Illustration object; its child Quiet is an overlay shown only at step 20.
    /// </summary>
    GameObject goIllust;
    /// <summary>
    /// Sprite whose name moves between OP01, OP02 and OP03 as the story goes on.
    /// </summary>
    UISprite uisIllust;
    GameObject goCharNameTextBox;
    GameObject goStoryTextBox;
    GameObject goQuiet;

    /// <summary>
    /// Found by name in Awake and used only as the parent for the fade overlay in waitForBlack.
    /// </summary>
    GameObject goUI;

    /// <summary>
    /// Created by waitForBlack and set back to null at the end of it.
    /// </summary>
    GameObject goBlack;

    /// <summary>
    /// Used only at the final step, to call finishOP.
    /// </summary>
    GameStatusMng gsMng;

    // Use this for initialization
    void Awake()
    {
        // The base setup runs before this class's own lookups.
        initObj();

        // These child paths must exist under this pop-up, since reading .gameObject from a missing
        // child throws.
        goIllust = this.gameObject.transform.FindChild("Illust").gameObject;
        uisIllust = goIllust.GetComponent<UISprite>();
        goQuiet = goIllust.transform.FindChild("Quiet").gameObject;

        goCharNameTextBox = this.gameObject.transform.FindChild("Text/NameTextBox").gameObject;
        goStoryTextBox = this.gameObject.transform.FindChild("Text/StoryTextBox").gameObject;

        // Scene-wide lookups: UI by name and the first object tagged Manager, which must carry a
        // GameStatusMng.
        goUI = GameObject.Find("UI");
        gsMng = GameObject.FindWithTag("Manager").GetComponent<GameStatusMng>();
    }

    void Start() {

        AdsManager.instance.ctrlIconView(1, false);

        SoundManager.Instance.PlayBGM(2);

        // The first picture; steps 3, 10 and 19 replace it.
        uisIllust.spriteName = "OP01";

        // The opening narration shows only the story text: the characters, the quiet overlay, and
        // the name label and box stay hidden until step 4.
        goStoryText.SetActive(true);
        goRabit.SetActive(false);
        goQueen.SetActive(false);
        goQuiet.SetActive(false);
        goCharNameText.SetActive(false);
        goCharNameTextBox.SetActive(false);

        // This text is shown before any changeStory call.
        changeText("ここは不思議の国");
    }

    /// <summary>
    /// Coroutine started by step 9. It creates the BlackFadeInOut overlay under the UI root,
    /// advances to step 10 after one second, and removes the overlay one second later.
    /// </summary>
    IEnumerator waitForBlack() {
        goBlack = MyLibrary.MyMethod.setInstantiate("BlackFadeInOut");
        MyLibrary.MyMethod.setParrent(ref goBlack, ref goUI, Vector3.one, Vector3.one, "Under");

        yield return new WaitForSeconds(1f);
        // This call comes from the coroutine rather than a tap, so step 10 (picture OP03, all text
        // and characters hidden) appears one second into the fade.
        changeStory();

        yield return new WaitForSeconds(1f);
        // The overlay's tween is switched off and the overlay destroyed, and goBlack is then
        // cleared so it no longer points at the removed object.
        goBlack.GetComponent<TweenAlpha>().enabled = false;
        Destroy(goBlack);
        goBlack = null;
        // Asks Unity to unload assets that nothing references any more, now that the overlay is
        // gone.
        Resources.UnloadUnusedAssets();
    }

    /// <summary>
    /// Advances the story by one step: it calls the inherited tapActive, increments iTapNo and runs
    /// the case for the new value, so a call with iTapNo at 8 shows step 9. Values above 31 match
    /// no case, so only tapActive and the increment take effect. In every case that sets a speaker,
    /// the first argument of changeRabit or changeQueen is true for the character passed to
    /// changeTextName and false for the other. The second argument is false in all of them.
    /// </summary>
    void changeStory()
    {
        tapActive();
        iTapNo++;

        switch (iTapNo)
        {
            case 1:
                changeText(
                    "おしゃべりする動物やお花\n" +
                    "ニヤニヤと笑うネコが歌い"
                    );
                break;
            case 2:
                changeText(
                    "お誕生日じゃない日をお祝いする\n" +
                    "ちょっと変わった国です"
                    );
                break;
            case 3:
                uisIllust.spriteName = "OP02";
                changeText("ある朝の事です");
                break;
            // First appearance of the characters: the name label, the name box and both characters
            // are made visible before their sprites and text are set.
            case 4:
                goCharNameText.SetActive(true);
                goCharNameTextBox.SetActive(true);
                goRabit.SetActive(true);
                goQueen.SetActive(true);
                jump("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Trouble");
                changeQueen(false, false, "Chara_Queen_Sleep");
                changeTextName("Rabit");
                changeText("女王様！女王様！\n" +
                    "ハートの女王様！\n" +
                    "起きてください！");
                break;
            case 5:
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_Trouble");
                changeQueen(true, false, "Chara_Queen_Akubi");
                changeText(
                    "んん…なによ白兎…\n" +
                    "朝からうるさいわね…"
                    );
                break;
            case 6:
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_Trouble");
                changeQueen(true, false, "Chara_Queen_Sleep");
                changeText(
                    "私はまだ眠いのよ…\n" +
                    "ふあぁ…"
                    );
                break;
            case 7:
                jump("Rabit");
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Trouble");
                changeQueen(false, false, "Chara_Queen_Sleep");
                changeText("ああ！\n" +
                    "二度寝しようとしないでください！");
                break;
            case 8:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Trouble");
                changeQueen(false, false, "Chara_Queen_Sleep");
                changeText("大変なんです！\n" +
                    "あれを見てください！");
                break;
            // This step sets no text itself; the coroutine calls changeStory again one second
            // later to reach step 10.
            case 9:
                StartCoroutine("waitForBlack");
                break;
            // Reached from waitForBlack, not from a tap: the new picture OP03 is shown with every
            // text element and both characters hidden.
            case 10:
                uisIllust.spriteName = "OP03";

                goCharNameText.SetActive(false);
                goCharNameTextBox.SetActive(false);
                goStoryTextBox.SetActive(false);
                goStoryText.SetActive(false);
                goRabit.SetActive(false);
                goQueen.SetActive(false);
                break;
            // Undoes step 10 by showing all six objects again before the speaker and text are set.
            case 11:
                goCharNameText.SetActive(true);
                goCharNameTextBox.SetActive(true);
                goStoryTextBox.SetActive(true);
                goStoryText.SetActive(true);
                goRabit.SetActive(true);
                goQueen.SetActive(true);
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_Trouble");
                changeQueen(true, false, "Chara_Queen_Kyoton");
                changeText("あれは…？");
                break;
            case 12:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Trouble");
                changeQueen(false, false, "Chara_Queen_Kyoton");
                changeText("この国に突然やってきた\n" +
                    "「アリス」という少女です！");
                break;
            case 13:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Trouble");
                changeQueen(false, false, "Chara_Queen_Kyoton");
                changeText("その少女が\n" +
                    "突然包丁を振り回して");
                break;
            // Only the text changes here; the speaker name and sprites stay as step 13 left them.
            case 14:
                changeText("不思議の国の住人に\n" +
                    "襲いかかってきたんです…！");
                break;
            case 15:
                jump("Queen");
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_Trouble");
                changeQueen(true, false, "Chara_Queen_Bikkuri");
                changeText(
                    "な…なんですって…\n" +
                    "なんて事を…！"
                    );
                break;
            case 16:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Okoru");
                changeQueen(false, false, "Chara_Queen_Bikkuri");
                changeText(
                    "よ、ようやく事の重大さを\n" +
                    "おわかりいただけたよう\n" +
                    "ですね…！"
                    );
                break;
            case 17:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Okoru");
                changeQueen(false, false, "Chara_Queen_Bikkuri");
                changeText(
                    "今こそ女王である御役目を\n" +
                    "はたされる時ですよ！"
                    );
                break;
            case 18:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Kira");
                changeQueen(false, false, "Chara_Queen_Bikkuri");
                changeText(
                    "さぁ！女王様！\n" +
                    "トランプ兵に出動のご命令を！"
                    );
                break;
            // Returns to picture OP02, last shown in steps 3 to 9.
            case 19:
                uisIllust.spriteName = "OP02";
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_Kira");
                changeQueen(true, false, "Chara_Queen_Sakebu");
                changeText("トランプ兵！");
                break;
            case 20:
                // The quiet overlay is shown only in this step and is hidden again at step 21.
                jump("Queen");
                goQuiet.SetActive(true);
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_Kira");
                changeQueen(true, false, "Chara_Queen_Sakebu");
                changeText("トランプ兵ーー！！");
                break;
            case 21:
                goQuiet.SetActive(false);
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_KomaEga");
                changeQueen(false, false, "Chara_Queen_Sakebu");
                changeText("…………………………\n" +
                    "…………………………\n" +
                    "…………きませんね…");
                break;
            case 22:
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_KomaEga");
                changeQueen(true, false, "Chara_Queen_Bikkuri");
                changeText(
                    "ちょっと！どういう事なの！\n" +
                    "白兎！"
                    );
                break;
            case 23:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_KomaEga");
                changeQueen(false, false, "Chara_Queen_Bikkuri");
                changeText(
                    "どうやら…トランプ兵の\n" +
                    "女王へ対する忠義が\n" +
                    "薄いようです…"
                    );
                break;
            case 24:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_KomaEga");
                changeQueen(false, false, "Chara_Queen_Bikkuri");
                changeText(
                    "女王様が今まで好き勝手に\n" +
                    "やってきたから…"
                    );
                break;
            case 25:
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_KomaEga");
                changeQueen(true, false, "Chara_Queen_U");
                changeText("うっ…");
                break;
            case 26:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Trouble");
                changeQueen(false, false, "Chara_Queen_U");
                changeText(
                    "このままでは不思議の国が\n" +
                    "壊滅してしまいます…！"
                    );
                break;
            case 27:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Okoru");
                changeQueen(false, false, "Chara_Queen_U");
                changeText(
                    "女王様！まずは自らが働き\n" +
                    "トランプを統べる力を\n" +
                    "身につけるのです！"
                    );
                break;
            case 28:
                changeTextName("Queen");
                changeRabit(false, false, "Chara_Rabbit_Okoru");
                changeQueen(true, false, "Chara_Queen_Komaru");
                changeText("私が働くと言っても…");
                break;
            case 29:
                jump("Rabit");
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Kira");
                changeQueen(false, false, "Chara_Queen_Komaru");
                changeText("大丈夫です！\n" +
                    "私がサポートいたします！");
                break;
            case 30:
                changeTextName("Rabit");
                changeRabit(true, false, "Chara_Rabbit_Kira");
                changeQueen(false, false, "Chara_Queen_Komaru");
                changeText("さぁ！一緒に\n" +
                    "アリスに立ち向かいましょう！");
                break;
            case 31:
                // Final step: it tells GameStatusMng the opening is finished, then calls the
                // inherited setFadeInOut with 100. Any later call matches no case.
                gsMng.finishOP();
                setFadeInOut(100);
                break;
        }
    }
}
