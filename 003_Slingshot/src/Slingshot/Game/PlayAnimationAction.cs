/*
 * Plays one effect animation from an asset reference built from the library, name and pack
 * properties. The effect view is attached under a named anchor, or else under the machine view. A
 * comma-separated animation property picks one entry at random; an empty result sets duration to 0
 * and creates nothing. The created view is kept so Dispose can abort it when the win cycle was
 * stopped.
 */
using UnityEngine;
using UnityEngine.Events;
using System;
using Slingshot.Core;
using Slingshot.Assets;
using Slingshot.Display;
using Lanmefen.Logging;
using calvetra.cascade.proto;
using Torlador.Assets;

namespace Slingshot.Game
{
	/// <summary>
	/// Action for animating Effects
	/// </summary>
	public class PlayAnimationAction : WinCyclerActionBase
	{
		public const string PROPERTY_LIBRARY = "library";
		public const string PROPERTY_NAME = "name";
		public const string PROPERTY_PACK = "pack";
		public const string PROPERTY_ANIMATION = "animation";
		public const string PROPERTY_REPEAT_COUNT = "repeatCnt";
		public const string PROPERTY_SPEED = "speed";
		public const string PROPERTY_ANCHOR = "anchor";
		public const char PROPERTY_LIST_DELIMITER = ',';

		protected EffectView _effectView;

		public PlayAnimationAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}

		public override void Dispose()
		{
			if (stopCycle) {
				if (_effectView != null) {
					
					_effectView.abort = true;
					_effectView = null;
				}
			}
			
			base.Dispose();
		}

		public override void start()
		{
			base.start();

			if (stopCycle) {
				return;
			}
			
			string library = getDataProperty(PROPERTY_LIBRARY, null).ToString();
			string name = getDataProperty(PROPERTY_NAME, null).ToString();
			string pack = getDataProperty(PROPERTY_PACK, null).ToString();
			string animation = getDataProperty(PROPERTY_ANIMATION, null).ToString();
			int numReps=-1;
			// int.TryParse writes 0 on failure, so a non-numeric repeatCnt yields 0 rather than
			// -1; float.TryParse below does the same for speed.
			int.TryParse(getDataProperty(PROPERTY_REPEAT_COUNT, -1).ToString(), out numReps);
			float speed=1.0f;
			float.TryParse(getDataProperty(PROPERTY_SPEED, 1.0f).ToString(), out speed);
			string anchorName = getDataProperty(PROPERTY_ANCHOR, string.Empty).ToString();

			string[] animations = animation.Split(PROPERTY_LIST_DELIMITER);
			if(animations.Length > 1)
			{
				// E.g. "spin,glow" has two entries, so one of the two is picked on each start.
				animation = animations[RandomNumberGeneratorUtil.getNextInt(animations.Length)];
			}
		
			if (string.IsNullOrEmpty(animation))
			{
				duration = 0;
				return;
			}
			
			_effectView = DisplayElementUtils.createView<EffectView>();
			_effectView.setupEffectView(true, new AssetReference(library, name, pack), animation, numReps, speed);
			
			AnchorView anchor = null;
			if (!string.IsNullOrEmpty(anchorName))
			{
				anchor = view.findChildViewByDisplayElementName(anchorName) as AnchorView;
				// A child that is missing or is not an AnchorView is logged, and the effect falls
				// back to the machine view.
				if (anchor == null) {
					Logger.LogError(LogGroups.Graphics, "({0}, {1}, {2}): could not find anchor {3}", library, name, pack, anchorName);
				}
			}
			if (anchor == null) {
				view.addChildView(_effectView);
			}
			else {
				anchor.addChildView(_effectView);
			}
		}
	}
}
