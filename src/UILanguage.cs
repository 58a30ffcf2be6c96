/// <summary>
/// Strings shown in tips; the {0} in EndlessInfo takes a number through string formatting.
/// </summary>
public static class UILanguage
{
    public static string EndlessInfo = "Endless mode opens after level {0}.";
    public static string AwakeInfo = "This mode is not awake yet.";
    public static string DailyHadInfo = "Today's reward is already taken.";
}
