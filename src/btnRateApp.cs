/*
 * On click, calls resetAskForReview and then shows a review prompt in the language chosen by
 * Org.instance.WybranyJezyk.
 */
using UnityEngine;
using Prime31;

public class btnRateApp : MonoBehaviour {
	public static btnRateApp instance;
	// Use this for initialization
	void Start () {
		instance=this;
	}
	public void OnClick () {

		EtceteraAndroid.resetAskForReview();
		// Values 0 to 6 each select one localized title and message, and indices 3 and 4 pass an
		// empty message. Any other value shows no prompt, though the reset has already run.
		if(Org.instance.WybranyJezyk==0)
		EtceteraAndroid.askForReviewNow( "Do you like this game?", "If so, please rate on the Google Play so we can keep the free updates coming", false );
	    if(Org.instance.WybranyJezyk==1)
			EtceteraAndroid.askForReviewNow( "你喜欢这个游戏吗?", "如果喜欢，请到 Google Play 做评价，那样我们便可以继续提供免费的更新。", false );
	    if(Org.instance.WybranyJezyk==2)
			EtceteraAndroid.askForReviewNow( "Gefällt Dir dieses Spiel?", "Wenn ja, bitte bewerte es im Google Play, sodass wir weiterhin kostenlose Updates veröffentlichen können.", false );
	    if(Org.instance.WybranyJezyk==3)
			EtceteraAndroid.askForReviewNow( "Prends une minute pour noter ce super jeu!", string.Empty, false );
	    if(Org.instance.WybranyJezyk==4)
			EtceteraAndroid.askForReviewNow( "Puntúa este juego!", string.Empty, false );
	    if(Org.instance.WybranyJezyk==5)
			EtceteraAndroid.askForReviewNow( "Jeśli polubiłeś naszą grę", "prosimy daj nam o tym znać.", false );
	    if(Org.instance.WybranyJezyk==6)
			EtceteraAndroid.askForReviewNow( "你喜歡這個遊戲嗎？如果喜歡的話", "請前往Google Play給予我們評等，以利我們持續推出免費的遊戲升級.", false );

	}
}
