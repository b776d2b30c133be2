/*
 * Runs the third story dialogue. Start shows the rabbit's opening line with the queen in her Me1
 * sprite. Each changeStory call raises iTapNo by one and switches sprites, speaker name and text,
 * with jump called at steps 3 and 6 and setFadeInOut(3) at step 7.
 */
using UnityEngine;

public class PopUpStory03 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}
	
	private void Start () {

		SoundManager.Instance.PlayBGM(2);

		goStoryText.SetActive(true);
		
		changeRabit(true,false, "Chara_Rabbit_Smile");
		changeQueen(false,true, "Chara_Queen_Me1");
		changeTextName("Rabit");
		changeText("トランプの生産も軌道にのって\nきましたね");
		GameStatusMng.bStoryActiveFlg = true;
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			changeRabit(false, false, "Chara_Rabbit_Smile");
			changeQueen(true, false,  "Chara_Queen_Smile");
			changeTextName("Queen");
			changeText("ええそうね\nこれで私も自分でトランプを\n作らなくてよさそうだわ");

			
			break;
			
		case 2:
			changeRabit(false, false, "Chara_Rabbit_Smile");
			changeQueen(true, false,  "Chara_Queen_Akubi");
			changeTextName("Queen");
			changeText("はーつかれたつかれた\nゆっくり休もうかしら…");

			
			break;
			
		case 3:
			// jump runs before this step's sprite, name and text are set, so it comes at the
			// moment the rabbit switches to the angry pose.
			jump("Rabit");

			changeRabit(true, false, "Chara_Rabbit_Okoru");
			changeQueen(false, false, "Chara_Queen_Akubi");
			changeTextName("Rabit");
			changeText("女王様！\nこれしきで満足して\nどうするのです！");

			
			break;
			
		case 4:
			changeRabit(false, false, "Chara_Rabbit_Okoru");
			changeQueen(true, false,  "Chara_Queen_Bikkuri");
			changeTextName("Queen");
			changeText("え？");

			
			break;
			
		case 5:
			changeRabit(true, false, "Chara_Rabbit_Kira");
			changeQueen(false, false, "Chara_Queen_Bikkuri");
			changeTextName("Rabit");
			changeText("目指すは地下！\n地下炭鉱でトランプ工場の資源と\n過去の遺産を掘り起こすのです！");

			
			break;
			
		case 6:
			jump("Queen");

			changeRabit(false, false, "Chara_Rabbit_Kira");
			changeQueen(true, false,  "Chara_Queen_Sakebu");
			changeTextName("Queen");
			changeText("えええ！");

			
			break;
			
		case 7:
			setFadeInOut(3);
			break;
			
		default:
			// Any iTapNo past 7 lands here, so extra calls only run tapActive and the increment.
			break;
		}
	}
}
