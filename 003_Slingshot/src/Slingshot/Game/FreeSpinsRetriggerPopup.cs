/*
 * Adapts WinCyclerPopup for a free-spins retrigger. The intro also fires three particle effects
 * once. The amount is written at once through a text meter instead of rolling in after a delay.
 * The end of the intro chains into the "outro" state, so isDone turns true only after both have
 * played.
 */
using Slingshot.Core;
using Slingshot.Display;
using strange.extensions.mediation.impl;

namespace Slingshot.Game
{
    public class FreeSpinsRetriggerPopup : WinCyclerPopup 
    {
    
        [Asset(parent = "element", name = "BlastSide1W")]      
        public IDisplayElement leftParticles;
        [Asset(parent = "element", name = "BlastSide1E")]      
        public IDisplayElement rightParticles;
        [Asset(parent = "element", name = "StarShower1")]      
        public IDisplayElement showerParticles;

	    public void setup(Torlador.Assets.AssetReference contentRef, ActionQueue actionQueue, bool animated, string name)
        {
            // Passes a multiplier of 0, so no multiplier badge is chosen, and isFullScreen false.
            // "outro" is prepared here because onIntroComplete plays it.
            base.setup(contentRef, actionQueue, animated, 0,name,false);

            element.setUpDisplayState("outro");
        }

        public override void animateIntro ()
        {
            base.animateIntro ();

            leftParticles.playDisplayState("anim", null, 1, 1f);
            rightParticles.playDisplayState("anim", null, 1, 1f);
            showerParticles.playDisplayState("anim", null, 1, 1f);
        }

        public override void setAmountText(string labelElementName, double amount)
        {
            ITextDisplayElement textAmount = element.getTextChildElementByName(labelElementName, true);

            if (textAmount == null)
            {
                return;
            }

            // Reuses a TextMeterView already attached to the text element, and creates and sets
            // one up only when none exists.
            TextMeterView textMeter = ((DisplayElement) textAmount).view as TextMeterView;

            if (textMeter == null)
            {
                textMeter = DisplayElementUtils.createViewFromElement<TextMeterView>(textAmount, null);
                textMeter.setup (null, false);
            }

            textMeter.currentValue = amount;
        }

        protected override void onIntroComplete(IDisplayElement element)
        {
            // Replaces the base behaviour of marking the popup done; onOutroComplete sets _isDone
            // once the outro ends.
            element.playDisplayState("outro", onOutroComplete , 1, _animSpeed);
        }
    }
}
