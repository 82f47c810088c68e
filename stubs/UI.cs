// Stand-in for Unity's UI Image (UnityEngine.UI): it draws nothing and only keeps the alpha that its
// canvas renderer shows and that CrossFadeAlpha moves.
using System;

namespace UnityEngine.UI
{
    public class CanvasRenderer
    {
        private float alpha = 1;

        public void SetAlpha(float alpha) => this.alpha = alpha;

        public float GetAlpha() => alpha;
    }

    public class Image : MonoBehaviour
    {
        private float from, to, duration, elapsed;

        public CanvasRenderer canvasRenderer { get; } = new CanvasRenderer();

        /// <summary>
        /// Moves the alpha to its target over duration seconds, a step each frame; at once for 0.
        /// </summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale)
        {
            from = canvasRenderer.GetAlpha();
            to = alpha;
            this.duration = duration;
            elapsed = 0;
            if (duration <= 0)
            {
                canvasRenderer.SetAlpha(alpha);
            }
        }

        void Update()
        {
            if (elapsed < duration)
            {
                elapsed += Time.deltaTime;
                canvasRenderer.SetAlpha(from + (to - from) * Math.Min(1, elapsed / duration));
            }
        }
    }
}
