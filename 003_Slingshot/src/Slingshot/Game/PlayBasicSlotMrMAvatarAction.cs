/*
 * An avatar action that adds random captions. At start it splits the "caption" data property on
 * commas. Whenever a pose change succeeds while the avatar's current pose is playing an animation,
 * it shows one randomly chosen caption in the view's caption view. With no captions set, poses
 * still change as usual and no caption is shown.
 */
using Slingshot.Core;

namespace Slingshot.Game
{
	public class PlayBasicSlotMrMAvatarAction : PlayAvatarAction
	{
		private const string PROPERTY_CAPTION = "caption";

		protected string[] _captions;

		public PlayBasicSlotMrMAvatarAction(uint duration = 0, uint priority = 100) : base(duration, priority)
		{
		}

		public override void Dispose()
		{
			_captions = null;
			base.Dispose();
		}

		public override void start()
		{
			parseCaptionsProperty();
			base.start();
		}

		protected override bool changePose(string pose, string animation, int repeat = -1)
		{
			if (base.changePose(pose, animation, repeat))
			{
				if (_captions != null && _avatar != null && _avatar.isCurrentPosePlayingAnimation())
				{
					showCaption();
				}
				return true;
			}
			return false;
		}

		protected void parseCaptionsProperty()
		{
			string captions = getDataProperty(PROPERTY_CAPTION, null) as string;
			if (string.IsNullOrEmpty(captions))
			{
				if (BuildGlobalProperties.isDebug)
				{
				}
				return;
			}
			_captions = new string[captions.Split(',').Length - 1];
			// Split keeps empty entries, so "a,,b" gives three captions, and showCaption skips the
			// empty middle one if it is drawn.
			_captions = captions.Split(',');
		}

		protected void showCaption()
		{
			BasicSlotMrMCaptionView captionView = view.mrDalvatiaCaptionView;
			if (captionView == null)
				return;
            // The index is drawn through getNextInt using the number of captions.
            string caption = _captions[RandomNumberGeneratorUtil.getNextInt( _captions.Length)].ToString();
			if (string.IsNullOrEmpty(caption))
			{
				if (BuildGlobalProperties.isDebug)
				{
				}
				return;
			}
			captionView.showWithCaption(caption);

		}
	}
}
