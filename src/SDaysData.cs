using System.Collections.Generic;

/// <summary>
/// One day of the seven-day sign-in: prop id to count, and its tip.
/// </summary>
public class SDaysData
{
    public Dictionary<int, int> reward;
    public string tips;
}
