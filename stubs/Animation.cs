// Stand-in for Unity's Animation and AnimationState, written for this project (not Unity's code):
// a clock per clip, no poses and no blending.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum WrapMode { Default = 0, Once = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

    public class AnimationState
    {
        public string name;
        public float length;
        public float time;
        public float speed = 1f;
        public WrapMode wrapMode = WrapMode.Default;
        internal bool playing;
        internal bool backwards;

        internal AnimationState Copy() => (AnimationState)MemberwiseClone();
    }

    public class Animation : Behaviour, IEnumerable
    {
        List<AnimationState> states = new List<AnimationState>();

        // The first clip listed plays from the start, looping.
        internal void AddClip(string clip, float length)
        {
            var state = new AnimationState { name = clip, length = length };
            if (states.Count == 0) { state.playing = true; state.wrapMode = WrapMode.Loop; }
            states.Add(state);
        }

        public AnimationState this[string name] => states.Find(s => s.name == name);

        public IEnumerator GetEnumerator() => states.GetEnumerator();

        public bool isPlaying => states.Exists(s => s.playing);
        public bool IsPlaying(string name) => this[name]?.playing == true;

        // Starts that clip at time 0 and stops the others.
        public bool Play(string animation)
        {
            var state = this[animation];
            if (state == null) return false;
            foreach (var s in states) s.playing = false;
            state.playing = true;
            state.time = 0f;
            state.backwards = false;
            return true;
        }

        /// <summary>
        /// CrossFade switches at once here and ignores fadeLength, whereas Unity fades the new clip
        /// in and the others out over fadeLength (0.3 seconds when it is not given); this stub
        /// keeps no weights, so nothing blends.
        /// </summary>
        public void CrossFade(string animation) => Play(animation);
        public void CrossFade(string animation, float fadeLength) => Play(animation);

        public void Stop() { foreach (var s in states) Rewind(s); }
        public void Stop(string name) { var s = this[name]; if (s != null) Rewind(s); }

        static void Rewind(AnimationState s) { s.playing = false; s.time = 0f; }

        internal void Advance(float dt)
        {
            foreach (var s in states)
            {
                if (!s.playing) continue;
                s.time += (s.backwards ? -s.speed : s.speed) * dt;
                switch (s.wrapMode)
                {
                    case WrapMode.Loop:
                        if (s.length > 0) s.time = Mathf.Repeat(s.time, s.length);
                        break;
                    case WrapMode.PingPong:
                        if (s.time > s.length) { s.time = 2 * s.length - s.time; s.backwards = !s.backwards; }
                        else if (s.time < 0) { s.time = -s.time; s.backwards = !s.backwards; }
                        break;
                    case WrapMode.ClampForever:
                        s.time = Mathf.Clamp(s.time, 0f, s.length);
                        break;
                    default:
                        if (s.time >= s.length || s.time < 0) Rewind(s);
                        break;
                }
            }
        }

        internal override Component CloneFor(GameObject newOwner)
        {
            var copy = (Animation)base.CloneFor(newOwner);
            copy.states = states.ConvertAll(s => s.Copy());
            return copy;
        }
    }
}
