/*
 * Shows the picker's instruction text for the current mode once its component has loaded, then
 * plays its intro. setup takes the picker model and config; the config's layout pack gives the
 * asset. The text is the fixed prefix plus the model's mode type, so the mode type must be set
 * before the view initializes.
 */
using Slingshot.Display;
using Slingshot.Assets;
using Slingshot.Core;
using strange.extensions.signal.impl;
using Torlador.Assets;

namespace Slingshot.Game
{
    public class ATWPickerInstructionsView : UIView
    {
		public const string PICKER_INSTRUCTIONS_PREFIX = "picker_instructions_";

        public IAssetReference gameAssetRef;

        [Asset(parent = "element", name = "txtInstructions")]
        public ITextDisplayElement txtInstructions;

        private PickerModel _pickerModel;
		private calvetra.cascade.proto.ATWPickerConfig _config;

        public ATWPickerInstructionsView() : base()
        {
        }

        [Asset(reference = "gameAssetRef")]
        public override DisplayElement element
        {
            get { return _element; }
            set { _element = value; }
        }

        public void setup(PickerModel pickerModel, calvetra.cascade.proto.ATWPickerConfig config)
        {
            _pickerModel = pickerModel;
			_config = config;
			// The asset reference is built from the config, so config must be non-null and set
			// before base.setup.
			gameAssetRef = new AssetReference(_config.layoutPack, "_Components_ComponentInstructions", _config.layoutPack);
			base.setup("ATWPickerInstructions", false);
        }

        protected override void onInitialize()
        {
            base.onInitialize();

			// For example, a mode type "x" gives the text "picker_instructions_x". The value is
			// read here, at initialization, so later mode changes do not update it.
			txtInstructions.text = PICKER_INSTRUCTIONS_PREFIX + _pickerModel.modeType;

			element.playDisplayState("intro");
        }

    }
}
