using UnityEngine;

/// <summary>
/// Runs the seventh story dialogue. Start sets both characters to their Me1 sprites with the queen
/// speaking. Each changeStory call raises iTapNo by one and applies that step; the rabbit jumps
/// once, at step 2, and step 9 calls setFadeInOut(7).
/// </summary>
public class PopUpStory07 : PopUpStory {
	
	private void Awake () {
		this.initObj();

		AdsManager.instance.ctrlIconView(1,false);
	}
	
	private void Start () {

		SoundManager.Instance.PlayBGM(2);

		goStoryText.SetActive(true);
		
		changeRabit(false,true, "Chara_Rabbit_Me1");
		// Here the queen is both the speaker (first argument true) and in a Me1 sprite (second
		// argument true). Every later step sets her second argument back to false.
		changeQueen(true,true, "Chara_Queen_Me1");
		changeTextName("Queen");
		changeText("今までいろいろとトランプ兵を\n増やす策を考えて 実行して\nきたわけだけれど…");
		GameStatusMng.bStoryActiveFlg = true;
	}
	
	private void changeStory(){
		
		this.tapActive();
		
		iTapNo++;
		
		switch( iTapNo )
		{
		case 1:
			changeRabit(false, true, "Chara_Rabbit_Me1");
			changeQueen(true, false,  "Chara_Queen_Komaru");
			changeTextName("Queen");
			changeText("これ以上トランプ兵を増やす\n方法なんてあるのかしら…？");

			
			break;
			
		case 2:
			jump("Rabit");

			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_Komaru");
			changeTextName("Rabit");
			changeText("女王様！\n今すぐお休みください！\nさあ まくらをどうぞ！");

			
			break;
			
		case 3:
			changeRabit(false, false, "Chara_Rabbit_Smile");
			changeQueen(true, false,  "Chara_Queen_Bikkuri");
			changeTextName("Queen");
			changeText("え！？\nな、なに？\n寝てもいいの？");

			
			break;
			
		case 4:
			changeRabit(true, false, "Chara_Rabbit_Happy");
			changeQueen(false, false,  "Chara_Queen_Bikkuri");
			changeTextName("Rabit");
			changeText("ええ！もちろん！\nぞんぶんにお眠りください！");

			
			break;
			
		case 5:
			// Makes sure the queen object is active from step 5 on, before changeQueen updates her
			// sprite.
			goQueen.SetActive(true);

			changeRabit(false, false, "Chara_Rabbit_Happy");
			changeQueen(true, false,  "Chara_Queen_U");
			changeTextName("Queen");
			changeText("ここまで私を働かせておいて…\nいまさら眠れだなんて\nなんだか あやしいわよ…");
	
			
			break;
			
		case 6:
			changeRabit(true, false, "Chara_Rabbit_Kira");
			changeQueen(false, false,  "Chara_Queen_U");
			changeTextName("Rabit");
			changeText("そんな滅相もない女王様！\n眠ることもお仕事のうちですよ");

			
			break;
			
		case 7:
			changeRabit(true, false, "Chara_Rabbit_Smile");
			changeQueen(false, false,  "Chara_Queen_U");
			changeTextName("Rabit");
			changeText("夢もまた\n不思議の国では\n力になるのです");

			
			break;
			
		case 8:
			changeRabit(true, false, "Chara_Rabbit_Happy");
			changeQueen(false, false,  "Chara_Queen_U");
			changeTextName("Rabit");
			changeText("子供が見る夢を操作して\n夢からトランプ兵を集めましょう！");

			
			break;
			
		case 9:
			setFadeInOut(7);
			break;
			
		default:
			// Steps past 9 change nothing but the tap state and the counter.
			break;
		}
	}
}
