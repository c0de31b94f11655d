/*
 * Shows, loops, hides and clears a manually supplied highlight element. showHighlight makes it
 * visible and plays "intro", whose completion starts "anim"; hideHighlight plays "outro" but
 * leaves the element visible until clearHighlight.
 */
using Slingshot.Display;

namespace Slingshot.Game
{
    public class HighlightView : View
    {
        [Asset(manual = "true")]
        override public DisplayElement element { get { return _element; } set { _element = value; } }

        protected override void onInitialize()
        {
            base.onInitialize();
        }

        public void showHighlight()
        {
			element.visible = true;	
			element.playDisplayState("intro", onIntroExit, 1, 0.5f);
        }

		private void onIntroExit(object target)
		{
			element.playDisplayState("anim", null, -1, 2.0f);
		}

		public void hideHighlight()
		{
			element.playDisplayState("outro", null, 1, 1.0f);
		}

		public void clearHighlight()
		{
			element.visible = false;
		}
    }
}
