using UnityEngine;

/// <summary>
/// Runs the sixth story dialogue, opening with the queen speaking while the rabbit object is
/// hidden. Each changeStory call runs tapActive, increments iTapNo and applies that step. Step 1
/// brings the rabbit back with a jump, step 6 makes the queen jump, and step 7 calls
/// setFadeInOut(6).
/// </summary>
public class PopUpStory06 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}
	
	private void Start () {

		SoundManager.Instance.PlayBGM(2);

		// The rabbit is deactivated before changeRabit sets its Me1 sprite, so the sprite is
		// already assigned but the object stays inactive until step 1 reactivates it.
		goRabit.SetActive(false);
		goStoryText.SetActive(true);
		
		changeRabit(false,true, "Chara_Rabbit_Me1");
		changeQueen(true,false, "Chara_Queen_Smile");
		changeTextName("Queen");
		changeText("数えるのが大変なくらい\nトランプ兵が増えてきたわね");
		GameStatusMng.bStoryActiveFlg = true;
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			// Reactivation comes first so the following jump and sprite change work on an active
			// rabbit object.
			goRabit.SetActive(true);
			
			jump("Rabit");
			
			changeRabit(true, false, "Chara_Rabbit_Happy");
			changeQueen(false, true,  "Chara_Queen_Me1");
			changeTextName("Rabit");
			changeText("女王様ー！女王様ー！");
		
			
			break;
			
		case 2:
			changeRabit(false, false, "Chara_Rabbit_Happy");
			changeQueen(true, false,  "Chara_Queen_Kyoton");
			changeTextName("Queen");
			changeText("あらどうしたの白ウサギ？");

			
			break;
			
		case 3:
			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("吉報を持ってきました！");

			
			break;
			
		case 4:
			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("公爵夫人の台所で\n物質をトランプにする実験が\n成功したそうです！");

			
			break;
			
		case 5:
			goQueen.SetActive(true);
			
			changeRabit(true, false, "Chara_Rabbit_Kira");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("これからは錬金術で\n世の中のあらゆる物を\nトランプ兵にできますよ！");

			
			break;
			
		case 6:
			jump("Queen");

			changeRabit(false, false, "Chara_Rabbit_Kira");
			changeQueen(true, false,  "Chara_Queen_Smile");
			changeTextName("Queen");
			changeText("れ、錬金術…！？（パンッ）");

			
			break;
			
		case 7:
			setFadeInOut(6);
			break;
			
		default:
			// Steps past 7 do nothing beyond tapActive and the counter increment.
			break;
		}
	}
}
