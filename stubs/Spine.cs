// Stand-in for Spine's runtime (Spine, Spine.Unity), which can't be had here: it draws nothing and only
// holds the skeleton's flip and the animation set on each track, so that they can be read back.
using System.Collections.Generic;
using UnityEngine;

namespace Spine
{
    public record TrackEntry(string Animation, bool Loop);

    public class AnimationState
    {
        private readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop) =>
            tracks[trackIndex] = new TrackEntry(animationName, loop);

        public TrackEntry GetCurrent(int trackIndex) => tracks.GetValueOrDefault(trackIndex);
    }

    public class Skeleton
    {
        public bool flipX;
    }
}

namespace Spine.Unity
{
    public class SkeletonAnimation : MonoBehaviour
    {
        public AnimationState AnimationState { get; } = new AnimationState();
        public Skeleton skeleton { get; } = new Skeleton();
    }
}
