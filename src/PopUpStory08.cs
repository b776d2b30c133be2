using UnityEngine;

/// <summary>
/// Runs the eighth story dialogue. Start raises the story flag before building the opening line and
/// ends with a jump by the queen. Each changeStory call then advances iTapNo and shows the rabbit's
/// lines, with a jump at step 2 and setFadeInOut(8) at step 5.
/// </summary>
public class PopUpStory08 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}
	
	private void Start () {

		SoundManager.Instance.PlayBGM(2);

		GameStatusMng.bStoryActiveFlg = true;

		goStoryText.SetActive(true);
		
		changeRabit(false,true, "Chara_Rabbit_Me1");
		changeQueen(true,false, "Chara_Queen_Sakebu");
		changeTextName("Queen");
		changeText("これだけ兵力が集まったのに\nまだアリスには勝てないって\n言うの…！");
		
		// Called after the sprites and text are set, so the queen jumps in the pose and line just
		// assigned.
		jump("Queen");
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			changeRabit(true, false, "Chara_Rabbit_KomaEga");
			changeQueen(false, false,  "Chara_Queen_Sakebu");
			changeTextName("Rabit");
			changeText("まだまだのようですね…\nこれだけではまだ足りないようです");

			
			break;
			
		case 2:
			jump("Rabit");

			changeRabit(true, false, "Chara_Rabbit_Okoru");
			changeQueen(false, false,  "Chara_Queen_Sakebu");
			changeTextName("Rabit");
			changeText("こうなったら異次元から\n召喚するしかありません");
			

			break;
			
		case 3:
			changeRabit(true, false, "Chara_Rabbit_Okoru");
			changeQueen(false, false,  "Chara_Queen_Sakebu");
			changeTextName("Rabit");
			changeText("トゥイードル・ディー\nトゥイードル・ダムの双子の\n禁断の魔術を");
			
			
			break;
			
		case 4:
			changeRabit(true, false, "Chara_Rabbit_Okoru");
			changeQueen(false, false,  "Chara_Queen_Sakebu");
			changeTextName("Rabit");
			changeText("ここに解放しましょう！");
			
			
			break;
			
		case 5:
			setFadeInOut(8);

			break;
			
		default:
			// Calls past step 5 only run tapActive and the increment.
			break;
		}
	}
}
