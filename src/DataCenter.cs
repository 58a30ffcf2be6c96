using System.IO;
using System.Text.Json;

/// <summary>
/// Holds the player's data: loaded from the save on first use, saved whenever it is set.
/// </summary>
public class DataCenter : SingletonNoMono<DataCenter>
{
    public static readonly JsonSerializerOptions JsonOptions = new JsonSerializerOptions { IncludeFields = true };

    private PlayerData mPlayerData;

    public PlayerData PlayerData
    {
        get
        {
            if (mPlayerData == null)
                mPlayerData = File.Exists(PlayerData.SavePath)
                    ? JsonSerializer.Deserialize<PlayerData>(File.ReadAllText(PlayerData.SavePath), JsonOptions)
                    : new PlayerData();
            return mPlayerData;
        }
        set
        {
            mPlayerData = value;
            mPlayerData.SaveConfigData();
        }
    }

    public PetDataHandle PetDataHandle { get; set; }
}

public class PetDataHandle { }
