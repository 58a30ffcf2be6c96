using UnityEngine;

namespace UGUI
{
    /// <summary>
    /// Scales its object in (0 to 1) or out (1 to 0) over 0.3 s of unscaled time.
    /// </summary>
    public class PlayTween : MonoBehaviour
    {
        private const float Duration = 0.3f;
        private float mTime = Duration;
        private Vector3 mFrom;
        private Vector3 mTo;

        public void Play(bool forward)
        {
            mFrom = forward ? Vector3.zero : Vector3.one;
            mTo = forward ? Vector3.one : Vector3.zero;
            mTime = 0f;
            transform.localScale = mFrom;
        }

        void Update()
        {
            if (mTime >= Duration)
                return;
            mTime += Time.unscaledDeltaTime;
            transform.localScale = Vector3.Lerp(mFrom, mTo, mTime / Duration);
        }
    }
}
