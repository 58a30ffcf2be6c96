using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows UI effects and hides them again by the id it gave.
/// </summary>
public class MiscUIAnimationManager : SingletonNoMono<MiscUIAnimationManager>
{
    private Dictionary<int, Transform> mEffects = new Dictionary<int, Transform>();
    private int mLastId;

    public int PlayEffect(Transform effect)
    {
        effect.gameObject.SetActive(true);
        mEffects[++mLastId] = effect;
        return mLastId;
    }

    public void StopEffect(int id)
    {
        Transform effect;
        if (mEffects.TryGetValue(id, out effect) && effect)
            effect.gameObject.SetActive(false);
        mEffects.Remove(id);
    }
}
