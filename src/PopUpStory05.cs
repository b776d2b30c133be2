using UnityEngine;

/// <summary>
/// Runs the fifth story dialogue. Start gives the queen the speaking role with the rabbit in its
/// Me1 sprite, and each changeStory call adds one to iTapNo and applies that step's sprites,
/// speaker name and text. The rabbit jumps when it cuts in at steps 2 and 9, and step 10 calls
/// setFadeInOut(5).
/// </summary>
public class PopUpStory05 : PopUpStory {
	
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
		changeText("100万…200万…\nうふふ、順調じゃないの");
		GameStatusMng.bStoryActiveFlg = true;
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			// Unlike the later steps, the rabbit keeps its Me1 sprite with the second argument
			// true while the queen speaks again, matching the state Start set up.
			changeRabit(false, true, "Chara_Rabbit_Me1");
			changeQueen(true, false,  "Chara_Queen_Happy");
			changeTextName("Queen");
			changeText("さあ、次はどうやって\n兵力を上げましょうか");
			
			break;
			
		case 2:
			jump("Rabit");

			changeRabit(true, false, "Chara_Rabbit_Kira");
			changeQueen(false, false,  "Chara_Queen_Happy");
			changeTextName("Rabit");
			changeText("今回はわたくしに\nおまかせください女王様！");

			
			break;
			
		case 3:
			changeRabit(false, false, "Chara_Rabbit_Kira");
			changeQueen(true, false,  "Chara_Queen_Kyoton");
			changeTextName("Queen");
			changeText("あら白兎\n何か良い案があるの？");

			
			break;
			
		case 4:
			changeRabit(true, false, "Chara_Rabbit_Okoru");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("この世界での通常のトランプ生産は\nそろそろ限界になろうとしています");


			break;
			
		case 5:

			// The queen object is made active here, partway through the rabbit's explanation,
			// before changeQueen updates her sprite.
			goQueen.SetActive(true);
			
			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("そこで！\n私が目をつけたのは\nこの世界の外です");
			

			break;
			
		case 6:
			changeRabit(true, false, "Chara_Rabbit_Happy");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("アリスがやってきた\n「現実の国」から\nトランプをつれてくればいいのです！");

			
			break;
			
		case 7:
			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_Kyoton");
			changeTextName("Rabit");
			changeText("なんでも「現実の国」には\n数えきれないほどのトランプが\nあるとか…");

			
			break;
			
		case 8:
			changeRabit(false, false, "Chara_Rabbit_Smile");
			changeQueen(true, false,  "Chara_Queen_Bikkuri");
			changeTextName("Queen");
			changeText("それを全てこの国の\n兵力にできれば素晴らしいわ！\n白兎！期待してるわよ！");
			
			break;
			
		case 9:
			jump("Rabit");

			changeRabit(true, false, "Chara_Rabbit_Happy");
			changeQueen(false, false,  "Chara_Queen_Bikkuri");
			changeTextName("Rabit");
			changeText("おまかせください女王様！");

			
			break;
			
		case 10:
			setFadeInOut(5);

			break;
			
		default:
			// Any iTapNo beyond 10 reaches here, so extra calls only run tapActive and the
			// increment.
			break;
		}
	}
}
