/*
 * Enumerations describe interstitial load status, click type, show result and error codes, and an
 * interface hands each of those values to a listener as its own event.
 */
using UnityEngine;

// listenerに渡ってくるコールバック定数定義
public enum NendAdInterstitialStatusCode {
	/// <summary>
	/// Values are explicit, and the three failure codes equal the implicit values of the same-named
	/// NendErrorCode members.
	/// </summary>
	SUCCESS = 0,						// レスポンスが成功
    INVALID_RESPONSE_TYPE = 1,          // レスポンスタイプの不正
    FAILED_AD_REQUEST = 2,              // 広告取得失敗
    FAILED_AD_DOWNLOAD = 3,             // 広告ダウンロード失敗
}

public enum NendAdInterstitialClickType {
	DOWNLOAD			// ダウンロードボタンがクリックされた
	,CLOSE				// クローズボタンがクリックされた
	,EXIT				// 外部アプリケーションに遷移するボタンがクリックされた（主に素材ボタン）
}

public enum NendAdInterstitialShowResult {
	AD_SHOW_SUCCESS,			// 広告を表示する準備が整った（広告クリック直後 or 表示直後）
	AD_LOAD_INCOMPLETE,			// 広告反響が不完全だったので表示できない
	AD_REQUEST_INCOMPLETE,		// 広告取得が不完全だったので表示できない
	AD_DOWNLOAD_INCOMPLETE,		// 広告読み込みが不完全だったので表示できない
	AD_FREQUENCY_NOT_RECHABLE,	// 広告表示インターバル内だったので表示できない
	AD_SHOW_ALREADY,			// すでに広告が表示されているので表示できない（同時表示）
}

// AndroidSDKのnendSDKと同一のenum定義
public enum NendErrorCode {
	/// <summary>
	/// Values are implicit, running 0 to 4 in declaration order, so reordering members changes
	/// their numbers.
	/// </summary>
	AD_SIZE_TOO_LARGE,
	INVALID_RESPONSE_TYPE,
	FAILED_AD_REQUEST,
	FAILED_AD_DOWNLOAD,
	AD_SIZE_DIFFERENCES,
}

public interface NendAdInterstitialCallback {
	void OnFinishLoadInterstitialAd(NendAdInterstitialStatusCode statusCode);
	void OnClickInterstitialAd(NendAdInterstitialClickType clickType);
	void OnShowInterstitialAd(NendAdInterstitialShowResult showResult);
}
