/// <summary>
/// A behaviour singleton, found or made through MonoSingleton, holding one public package id that
/// defaults to 209.
/// </summary>
public class ActivityOnlineCtl : MonoSingleton<ActivityOnlineCtl>
{
    public int Random_PackageID = 209;
}
