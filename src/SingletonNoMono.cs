/// <summary>
/// A plain singleton, made on first use.
/// </summary>
public class SingletonNoMono<T> where T : new()
{
    private static T mInstance;

    public static T Instance
    {
        get
        {
            if (mInstance == null)
                mInstance = new T();
            return mInstance;
        }
    }
}
