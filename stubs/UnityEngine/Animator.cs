// Stand-in for Unity's Animator (records the state played and the bools set) and Animation (plays nothing).
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        private readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();

        // The last state played or faded to; null until then. For hosts and tests.
        public string CurrentState { get; private set; }
        public float speed { get; set; } = 1f;

        public void Play(string stateName)
        {
            CurrentState = stateName;
        }

        public void CrossFadeInFixedTime(string stateName, float fixedTransitionDuration)
        {
            CurrentState = stateName;
        }

        public void SetBool(string name, bool value)
        {
            bools[name] = value;
        }

        public bool GetBool(string name)
        {
            return bools.TryGetValue(name, out bool value) && value;
        }

        // Back to the start: no state, parameters cleared.
        public void Rebind()
        {
            bools.Clear();
            CurrentState = null;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(CurrentState);
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string state;

        internal AnimatorStateInfo(string state)
        {
            this.state = state;
        }

        public bool IsName(string name)
        {
            return state != null && state == name;
        }
    }

    public class Animation : Behaviour
    {
        // Nothing asks which clip plays, so none is recorded.
        public void CrossFade(string animation, float fadeLength)
        {
        }
    }
}
