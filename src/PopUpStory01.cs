/*
 * Drives the first story pop-up as a scripted two-character dialogue. Unity runs Awake before
 * Start, so initObj has already run when Start shows the opening line. Each changeStory call
 * raises iTapNo by one and shows the step with that number. Step 6 hands off to setFadeInOut(1).
 */
using UnityEngine;

public class PopUpStory01 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}

	private void Start () {

		SoundManager.Instance.PlayBGM(2);

		goStoryText.SetActive(true);
		
		// In every call here, the first argument is true for the character named in
		// changeTextName. The second argument is true only with a Me1 sprite.
		changeRabit(true,false, "Chara_Rabbit_Smile");
		changeQueen(false,true, "Chara_Queen_Me1");
		changeTextName("Rabit");
		changeText("お疲れ様です女王様");
		GameStatusMng.bStoryActiveFlg = true;
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			changeRabit(false, false, "Chara_Rabbit_Smile");
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("何枚トランプを作ったのかしら…\n手が痛いわ…");

			
			break;
			
		case 2:
			changeRabit(true, false, "Chara_Rabbit_Happy");
			changeQueen(false, false, "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("少しずつ女王様を支持する\nトランプ兵が増えてきたよう\nですね！");
			
			break;
			
		case 3:
			changeRabit(false, false, "Chara_Rabbit_Happy");
			changeQueen(true, false, "Chara_Queen_U");
			changeTextName("Queen");
			changeText("…5…10…15…\nでもまだまだ足りないわ…");
			
			
			break;
			
		case 4:
			changeRabit(true, false, "Chara_Rabbit_KomaEga");
			changeQueen(false, false, "Chara_Queen_U");
			changeTextName("Rabit");
			changeText("女王様お一人で\n兵力を上げるのは無理ですよ！");
			
			break;
			
		case 5:
			changeRabit(true, false, "Chara_Rabbit_Kira");
			changeQueen(false, false, "Chara_Queen_U");
			changeTextName("Rabit");
			changeText("作ったトランプ兵に\n手伝ってもらいましょう！");
			
			break;
			
		case 6:
			setFadeInOut(1);
			break;
			
		default:
			// Calls after step 6 still run tapActive and the increment but change nothing else.
			break;
		}
	}
}
