/*
 * Builds analytics parameter tables and reports mission events. InitialiseParameters fills two
 * static dictionaries with empty-valued keys for store items and sections, then sets the
 * initialised flag. ReportMissionEvent looks up a scene's level config and sends a Mission_N event
 * with the condition and the level's name ID.
 */
using UnityEngine;
using System.Collections.Generic;

public class AnalyticsHelper
{
	public enum Condition
	{
		Start,
		Restart,
		Retry,
		Failed,
		Continued,
		Accomplished,
	}

	static Dictionary<string, string> customParameters = null;
	
	static Dictionary<string, string> storeItemParameters;
	
	static Dictionary<string, string> sectionParameter;
	
	static bool initialised = false;

	static void InitialiseParameters()
	{
		
		storeItemParameters = new Dictionary<string, string>();
		storeItemParameters.Add("StoreItemType", "");
		storeItemParameters.Add("StoreItemNameDetail", "");
		storeItemParameters.Add("GameCurrency", "");
		storeItemParameters.Add("StoreCategory", "");
		storeItemParameters.Add("NumberOfStoreVisits", "");
		storeItemParameters.Add("CurrencyCost", "");
		

		sectionParameter = new Dictionary<string, string>();
		sectionParameter.Add("SectionDetail", "");
		
		initialised = true;		
	}

	public static void ReportMissionEvent(int sceneIndex, Condition condition)
	{
		ConfigLevelData configLevelData = ConfigLevelManager.Instance.GetLevel(sceneIndex);
		// A scene with no level config sends nothing.
		if (configLevelData == null)
		{
			return;
		}
		
		// Simplify the mission number
		int missionNumber = configLevelData.map * 10 + configLevelData.level + 1;
		
		AnalyticsManager.OnEvent ("Mission_" + missionNumber, condition.ToString(), configLevelData.nameID);
	}
}
