/*
 * Enums for the kinds of sound and for the tip panel's title types.
 */
namespace EnumDataDef
{
    public enum AudioType { Sound, BgMusic }

    public enum TipType { EndlessMode, UnAwake, DailyHad }
}
