/*
 * Holds the settings for one tutorial step: dialog name and index, info layout, header and body
 * text, image, targeted element, next button and arrow. The constructor applies the defaults
 * through resetToDefaults. The sizes, fonts and padding match the defaults in FTUEDialogView and
 * FTUEInfoView. The arrow pack and asset differ from FTUEInfoView's built-in values, which are
 * used only by the setArrow overload that takes no pack or asset.
 */
using UnityEngine;
using System;

namespace Slingshot.Game
{
	public class FTUEElements
	{
		#region Constants
		public const  float DEFAULT_PADDING                 = 15f;
		/// <summary>
		/// This default padding is 50, while the dialog view uses 15 for its other children.
		/// </summary>
		public const  float NEXT_BUTTON_DEFAULT_PADDING     = 50f;
		public const  float DEFAULT_BODY_TEXT_WIDTH         = 150f;
		public const  float DEFAULT_BODY_TEXT_HEIGHT        = 50f;
		public const  float DEFAULT_HEADER_TEXT_WIDTH       = 150f;
		public const  float DEFAULT_HEADER_TEXT_HEIGHT      = 20f;
		public const  int DEFAULT_BODY_FONT_SIZE            = 15;
		public const  int DEFAULT_HEADER_FONT_SIZE          = 15;
		public const  string ARROW_PACK                     = "globalHud";
		public const  string ARROW_ASSET                    = "_MovieClips_panelSlotIconArrow_FTUE";
		#endregion

		#region Internal_Members
		/// <summary>
		/// The field initializers here are set again in resetToDefaults, so the constructor's
		/// values are the ones that take effect.
		/// </summary>
		public bool isHeaderTextLocalized                   = true;
		public string imagePackName                         = string.Empty;
		public string imageName                             = string.Empty;
		#endregion

		#region Exposed_Members
		public string name;
		public int index;
		public FTUEInfoLayout layout;
		public FTUEAlignment infoAlignment;
		public float padding;
		/// <summary>
		/// The flag and the reference are separate fields. Setting targetedObject alone leaves
		/// hasTargetedObject false.
		/// </summary>
		public bool hasTargetedObject                       = false;
		public Display.DisplayElement targetedObject;
		public bool isTargetInDialog                        = false;
		public Display.UIDialogView dialogContainingTarget;
		public GameObject parent;
		public Type elementType                             = null;
		public bool worldPositionStays                      = true;
		public bool nextButtonRequired;
		public string nextButtonText;
		public FTUEAlignment nextButtonAlignment;
		public float nextButtonPadding;
		public string bodyText;
		public float bodyWidth;
		public float bodyHeight;
		public int bodyFontSize;
		public bool isBodyTextLocalized;
		public string headerText;
		public float headerWidth;
		public float headerHeight;
		public int headerFontSize;
		public bool arrowRequired;
		public bool arrowTargetedObject                     = false;
		public Display.DisplayElement arrowTargetedObjectRef;
		public FTUEArrowDirection arrowDirection;
		public FTUEAlignment arrowAlignment;
		public string arrowAsset;
		public string arrowPack;
		#endregion

		#region Constructor
		public FTUEElements()
		{
			resetToDefaults();
		}
		#endregion

		#region Internal_Methods
		/// <summary>
		/// Resets every setting except name and index. These keep the language defaults, null and
		/// 0, unless they are set.
		/// </summary>
		void resetToDefaults()
		{
			layout                            = FTUEInfoLayout.TEXT_DOWN_IMAGE_TOP;
			infoAlignment                     = FTUEAlignment.AUTO;
			padding                           = DEFAULT_PADDING;
			hasTargetedObject                 = false;
			targetedObject                    = null;
			isTargetInDialog                  = false;
			dialogContainingTarget            = null;
			parent                            = null;
			elementType                       = null;
			worldPositionStays                = true;
			nextButtonRequired                = true;
			// This defaults to TEXT_OKAY, whereas the dialog labels its own button TEXT_NEXT until
			// setNextButton is called.
			nextButtonText                    = Display.FTUEDialogView.TEXT_OKAY;
			nextButtonAlignment               = FTUEAlignment.BOTTOM_RIGHT;
			nextButtonPadding                 = NEXT_BUTTON_DEFAULT_PADDING;
			bodyText                          = string.Empty;
			bodyWidth                         = DEFAULT_BODY_TEXT_WIDTH;
			bodyHeight                        = DEFAULT_BODY_TEXT_HEIGHT;
			bodyFontSize                      = DEFAULT_BODY_FONT_SIZE;
			isBodyTextLocalized               = true;
			headerText                        = string.Empty;
			headerWidth                       = DEFAULT_HEADER_TEXT_WIDTH;
			headerHeight                      = DEFAULT_HEADER_TEXT_HEIGHT;
			headerFontSize                    = DEFAULT_HEADER_FONT_SIZE;
			isHeaderTextLocalized             = true;
			imagePackName                     = string.Empty;
			imageName                         = string.Empty;
			arrowRequired                     = false;
			arrowTargetedObject               = false;
			arrowTargetedObjectRef            = null;
			// SOUTH is the direction FTUEInfoView leaves unrotated. AUTO alignment is passed on
			// unchanged.
			arrowDirection                    = FTUEArrowDirection.SOUTH;
			arrowAlignment                    = FTUEAlignment.AUTO;
			arrowAsset                        = ARROW_ASSET;
			arrowPack                         = ARROW_PACK;
		}
		#endregion
	}
}
