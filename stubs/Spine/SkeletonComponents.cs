// Stand-in for the Spine Unity runtime (Spine.Unity): SkeletonAnimation and SkeletonGraphic, written for this project; not Spine's code.
using UnityEngine;
using UnityEngine.UI;

namespace Spine.Unity
{
    // A skeleton in the world: keeps its animation state and advances it each frame; draws nothing.
    public class SkeletonAnimation : MonoBehaviour
    {
        private AnimationState animationState;

        public float timeScale = 1f;

        // Each component has its own state, also after Instantiate copied the fields.
        public AnimationState state
        {
            get
            {
                if (animationState == null || !ReferenceEquals(animationState.owner, this)) animationState = new AnimationState(this);
                return animationState;
            }
        }

        public AnimationState AnimationState { get { return state; } }

        private void Update() { state.Update(Time.deltaTime * timeScale); }
    }

    // A skeleton on a UI canvas (a Graphic, with color and material): keeps its animation state; draws nothing.
    public class SkeletonGraphic : MaskableGraphic
    {
        private AnimationState animationState;

        public float timeScale = 1f;

        public AnimationState AnimationState
        {
            get
            {
                if (animationState == null || !ReferenceEquals(animationState.owner, this)) animationState = new AnimationState(this);
                return animationState;
            }
        }

        private void Update() { AnimationState.Update(Time.deltaTime * timeScale); }
    }
}
