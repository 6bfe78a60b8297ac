using UnityEngine;
using System.Collections.Generic;

public class StatisticsManager : MonoBehaviour
{
	public enum StatID{
		None,			// Not in use
		BodyCount,
		RankXP,
		TotalShots,
		TotalHits
	}

	private const string ID_COUNTER	= "ID_COUNTER";
	private const string ID_STATS_MANAGER_END = "ID_STATS_MANAGER_END";
	private static StatisticsManager instance;

	public StatCounter[] stats;

	private Dictionary<StatID, StatCounter> intStatMap;

	private bool debugSave			= false;

	private string saveFileName		= "stats_manager.save";
	private ulong	loadedCRC;

	void Awake()
	{
		instance = this;

		intStatMap = new Dictionary<StatID, StatCounter>();
		foreach ( StatCounter stat in stats ){
			intStatMap[ stat.statID ] = stat;
		}
	}

	// Statically initialised, save locations
	void Start()
	{
		// for the save and the debug save
	#if DISABLE_WIPE
		debugSave		= false;
	#endif

		SaveGameManager.RegistrationHelper( ref SaveGameManager.onAwakeEvent, Load );
		SaveGameManager.RegistrationHelper( ref SaveGameManager.onLevelEndedEvent, Save );
	}

	// The counter kept for a stat, or null
	public static StatCounter GetStat( StatID id )
	{
		StatCounter stat = null;
		if ( instance != null ){
			instance.intStatMap.TryGetValue( id, out stat );
		}
		return stat;
	}

	void OnDestroy(){
		SaveGameManager.onAwakeEvent -= Load;
		SaveGameManager.onLevelEndedEvent -= Save;
	}

	// Save Counters
	public void Save( string playerID, string deviceID, bool playerIDAuthenticated )
	{
		KeyValueCollection collection	= new KeyValueCollection();

		foreach ( KeyValuePair<StatID, StatCounter> stat in intStatMap ){
			collection.Add( ID_COUNTER + stat.Key, stat.Value.Current );
		}
		collection.Add( ID_STATS_MANAGER_END, "" );

		uint crc	= SaveLoad.Save( collection, saveFileName, (int)SaveLoad.SaveLoadBackupLocations.Backup );
		InfoBox.Log("stats", "stats saved with CRC " + crc );
	}

	// Load in values from the load buffer json
	public void Load( string playerID, string deviceID, bool playerIDAuthenticated )
	{
		SaveLoad.LoadResult result	= SaveLoad.LoadCRCWithBackup( saveFileName, out loadedCRC, ID_STATS_MANAGER_END );

		if ( result == SaveLoad.LoadResult.LoadSuccess ){
			InfoBox.Log("stats", "stats loaded with CRC " + loadedCRC );

			foreach ( KeyValuePair<StatID, StatCounter> stat in intStatMap ){
				stat.Value.SetAndSaveValue( SaveLoad.GetDouble( ID_COUNTER + stat.Key, stat.Value.Current ) );
			}

		} else {
			InfoBox.Log("stats", "stats load failed" );
			
		}
	}
	
	// Load data.. just force the counter into the highest possibility
	public void LoadMerge( string playerID, string deviceID, bool playerIDAuthenticated )
	{

		
		Save(playerID, deviceID, playerIDAuthenticated);
	}

	public void AttemptLoadMerge( string playerID, string deviceID, bool playerIDAuthenticated, bool mergeLoad ){

	}

	public void DeleteSaveData( string playerID, string deviceID, bool playerIDAuthenticated ){
		SaveLoad.WipeData( saveFileName, true );
	}
}
