using UnityEngine;

/// <summary>
/// Runs the tenth story dialogue as a monologue by the queen. Start plays background music 3 rather
/// than the 2 used by the other story pop-ups, hides the rabbit object and shows the opening line.
/// Each changeStory call increments iTapNo and changes only the queen's sprite and text, with one
/// jump at step 2, until step 8 calls setFadeInOut(10).
/// </summary>
public class PopUpStory10 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}
	
	private void Start () {

		SoundManager.Instance.PlayBGM(3);

		GameStatusMng.bStoryActiveFlg = true;
		
		goStoryText.SetActive(true);

		// The rabbit stays hidden for the whole dialogue, since no step here reactivates it or
		// calls changeRabit.
		goRabit.SetActive(false);		
		changeQueen(true,false, "Chara_Queen_Smile");
		changeTextName("Queen");
		changeText("トランプが…千、万、億…\nああ目の前が全部\nトランプになったみたい…");
		
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("私は何のために\nトランプを増やして\nいるんだったかしら…");
		
			
			break;
			
		case 2:
			jump("Queen");

			changeQueen(true, false,  "Chara_Queen_Smile");
			changeTextName("Queen");
			changeText("ああ…そう、そうよ\nこの国をメチャクチャにしようとする\nアリスを倒すため…");
			
			break;
			
		case 3:
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("アリスに勝つためには…\nもっと…もっと…もっと！");
			
			
			break;
			
		case 4:
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("全てを投げ打ってでも\nトランプを増やさなければ…");
			
			break;
			
		case 5:
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("何を犠牲にしても\nトランプを増やさなければ…");
			
			break;
			
		case 6:
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("…………………… \n…………………");
			
			break;
			
		case 7:
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("全てを…");
			
			break;
			
		case 8:
			setFadeInOut(10);

			break;
			
		default:
			// Extra calls after step 8 only run tapActive and the increment.
			break;
		}
	}
}
