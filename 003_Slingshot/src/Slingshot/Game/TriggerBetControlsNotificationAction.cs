/*
 * Plays the bet-controls animation named by the data's "animation" property when started, using
 * "win_small" if that property is absent.
 */
using Slingshot.Display;
using strange.extensions.dispatcher.eventdispatcher.api;

namespace Slingshot.Game
{
    public class TriggerBetControlsNotificationAction : WinCyclerActionBase
    {
        private const string                    PROPERTY_ANIMATION_NAME                 = "animation";

        public TriggerBetControlsNotificationAction(uint duration = 0, uint priority = 100)
            : base(duration, priority)
        {

        }

        public override void start()
        {
            base.start();
            string animationName = getDataProperty(PROPERTY_ANIMATION_NAME, "win_small").ToString();
            view.playBetControlsAnimation(animationName);
        }
    }
}
