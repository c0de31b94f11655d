/*
 * Builds a TweenAnimation bound to the GameObject passed to build, using the stored tween
 * description.
 */
using Slingshot.Core;

namespace Slingshot.Display
{
    using UnityEngine;
    public class TweenAnimationBuilder : IBuilder
    {
        protected ITweenAnimationDescription _description;
        protected ITweenAnimation _animation;

        public TweenAnimationBuilder(ITweenAnimationDescription description)
        {
            _description = description;
        }

        public void build(GameObject go)
        {
            // With a null description nothing is built, and getAnimation keeps its previous value,
            // which is null if nothing was ever built.
            if (_description != null)
            {
                _animation = buildAnimation(go);
            }
        }

        /// <summary>
        /// Each call creates a new TweenAnimation for the given target.
        /// </summary>
        protected ITweenAnimation buildAnimation(GameObject target)
        {
            return new TweenAnimation(target, _description);
        }

        public ITweenAnimation getAnimation()
        {
            return _animation;
        }

    }
}
