using System.Collections.Generic;
using System.Text.Json;
using UnityEngine;

/// <summary>
/// A table of the game's data by id, read on first use from Resources/Config/&lt;T's name&gt;.json.
/// </summary>
public class ConfigDataT<T>
{
    private static Dictionary<int, T> mDataMap;

    public static Dictionary<int, T> dataMap
    {
        get
        {
            if (mDataMap == null)
                mDataMap = JsonSerializer.Deserialize<Dictionary<int, T>>(Resources.Load<TextAsset>("Config/" + typeof(T).Name).text, DataCenter.JsonOptions);
            return mDataMap;
        }
    }
}
