using System;
using Slingshot.Display;
using UnityEngine;

namespace Slingshot.Game
{
    /// <summary>
    /// Jackpot celebration popup class that takes the assets and plays it .
    /// </summary>
    public class JackpotCelebrationPopup : WinCyclerPopup
    {
	    /// <summary>
	    /// Gets or sets the celebration PJ_ glow yellow.
	    /// </summary>
	    /// <value>The celebration PJ_ glow yellow.</value>
	    [Asset(parent = "element", name = "celebrationPJ_GlowYel", optional = "true")]
	    public DisplayElement _celebrationPJ_GlowYel { get; set; }

	    /// <summary>
	    /// Gets or sets the celebration PJ_ glow blue.
	    /// </summary>
	    /// <value>The celebration PJ_ glow blue.</value>
	    [Asset(parent = "element", name = "celebrationPJ_GlowBlue", optional = "true")]
	    public DisplayElement _celebrationPJ_GlowBlue { get; set; }

	    /// <summary>
	    /// Gets or sets the celebration PJ_ glow red.
	    /// </summary>
	    /// <value>The celebration PJ_ glow red.</value>
	    [Asset(parent = "element", name = "celebrationPJ_GlowRed", optional = "true")]
	    public DisplayElement _celebrationPJ_GlowRed { get; set; }

	    /// <summary>
	    /// Gets or sets the celebration PJ_ glow org.
	    /// </summary>
	    /// <value>The celebration PJ_ glow org.</value>
	    [Asset(parent = "element", name = "celebrationPJ_GlowOrg", optional = "true")]
	    public DisplayElement _celebrationPJ_GlowOrg { get; set; }

	    /// <summary>
	    /// Gets or sets the container PJ ticker.
	    /// </summary>
	    /// <value>The container PJ ticker.</value>
	    [Asset(parent = "element", name = "Container_PJ_Ticker")]
	    public DisplayElement _containerPJTicker { get; set; }

	    /// <summary>
	    /// Gets or sets the PJ lights.
	    /// </summary>
	    /// <value>The PJ lights.</value>
	    [Asset(parent = "_containerPJTicker", name = "PJ_lights")]
	    public DisplayElement _pjLights { get; set; }

	    /// <summary>
	    /// Gets or sets the spot lights01.
	    /// </summary>
	    /// <value>The spot lights01.</value>
	    [Asset(parent = "element", name = "spot_lights01", optional = "true")]
	    public DisplayElement _spot_lights01 { get; set; }

	    /// <summary>
	    /// Gets or sets the spot lights02.
	    /// </summary>
	    /// <value>The spot lights02.</value>
	    [Asset(parent = "element", name = "spot_lights02", optional = "true")]
	    public DisplayElement _spot_lights02 { get; set; }

	    /// <summary>
	    /// Gets or sets the text multiply.
	    /// </summary>
	    /// <value>The text multiply.</value>
	    [Asset(parent = "element", name = "txt_Multiply", optional = "true")]
	    public DisplayElement _txt_Multiply { get; set; }

	    /// <summary>
	    /// Gets or sets the text boostermultiply.
	    /// </summary>
	    /// <value>The text boostermultiply.</value>
	    [Asset(parent = "_txt_Multiply", name = "txt_boostermultiply", optional = "true")]
	    public TextView _txt_boostermultiply { get; set; }

	    private uint _multiplier;

	    /// <summary>
	    /// Initializes a new instance of the <see cref="Slingshot.Game.JackpotCelebrationPopup"/> class.
	    /// </summary>
	    public JackpotCelebrationPopup()
        {
        }

	    /// <summary>
	    /// Setups the specified content reference, action queue, animated, multiplier, name and isFullScreen.
	    /// </summary>
	    /// <param name="contentRef">Content reference.</param>
	    /// <param name="actionQueue">Action queue.</param>
	    /// <param name="animated">If set to <c>true</c> animated.</param>
	    /// <param name="multiplier">Multiplier.</param>
	    /// <param name="name">Name.</param>
	    /// <param name="isFullScreen">If set to <c>true</c> is full screen.</param>
	    public override void setup(Torlador.Assets.AssetReference contentRef, ActionQueue actionQueue, bool animated, uint multiplier = 0, string name = null, bool isFullScreen = false)
	    {
		    // The multiplier is kept here and shown through the booster text. The base class gets
		    // 0, so its multiplier container logic never runs.
		    _multiplier = multiplier;

		    // The base class always receives false for full screen, whatever isFullScreen is
		    // passed.
		    base.setup(contentRef, actionQueue, animated,0,name,false);

	    }

	    /// <summary>
	    /// Raises the initialize event.
	    /// </summary>
	    protected override void onInitialize()
        {
            base.onInitialize();

            element.setUpDisplayState("intro");

		    // Most of these assets are declared optional and may be null when the content lacks
		    // them, so every use is guarded.
		    if (_pjLights!=null) {
			    _pjLights.setUpDisplayState("anim");
		    }


		    if (_spot_lights01!=null) {
			    _spot_lights01.setUpDisplayState("anim");
		    }

		    if (_spot_lights02!=null) {
			    _spot_lights02.setUpDisplayState("anim");
		    }
        }

	    /// <summary>
	    /// Animates the intro.
	    /// </summary>
	    public override void animateIntro ()
	    {
		    base.animateIntro ();

            // A multiplier of 0 hides the whole multiply block. Otherwise the number is shown on
            // its own, e.g. 3 shows "3".
            if (_multiplier==0)
            {
                if (_txt_Multiply != null)
                {
                    _txt_Multiply.visible = false;
                }
            }
            else
            {
                if (_txt_boostermultiply != null)
                {
                    _txt_boostermultiply.text = _multiplier.ToString();
                }
            }

            if (_pjLights != null)
            {
                // These lights play with a count of -1, as the base class does for its "loop"
                // flipbook, while one-shot states use 1.
                _pjLights.playDisplayState("anim", null, -1, 1f);
            }

		    if (_spot_lights01!=null) {
			    _spot_lights01.playDisplayState("anim", null, -1, 1f);
		    }

		    if (_spot_lights02!=null) {
			    _spot_lights02.playDisplayState("anim", null, -1, 1f);
		    }
	    }

	    /// <summary>
	    /// Dispose the specified calledFromOnDestroy.
	    /// </summary>
	    /// <param name="calledFromOnDestroy">If set to <c>true</c> called from on destroy.</param>
	    public override void Dispose(bool calledFromOnDestroy = false)
        {
	
            base.Dispose(calledFromOnDestroy);
        }
    }
}
