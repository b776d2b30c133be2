using UnityEngine;

/// <summary>
/// Runs the ninth and longest story dialogue, thirteen steps. Start raises the story flag, shows
/// the dialogue panel and hides the rabbit, so the queen speaks alone in the opening and in step 1.
/// Each changeStory call runs tapActive, increments iTapNo and applies that step. The rabbit object
/// returns at step 2, jump is called at steps 2, 4 and 7, and step 13 calls setFadeInOut(9).
/// </summary>
public class PopUpStory09 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}
	
	private void Start () {

		SoundManager.Instance.PlayBGM(2);

		GameStatusMng.bStoryActiveFlg = true;
		
		goStoryText.SetActive(true);

		// Only changeQueen runs in Start; the rabbit's sprite is not set until step 2, after the
		// object is active again.
		goRabit.SetActive(false);		
		// Both arguments are true: the queen is the speaker and uses the Me1 sprite. Step 1
		// replaces this with Komaru and a false second argument.
		changeQueen(true,true, "Chara_Queen_Me1");
		changeTextName("Queen");
		changeText("兵力も万全…\nトランプも毎秒数えられないほど\n生産されて順調なはずなのに…");
		

	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:

			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("なんだか嫌な予感がするわ…");


			break;
			
		case 2:
			// Reactivated before jump and changeRabit act on the rabbit; nothing later in this
			// class hides it again.
			goRabit.SetActive(true);

			jump("Rabit");

			changeRabit(true, false, "Chara_Rabbit_Trouble");
			changeQueen(false, false, "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("女王様…！");

			
			break;
			
		case 3:
			changeRabit(false, false, "Chara_Rabbit_Trouble");
			changeQueen(true, false,  "Chara_Queen_Kyoton");
			changeTextName("Queen");
			changeText("ど、どうしたの白ウサギ\nそんなに慌てて…");
			
			
			break;
			
		case 4:
			jump("Rabit");

			changeRabit(true, false, "Chara_Rabbit_Komaru");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("た、大変です…！\nトランプ兵のための膨大な\n資源集めや");
			

			break;
			
		case 5:
			changeRabit(true, false, "Chara_Rabbit_Komaru");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("地下の魔術などが\n一般市民やトランプ兵に\n知られてしまい");

			
			break;
			
		case 6:
			changeRabit(true, false, "Chara_Rabbit_Trouble");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("今にも国の住民の暴動…いえ\n革命が起きそうなのです…！");

			
			break;
			
		case 7:
			jump("Queen");

			changeRabit(false, false, "Chara_Rabbit_Trouble");
			changeQueen(true, false,  "Chara_Queen_Bikkuri");
			changeTextName("Queen");
			changeText("そんな！\n不思議の国を荒らす\nアリスに対抗するためじゃない！");
			
			
			break;
			
		case 8:
			changeRabit(true, false, "Chara_Rabbit_KomaEga");
			changeQueen(false, false,  "Chara_Queen_Bikkuri");
			changeTextName("Rabit");
			changeText("そんな事を言っても\n通じないでしょう…");
			

			break;
			
		case 9:
			changeRabit(false, false, "Chara_Rabbit_KomaEga");
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("ど、どうすればいいの…\nここまで兵力を高めたのに…");
			
			
			break;
			
		case 10:
			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("女王様…\n多くの者の意思を束ねるのに\n有効な方法をご存知でしょうか？");
			

			break;
			
		case 11:
			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("それは…信仰です。\nここに住民の心の拠り所を\n作りましょう");
			
			
			break;
			
		case 12:
			changeRabit(true, false, "Chara_Rabbit_Happy");
			changeQueen(false, false,  "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("そして徐々に教えを浸透していけば\n女王様に否と言う者は\nいなくなるはずです！");
			
			
			break;
			
		case 13:
			setFadeInOut(9);
			break;
			
		default:
			// Calls beyond step 13 only run tapActive and the increment.
			break;
		}
	}
}
