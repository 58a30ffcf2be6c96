using System.Collections.Generic;

public class RandomLogic
{
    private static readonly System.Random mRandom = new System.Random();

    /// <summary>
    /// Draws count different values from min to max, both included.
    /// </summary>
    public int[] RandomArray(int min, int max, int count)
    {
        List<int> pool = new List<int>();
        for (int i = min; i <= max; i++)
            pool.Add(i);
        int[] result = new int[count];
        for (int i = 0; i < count; i++)
        {
            int pick = mRandom.Next(pool.Count);
            result[i] = pool[pick];
            pool.RemoveAt(pick);
        }
        return result;
    }
}
