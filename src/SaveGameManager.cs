/*
 * Acts as a hub for saving and loading. Components subscribe handlers to static Action events
 * through RegistrationHelper, which also runs each handler once at once with the current player
 * id, device id and authenticated flag. Trigger flushes PlayerPrefs when asked and then invokes
 * one event, and SaveImmediate fires the five save events in turn. Cloud key-value and document
 * callbacks recompute the authenticated flag and fire onAwakeEvent so subscribers reload. They
 * then fire per-key handlers held in the two dictionaries. The object survives scene loads.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Security.Cryptography;

public class SaveGameManager : MonoBehaviour {
	public const float cloudTimeOut = 60;
	public const bool enableCloudTimeout = false;
	private MD5.MD5 md5;

	public static string playerIDLegacy = null;
	private static string playerID = null;
	private static string deviceID = null;
	private static SaveGameManager instance = null;
	
	public bool clearPlayerPrefsData = false;
	public bool disableTrigger = false;
	
    private static bool authenticated = false;
    private static bool debugSave = false;
    
    public static Action<string,string> onPlayerIDChangedEvent;
    public static Action<string,string,bool> onAwakeEvent;
	public static Action<string,string,bool> onAuthenticationChangedEvent;
	public static Action<string,string,bool> onLevelEndedEvent;
	public static Action<string,string,bool> onAchievementCompletedEvent;
	public static Action<string,string,bool> onRankIncreasedEvent;
	public static Action<string,string,bool> onStoreItemPurchasedEvent;
	public static Action<string,string,bool> onSaveStoreEvent;
	
	/// <summary>
	/// Handlers are keyed by cloud key. For key-value changes, the key "*" catches any key that has
	/// no handler of its own.
	/// </summary>
	public static Dictionary<string,Action<string,string,bool>> onCloudSyncDocumentEvent;
	public static Dictionary<string,Action<string,string,bool>> onCloudSyncKeyValueEvent;

	private bool eventsInitialised = false;

	private static bool debugCloud;
	private static List<string> fileDownloadKey;
	private static List<bool> fileDownloadState;
	private static List<DateTime> fileContentChangedDate;
	
	public static void RegistrationHelper( ref Action<string,string> actionEvent, Action<string,string> action ){
		actionEvent		+= action;
		// The new handler runs straight away, so a late subscriber still loads at once, possibly
		// with null ids before authentication.
		action( playerID, deviceID );
	}
	
	public static void RegistrationHelper( ref Dictionary<string,Action<string,string,bool>> actionEvents, string key, Action<string,string,bool> action ){
		if ( actionEvents == null ){
			actionEvents	= new Dictionary<string,Action<string,string,bool>>();
		}

		if ( actionEvents.ContainsKey( key ) == false ){
			// Seeding a new key with null lets the += below read the entry instead of throwing on
			// a missing key.
			actionEvents[ key ]	= null;
		}
		actionEvents[ key ]	+= action;
		
		action( playerID, deviceID, authenticated );
	}
	
    public static void RegistrationHelper( ref Action<string,string,bool> actionEvent, Action<string,string,bool> action ){
		actionEvent		+= action;
		action( playerID, deviceID, authenticated );
	}

	public static void Trigger( Action<string,string,bool> action, bool writePlayerPrefs ){
		Debug.Log ("SaveGameManager: trigger write: " + writePlayerPrefs );

		if( writePlayerPrefs ) {
			PlayerPrefs.Save();
		}

		// The action is null when nothing has subscribed, so nothing is invoked.
		if ( action != null ){
			action( playerID, deviceID, authenticated );
		}
	}
	
	/// <summary>
	/// Saves now: every save event runs, with PlayerPrefs written first.
	/// </summary>
	public static void SaveImmediate(){
		// Only this first call flushes PlayerPrefs, and it does so before the level-ended handlers
		// run.
		Trigger( onLevelEndedEvent, true );
		Trigger( onAchievementCompletedEvent, false );
		Trigger( onRankIncreasedEvent, false );
		Trigger( onStoreItemPurchasedEvent, false );
		Trigger( onSaveStoreEvent, false );
	}
	
	void OnApplicationQuit(){
		PlayerPrefs.Save();
	}
	
    void OnDestroy() {
    }
	
	void Awake(){
		// Keeps this object across scene loads. The static instance points at the most recently
		// awakened one.
		DontDestroyOnLoad( gameObject );
		instance = this;
		
		Debug.Log("SaveGameManager Awake - now storing data! " + ( instance == null ) );

		if( clearPlayerPrefsData ) {
			Debug.Log ("SaveGameManager clearPlayerPrefsData" );
			// Removes every PlayerPrefs key when the inspector flag is set.
			PlayerPrefs.DeleteAll();
		}
	}
	
	void OnDisable(){
	}
	
	void OnEntitlementsMissing() {

	}
		
	void OnKeyValueStoreDidChange(List<object> changedKeys) {
		if ( disableTrigger == true ){
			return;
		}
		
		// Authenticated means an id is set and differs from the legacy id.
		authenticated		= ( playerID != null && playerID.Equals( playerIDLegacy ) == false );

		// onAwakeEvent runs before the per-key handlers, so subscribers have reloaded before any
		// key-specific handler fires.
		Trigger( onAwakeEvent, true );
		
		if( onCloudSyncKeyValueEvent != null ) {
			foreach( object objectKey in changedKeys ) {
				string key		= (string)objectKey;
				Debug.Log("SaveGameManager onKeyValueStoreDidChange - " + key);

				// An exact handler takes precedence, so each changed key fires at most one
				// handler.
				if ( onCloudSyncKeyValueEvent.ContainsKey( key ) == true ){
					Trigger( onCloudSyncKeyValueEvent[ key ], true );
				} else if ( onCloudSyncKeyValueEvent.ContainsKey( "*" ) == true ){
					Trigger( onCloudSyncKeyValueEvent[ "*" ], true );
				}
			}
		}
	}
	
	void OnDocumentStoreUpdated(List<iCloudManager.iCloudDocument> documents) {
		if ( disableTrigger == true ){
			return;
		}

		authenticated		= ( playerID != null && playerID.Equals( playerIDLegacy ) == false );

		Trigger( onAwakeEvent, true );
		
		List< string > keys	= iCloudManager.GetListOfCloudDocumentKeys();
		
		// When the three download lists exist, entry i of each is consumed and removed, and i is
		// stepped back so the next entry is read at the same index. A handler matched by a
		// download key runs once and is dropped from the dictionary. Otherwise the handler for
		// document key i fires on every update.
		for( int i = 0; i < keys.Count; i++ ) {
			if ( fileDownloadKey != null &&
				fileDownloadState != null &&
				fileContentChangedDate != null ){
				
				string fileDownloadKeyItem			= fileDownloadKey[ i ];
				bool fileDownloadStateItem			= fileDownloadState[ i ];
				DateTime fileContentChangedItem		= fileContentChangedDate[ i ];

				Debug.Log("event beginning" + " - " + fileDownloadKeyItem + " - " + keys[ i ] + " - " + fileDownloadStateItem);
				if ( onCloudSyncDocumentEvent.ContainsKey( fileDownloadKeyItem ) == true ){
					Trigger( onCloudSyncDocumentEvent[ fileDownloadKeyItem ], true );
					onCloudSyncDocumentEvent.Remove( fileDownloadKeyItem );
				}

				fileDownloadKey.RemoveAt( i );
				fileDownloadState.RemoveAt( i );
				fileContentChangedDate.RemoveAt( i );
				
				i--;
			} else if( onCloudSyncDocumentEvent != null &&
				onCloudSyncDocumentEvent.ContainsKey(keys[i]) == true && 
				onCloudSyncDocumentEvent[keys[i]] != null ) {

				Debug.Log("event begin" + " - " + keys[ i ]);
				Trigger( onCloudSyncDocumentEvent[ keys[ i ] ], true );
			}
		}
	}
	
	void OnAuthenticationChanged(string newPlayerIdentifier) {
		// Only stores the id. The authenticated flag is recomputed at the next cloud callback.
		playerID		= newPlayerIdentifier;
	}
}
