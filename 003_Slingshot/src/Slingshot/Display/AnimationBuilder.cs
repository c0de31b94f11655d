/*
 * Creates a plain Animation from the stored description each time build is called; the GameObject
 * argument is not used.
 */
namespace Slingshot.Display
{
    using Slingshot.Core;
    using UnityEngine;

    public class AnimationBuilder : IBuilder
    {
        private IAnimationDescription _description;
        private IAnimation _animation;

        public AnimationBuilder(IAnimationDescription description, int numLoops = 1)
        {
            _description = description;
        }

        public void build(GameObject go)
        {
            _animation = new Animation(_description);
        }

        /// <summary>
        /// Returns null until build has run, and a fresh Animation after each call to build.
        /// </summary>
        public IAnimation getAnimation()
        {
            return _animation;
        }
    }
}
