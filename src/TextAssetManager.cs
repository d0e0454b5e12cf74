using System;
using UnityEngine;
using System.Collections;

/// <summary>
/// Text asset manager.
/// </summary>
public class TextAssetManager : MonoBehaviour
{
    /// <summary>
    /// This caches parsed files by asset name and is shared by all callers for the life of the
    /// process.
    /// </summary>
    static Hashtable m_tables = new Hashtable();

    /// <summary>
    /// This returns the cached table or loads it. A failed load is stored as null, which reads as a
    /// miss, so it is retried and logged again on every call.
    /// </summary>
    public static Hashtable get_hashtable(string name) 
    {
        // get the hashtable from our hash of hashtables
        Hashtable hashtable = (Hashtable) m_tables[name];

        // if we didn't get a response back
        if (hashtable == null)
        {
            hashtable = load_hashtable_from_json(name);

            // store the loaded hash in m_tables
            m_tables[name] = hashtable;
        }

        // if our hashtable isn't null, send it back
        if (hashtable != null)
        {
            return hashtable;
        }
        else
        {
            return null;
        }
    } // END get_hashtable function
    
    public static Hashtable load_hashtable_from_json(string asset_name)
    {
        Hashtable ret = null;

        try
        {
            // Resources.Load gives null when the asset is absent, and the as-cast gives null for a
            // non-text asset. Either way .text throws inside the try, so the method logs and
            // returns null.
            TextAsset tJSONFile = Resources.Load(asset_name) as TextAsset;

            ret = tJSONFile.text.hashtableFromJson();
        }
        catch (System.Exception exception)
        {
            Debug.LogError("error loading file: " + exception.ToString());
        }

        return ret;
    } // END load_hashtable_from_json function
}
