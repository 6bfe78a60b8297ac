using UnityEngine;
using System;
using System.Collections.Generic;

public class ReviewApp: MonoBehaviour {

	// These should be saved for the current player
	private const string ID_LAST_VERSION			= "ID_LAST_VERSION";
	private const string ID_RATED_VERSIONS			= "ID_RATED_VERSIONS";
	private const string ID_RATE_STATE				= "ID_RATE_STATE";
	private const string ID_RATE_FIRST_HOUR			= "ID_RATE_FIRST_HOUR";
	private const string ID_RATE_LAST_PROMPTED_HOUR	= "ID_RATE_LAST_PROMPTED_HOUR";
	private const string ID_RATE_TOTAL_RUNS			= "ID_RATE_TOTAL_RUNS";
	private const string ID_RATE_LEVELS_COMPLETED	= "ID_RATE_LEVELS_COMPLETED";
	private const string ID_REVIEW_APP_END			= "ID_REVIEW_APP_END";

	const string saveFileName						= "review.save";

	public int minRunsToPrompt								= 5;
	public float minHoursToPrompt							= 24.0f;
	public int levelsPlayedThreshold						= 3;
	public float hoursBetweenRatingReminder					= 24.0f;

	// Find this from the UIMenuManager
	public UIMenu rateItMenu;
	public UIMenuManager uiManager;

	// Save Properties
	private string lastVersion								= "";
	private List<string> ratedVersions						= new List<string>();
	private RateState rateState								= RateState.VersionNotYetRated;
	private float firstRanHour								= 0.0f;
	private float lastPromptedHour							= 0.0f;
	private int levelsCompletedSincePrompt					= 0;
	private int totalRuns									= 0;

	public static DateTime launchDate;

	private bool testRate;

	private enum RateState{
		VersionNotYetRated,
		RatedThisVersion,
		RemindMeLater,
		NeverRemindMe
	}
	
	private static ReviewApp instance							= null;	

	private UIMenu returnMenu;

	private bool debugSave;
	private ulong loadedCRC;
	private bool loaded;

	void Awake(){
		instance = this;
		Initialise();
	}

	void OnDestroy(){
		if ( instance == this ){
			instance = null;
		}
		SaveGameManager.onAwakeEvent -= Load;
		SaveGameManager.onLevelEndedEvent -= Save;
	}

	void Initialise(){
		SaveGameManager.RegistrationHelper( ref SaveGameManager.onAwakeEvent, Load );
		SaveGameManager.RegistrationHelper( ref SaveGameManager.onLevelEndedEvent, Save );
	}

	// Hours since the launch date the server gave
	float CurrentHour(){
		return (float)DateTime.UtcNow.Subtract( launchDate ).TotalHours;
	}

	// Not for a version already rated or when asked never to remind; otherwise once enough runs,
	// hours and levels have gone by, and a reminder waits its hours since the last prompt.
	bool CanShowPrompt(){
		if ( rateState == RateState.RatedThisVersion || rateState == RateState.NeverRemindMe || ratedVersions.Contains( Application.version ) ){
			return false;
		}

		if ( totalRuns < minRunsToPrompt || CurrentHour() - firstRanHour < minHoursToPrompt || levelsCompletedSincePrompt < levelsPlayedThreshold ){
			return false;
		}

		return rateState != RateState.RemindMeLater || CurrentHour() - lastPromptedHour >= hoursBetweenRatingReminder;
	}

	public static void LevelCompletedStatic(){
		if ( instance != null ){
			instance.LevelCompleted();
		}
	}
	public void LevelCompleted(){

		// Only record the level if we have been running for 24 hours so we know that we are working accurately
		if ( ( CurrentHour() - firstRanHour) >= hoursBetweenRatingReminder && levelsCompletedSincePrompt < int.MaxValue ){
			levelsCompletedSincePrompt++;
		}
	}

	public static void NeverPromptRateAgainStatic(){
		if ( instance != null ){
			instance.NeverPromptRateAgain();
		}
	}
	public void NeverPromptRateAgain(){
		if ( rateState == RateState.VersionNotYetRated ){
			rateState = RateState.NeverRemindMe;
		}
	}

	public static void RatedStatic(){
		if ( instance != null ){
			instance.Rated();
		}
	}
	public void Rated(){

		if ( lastVersion != Application.version ){
			lastVersion = Application.version;
			ratedVersions.Clear();
		}
		if ( !ratedVersions.Contains( lastVersion ) ){
			ratedVersions.Add( lastVersion );
		}

		rateState = RateState.RatedThisVersion;
	}

	void TriggerAnalyticsEvent( string eventName, string eventDetail ){
		Debug.Log ("TriggerAnalyticsEvent ... Sais: " );

		// Trigger analytics event to play again
		Dictionary <string, object>  globalParameters = new Dictionary<string, object>();

		globalParameters.Add( "Type", eventDetail );
		UnityAnalyticsManager.RecordAnalyticsEvent( eventName, globalParameters );
	}

	public static void RemindMeLaterStatic(){
		if ( instance != null ){
			instance.RemindMeLater();
		}
	}
	public void RemindMeLater(){
		InfoBox.Log ("rating", "rating menu: remind me later");

		if ( rateState == RateState.VersionNotYetRated ){
			rateState = RateState.RemindMeLater;
		}
	}	

	public void ShowRateItPrompt(){
		if ( launchDate == new System.DateTime() ){
			// No launch date from the server, don't prompt as something went wrong
			return;
		}

		Debug.Log ("ReviewApp ... try show rate it prompt: " + lastVersion + " ... " + ratedVersions.Count + ", rating state: " + rateState.ToString() + ", launch date: " + launchDate);
		Debug.Log ("ReviewApp ... version check: " + ratedVersions.Contains( Application.version ) );

		if ( CanShowPrompt() == false ){
			Debug.Log ("ReviewApp... cannot show prompt" );
			return;
		}

		returnMenu = uiManager.defaultMenu;

		if ( rateItMenu != null ){

			Debug.Log ("ReviewApp ... rate prompt: " );

			lastPromptedHour = CurrentHour();
			uiManager.PushMenu( rateItMenu );

		} else {

			Debug.Log ("ReviewApp ... rate prompt fallback to play prompt: " );

		}
	}

	public static void ReturnToMenuStatic(){
		if ( instance != null ){
			instance.ReturnToMenu();
		}
	}
	public void ReturnToMenu(){
		// Send analytics to say Sat in app rate
		TriggerAnalyticsEvent( "drabedex_ios_eRating", "sais");
	
		uiManager.ReturnTo( returnMenu );
	}

	public static void RateItNowStatic(){
		if ( instance != null ){
			instance.RateItNow();
		}
	}
	public void RateItNow(){
		// Send analytics to say we are attempting to rate the app
		TriggerAnalyticsEvent( "drabedex_ios_eRating", "rate");

		InfoBox.Log ("rating", "rating menu: rate it now");
		
		#if STEAM
			#if STEAM_GREENLIGHT
			Application.OpenURL(SteamConstants.greenlightSteamURL);
			#else
			Debug.LogWarning("Steam store reference not available... set it up here when it exists");
			#endif
		#elif AMAZON
			Application.OpenURL("amzn://apps/android?p=" + AppInfo.instance.androidAmazonStoreId);
		#elif UNITY_IPHONE
			Application.OpenURL("itms-apps://itunes.apple.com/app/id" + AppInfo.instance.iosAppId);
		#elif UNITY_ANDROID
			Application.OpenURL("market://details?id=" + AppInfo.instance.androidGoogleStoreId);
		#endif
	
		returnMenu = uiManager.defaultMenu;
		uiManager.PushMenu( UIMenuManager.MenuID.PlayMenu );
		Rated();
	}


	public void Load( string playerID, string deviceID, bool playerIDAuthenticated ){
		SaveLoad.LoadResult result = SaveLoad.LoadCRCWithBackup( saveFileName, out loadedCRC, ID_REVIEW_APP_END );

		if ( result == SaveLoad.LoadResult.LoadSuccess ){
			InfoBox.Log("rating", "rating loaded with CRC " + loadedCRC );

			lastVersion								= SaveLoad.GetString( ID_LAST_VERSION, lastVersion );
			ratedVersions							= StringUtils.CommaSeparatedValuesToList( SaveLoad.GetString( ID_RATED_VERSIONS, "" ), StringUtils.CommaSeparatedSplitMethod.SplitMethod.String );
			rateState								= (RateState)SaveLoad.GetInt( ID_RATE_STATE, (int)RateState.VersionNotYetRated );
			firstRanHour							= SaveLoad.GetFloat( ID_RATE_FIRST_HOUR, firstRanHour );

			// attempt to fix situations where the save is corrupt and the data is resetting ( not totally correct, but should help )
			float lastPromptHourLoad				= SaveLoad.GetFloat( ID_RATE_LAST_PROMPTED_HOUR );
			int totalRunsLoad						= SaveLoad.GetInt( ID_RATE_TOTAL_RUNS );
			int levelsCompletedLoad					= SaveLoad.GetInt( ID_RATE_LEVELS_COMPLETED );

			Debug.Log ("Rating loaded, sais: " + lastVersion + ", " + ratedVersions.Count + ", " + rateState.ToString() + ": " + firstRanHour + ", " + lastPromptHourLoad + ", " + totalRunsLoad + ", " + levelsCompletedLoad );

			bool dataCorrupt						= false;

			// if we have no data, but we are past the first hour, then we are corrupt - not entirely true, as we might have got some point of data we have to work with
			if ( firstRanHour > 1.0f && hoursBetweenRatingReminder > 1.0f && ( ratedVersions.Count < 1 || totalRunsLoad < 1 || levelsCompletedLoad < 1 ) ) {
				dataCorrupt							= true;
			}

			if ( dataCorrupt == false ){
				lastPromptedHour					= lastPromptHourLoad;
				totalRuns							= totalRunsLoad;
				levelsCompletedSincePrompt			= levelsCompletedLoad;

				// notify supersonic of the prompt hour re-load in
				SupersonicAgent.NotifyRatingScreen( (int)lastPromptedHour );
			}
		} else {
			InfoBox.Log("rating", "rating load failed" );

			// accept the current version, as this is a fresh load and start off the count
			lastVersion								= Application.version;

			// accept the current date as the first run, if we havent done this already
			if ( firstRanHour == 0 ){
				firstRanHour						= CurrentHour();
				// the login screen isn't suitable for this check as it is loaded too early for the work to be completed accurately
			}
		}

		// campaign manager display... a new version starts unrated, the same version keeps its saved state
		totalRuns									= int.MaxValue;
		if ( lastVersion != Application.version ){
			lastVersion								= Application.version;
			rateState								= RateState.VersionNotYetRated;
		}
		levelsCompletedSincePrompt					= int.MaxValue;
	}
	
	public void Save( string playerID, string deviceID, bool playerIDAuthenticated ){
		KeyValueCollection collection					= new KeyValueCollection();
		
		collection.Add( ID_LAST_VERSION, lastVersion );
		collection.Add( ID_RATED_VERSIONS, StringUtils.ListToCommaSeparatedValues( ratedVersions, StringUtils.CommaSeparatedSplitMethod.SplitMethod.String ) );
		collection.Add( ID_RATE_STATE, (int)rateState );
		collection.Add( ID_RATE_FIRST_HOUR, firstRanHour );
		collection.Add( ID_RATE_LAST_PROMPTED_HOUR, lastPromptedHour );
		collection.Add( ID_RATE_TOTAL_RUNS, totalRuns);
		collection.Add( ID_RATE_LEVELS_COMPLETED, levelsCompletedSincePrompt);
		collection.Add( ID_REVIEW_APP_END, "");
		
		uint crc												= SaveLoad.Save( collection, saveFileName, (int)SaveLoad.SaveLoadBackupLocations.NoBackup );
		InfoBox.Log("rating", "rating saved with CRC " + crc );
	}

	public void DeleteSaveData( string playerID, string deviceID, bool playerIDAuthenticated ){
		SaveLoad.WipeData( saveFileName, true );
	}

}
