/*
 * Wraps an animation description together with pause and loop state; stop is a hook for
 * subclasses.
 */
namespace Slingshot.Display
{
    public class Animation : IAnimation
    {
        public IAnimationDescription animationDescription;
        public bool paused;
        public int numLoopsLeft;

        public Animation(IAnimationDescription animationDescription)
        {
            this.animationDescription = animationDescription;

            numLoopsLeft = 0;
            // With no loops left, the animation starts paused.
            paused = (numLoopsLeft == 0);
        }

        public string getName()
        {
            return animationDescription.name;
        }

        /// <summary>
        /// Empty here; subclasses override it.
        /// </summary>
        public virtual void stop()
        {
        }

        /// <summary>
        /// Because it is spelled in lowercase, this is a separate method and does not override
        /// object.ToString.
        /// </summary>
        public string toString()
        {
            return "[Animation animationDescription: " + animationDescription + "]";
        }
    }
}
