/*
 * Plays the second story dialogue. Start sets the opening line and raises the static story flag,
 * and each changeStory call bumps iTapNo and picks the matching step. The last step also advances
 * tutorial progress before calling setFadeInOut(2).
 */
using UnityEngine;

public class PopUpStory02 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}
	
	private void Start () {

		SoundManager.Instance.PlayBGM(2);

		goStoryText.SetActive(true);
		
		changeRabit(false,true, "Chara_Rabbit_Me1");
		changeQueen(true,false, "Chara_Queen_Smile");
		changeTextName("Queen");
		changeText("少しずつだけど\n手際がよくなってきた\n気がするわ！");
		GameStatusMng.bStoryActiveFlg = true;
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_Smile");
			changeTextName("Rabit");
			changeText("そうですね女王様！\n手作業にもそろそろ限界が\n見えてきましたね…");
			
			break;
			
		case 2:
			changeRabit(true, false, "Chara_Rabbit_Kira");
			changeQueen(false, false, "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("ここらで自動化をはかりましょう！\nより効率的に！\nより手間いらずに！");
			
			break;
			
		case 3:
			changeRabit(true, false, "Chara_Rabbit_Kira");
			changeQueen(false, false, "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("トランプ工場の建設ですよ！");
			
			
			break;
			
		case 4:

			// Tutorial progress only moves forward: a stored value of 3 becomes 6 and the arrow is
			// closed, while 7 is left unchanged. This needs an object tagged Manager that carries
			// both GameStatusMng and GamePlayMng.
			if( GameObject.FindWithTag("Manager").GetComponent<GameStatusMng>().getPPTutorial() <= 5 ){
				GameObject.FindWithTag("Manager").GetComponent<GameStatusMng>().setPPTutorial(6);
				GameObject.FindWithTag("Manager").GetComponent<GamePlayMng>().closeTutoArrow();
			}

			setFadeInOut(2);
			
			break;
			
		default:
			break;
		}
	}
}
