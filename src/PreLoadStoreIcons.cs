using UnityEngine;

/// <summary>
/// Loads any ChopperCommando specific assets that we are going to use in the Store decimal that we can't load dynamically
/// as we don't know their name before downloading the store data as it is one asset sheet
/// </summary>
public class PreLoadStoreIcons : MonoBehaviour
{
    void Awake()
    {
    }

    /// <summary>
    /// Called once all the asset sheets for store data are loaded so we know their are Ressources to pre-load
    /// </summary>
    public void OnPostLoad()
    {
    }

    /// <summary>
    /// Runs only after the store asset sheets are loaded, because icon names are unknown before
    /// that.
    /// </summary>
    void PreLoad()
    {
    }
}
