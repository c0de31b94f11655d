/*
 * Builds FTUE dialogs from an FTUEElements description and queues them with the main view
 * manager's FTUE dialog manager. setupFTUE creates the dialog and, as requested, attaches the
 * targeted object and a next button. It then adds the info panel and fills its body, header, image
 * and arrow. Finally it queues the dialog and, unless told otherwise, starts the FTUE flow at
 * once. Dependencies are exposed as settable properties, and subclasses fill a description and
 * call the protected setupFTUE.
 */
using Slingshot.Display;
using Slingshot.Save;
using Lanmefen.Logging;

namespace Slingshot.Game
{
	public class FTUEService
	{
		/// <summary>
		/// Vertical offset for an arrow placed on its own target. It is scaled by
		/// heightAspectRatio, so a ratio of 1.5 gives 15.
		/// </summary>
		private const float ARROW_HEIGHT_ADJUSTMENT_FACTOR = 10.0f;
		private const string ARROW_DEFAULT_NAME = "ArrowInstructionView";
		
		private MainViewManager _mainViewManager;
		public MainViewManager mainViewManager 	{ 
			get{return _mainViewManager;}
			set{ _mainViewManager = value;}
		}
		
		private PlayerStatsModel _playerStatsModel;
		public PlayerStatsModel playerStatsModel 	{ 
			get{return _playerStatsModel;}
			set{ _playerStatsModel = value;}
		}
		
		private FirstTimeConfigModel _firstTimeConfigModel;
		public FirstTimeConfigModel firstTimeConfigModel 	{ 
			get{return _firstTimeConfigModel;}
			set{ _firstTimeConfigModel = value;}
		}
		
		private SaveDeltaHelper _saveHelper;
		public SaveDeltaHelper saveHelper 	{ 
			get{return _saveHelper; }
			set{_saveHelper = value; }
		}
		
		private KillSwitchService _killSwitchService;
		public KillSwitchService killSwitchService 	{ 
			get{return _killSwitchService;}
			set{ _killSwitchService = value;}
		}
		
		public FTUEService()
		{
		}

		protected virtual void setupFTUE(FTUEElements ftueData, bool forceImmediateShow = true)
		{
			FTUEDialogManager ftueDialogManager = _mainViewManager.ftueDialogManager;
			FTUEDialogView ftueDialogView = DisplayElementUtils.createFTUEDialogView(ftueData.name, ftueData.index, ftueData.nextButtonRequired, 
				ftueData.parent, ftueData.elementType, ftueData.isTargetInDialog, ftueData.dialogContainingTarget);
			FTUETargetedObject ftueTargetedObject = null;
			if (ftueData.hasTargetedObject) 
			{
				ftueTargetedObject = ftueDialogView.addTargetObject(ftueData.targetedObject, ftueData.worldPositionStays);
			}
			if (ftueData.nextButtonRequired) 
			{
				ftueDialogView.setNextButton(ftueData.nextButtonText, ftueData.nextButtonAlignment, ftueData.nextButtonPadding);
			}
			FTUEInfoView ftueInfoView = ftueDialogView.addInfo(ftueData.layout, ftueData.infoAlignment, ftueData.padding);
			if (ftueInfoView != null)
			{
				// Body and header are set only when their text is non-empty, and an image needs
				// both a pack and a name.
				if (!string.IsNullOrEmpty(ftueData.bodyText)) 
				{
					ftueInfoView.setText(ftueData.bodyText, ftueData.bodyWidth, ftueData.bodyHeight, ftueData.bodyFontSize, ftueData.isBodyTextLocalized);
				}
				if (!string.IsNullOrEmpty(ftueData.headerText)) 
				{
					ftueInfoView.setHeader(ftueData.headerText, ftueData.headerWidth, ftueData.headerHeight, ftueData.headerFontSize, ftueData.isHeaderTextLocalized);
				}
				if (!string.IsNullOrEmpty (ftueData.imageName) && !string.IsNullOrEmpty (ftueData.imagePackName)) 
				{
					ftueInfoView.setImage(ftueData.imagePackName, ftueData.imageName);
				}
				if(ftueData.arrowRequired)
				{
					// There are two arrow modes. With both flags set, the arrow is a standalone
					// instruction view attached to a second targeted object built from
					// arrowTargetedObjectRef. Otherwise the info panel draws the arrow itself.
					if(ftueData.arrowTargetedObject && ftueData.hasTargetedObject)
					{
						FTUEInstructionView ftueInstructionView = DisplayElementUtils.createView<FTUEInstructionView>
							(ARROW_DEFAULT_NAME);
						ftueInstructionView.setup(ftueData.arrowPack, ftueData.arrowAsset);
						FTUEInfoLayout arrowLayout = FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM;
						// The layout decides which side the arrow image takes: EAST gives right,
						// NORTH gives top, WEST gives left, and any other direction gives bottom.
						switch (ftueData.arrowDirection)
						{
						case FTUEArrowDirection.EAST:
							arrowLayout = FTUEInfoLayout.TEXT_LEFT_IMAGE_RIGHT;
							break;
						case FTUEArrowDirection.NORTH: 
							arrowLayout = FTUEInfoLayout.TEXT_DOWN_IMAGE_TOP;
							break;
						case FTUEArrowDirection.WEST: 
							arrowLayout = FTUEInfoLayout.TEXT_RIGHT_IMAGE_LEFT;
							break;
						default: 
							arrowLayout = FTUEInfoLayout.TEXT_UP_IMAGE_BOTTOM;
							break;
						}
						FTUETargetedObject arrowTargetedObject = ftueDialogView.addTargetObject(ftueData.arrowTargetedObjectRef, ftueData.worldPositionStays);
						// No horizontal offset is used, only the scaled vertical adjustment.
						FTUEInfoView arrowInfoView = arrowTargetedObject.addInfo(arrowLayout, ftueData.arrowAlignment, 0.0f,
							ARROW_HEIGHT_ADJUSTMENT_FACTOR * DisplayGlobalContext.heightAspectRatio);
					
						arrowInfoView.setImage(ftueInstructionView);
					}
					else
					{
						ftueInfoView.setArrow(ftueData.arrowDirection, ftueData.arrowAlignment, 
							ftueData.arrowPack, ftueData.arrowAsset);
					}
				}
			}
			// The dialog is queued even when addInfo returned null.
			ftueDialogManager.queueFTUEDialog(ftueDialogView);
			if (forceImmediateShow) 
			{
				// With forceImmediateShow false, the caller decides when the queued dialog is
				// shown.
				mainViewManager.ftueDialogManager.showFTUEFlow();
			}
		}
	}
}
