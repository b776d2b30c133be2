using UnityEngine;

/// <summary>
/// Runs the fourth story dialogue, which opens with the queen alone: Start deactivates the rabbit
/// object, and it comes back only when the rabbit first speaks at step 2. Each changeStory call
/// runs tapActive, increments iTapNo and applies the step with that number. jump is called on the
/// rabbit at steps 2, 5 and 7, and step 11 hands off to setFadeInOut(4).
/// </summary>
public class PopUpStory04 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}
	
	private void Start () {

		SoundManager.Instance.PlayBGM(2);

		// The rabbit is hidden before any dialogue is set up, and Start makes no changeRabit call,
		// so the rabbit's sprite is first assigned at step 2.
		goRabit.SetActive(false);
		goStoryText.SetActive(true);
		
		changeQueen(true,false, "Chara_Queen_Sleep");
		changeTextName("Queen");
		changeText("はぁ…\nこうも毎日トランプ兵の\n生産ばかり…");
		GameStatusMng.bStoryActiveFlg = true;
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("何か楽しい事でもないかしら…");

			
			break;
			
		case 2:
			// The rabbit is reactivated before jump and changeRabit act on it in this step, and
			// nothing later in this class hides it again.
			goRabit.SetActive(true);
			
			jump("Rabit");
			
			changeRabit(true,  false, "Chara_Rabbit_Happy");
			changeQueen(false, false, "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("女王様！\nそんな女王様に朗報がございます！");

			
			break;
			
		case 3:
			changeRabit(true,  false, "Chara_Rabbit_Smile");
			changeQueen(false, false, "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("たくさん遊んで\n嫌な事をパーッと忘れられる場所！");

			
			break;
			
		case 4:
			changeRabit(true,  false, "Chara_Rabbit_Happy");
			changeQueen(false, false, "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("一攫千金！\n夢の大富豪！\n誰もが魅了される場所…");
			
			
			break;
			
		case 5:

			jump("Rabit");

			// Makes sure the queen object is active from step 5 on, before changeQueen updates her
			// sprite.
			goQueen.SetActive(true);
			
			changeRabit(true,  false, "Chara_Rabbit_Kira");
			changeQueen(false, false, "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("カジノです！");

			
			break;
			
		case 6:
			
			changeRabit(false, false, "Chara_Rabbit_Kira");
			changeQueen(true,  false, "Chara_Queen_Bikkuri");
			changeTextName("Queen");
			changeText("やるじゃない白兎！\nさあそれじゃさっそく…");

			
			break;
			
		case 7:
			jump("Rabit");
		
			changeRabit(true,  false, "Chara_Rabbit_Okoru");
			changeQueen(false, false, "Chara_Queen_Bikkuri");
			changeTextName("Rabit");
			changeText("女王様お待ちください！\n女王様は遊んではなりません！");

			
			break;
			
		case 8:
			changeRabit(true,  false, "Chara_Rabbit_Okoru");
			changeQueen(false, false, "Chara_Queen_Bikkuri");
			changeTextName("Rabit");
			changeText("このカジノのディーラーは\nいかれ帽子屋です\n全てを持って行かれますよ！");

			
			break;
			
		case 9:
			changeRabit(true,  false, "Chara_Rabbit_Kira");
			changeQueen(false, false, "Chara_Queen_Bikkuri");
			changeTextName("Rabit");
			changeText("さらなる兵力増加のために\nさあ！資金を巻き上げるのです！");

			
			break;
			
		case 10:
			changeRabit(false, false, "Chara_Rabbit_Kira");
			changeQueen(true,  false, "Chara_Queen_U");
			changeTextName("Queen");
			changeText("襲い掛かってくる\nアリスより質が悪いんじゃ\nないかしら…");
	
			
			break;
			
		case 11:
			setFadeInOut(4);
			break;
			
		default:
			// Taps after step 11 fall through here and only run tapActive and the increment.
			break;
		}
	}
}
