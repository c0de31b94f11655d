/*
 * Drives the machine view's avatar through a pose and animation taken from data properties, and
 * keeps the action open until it may finish. Finishing needs both the base done state and
 * _okayForDone. That flag is set when the win cycle stops, when there is no avatar, when the pose
 * change fails, at once when not waiting, or by the avatar's animation complete event when
 * waiting. Dispose returns the avatar to an idle pose when the cycle stopped or a wait was
 * requested.
 */
using UnityEngine;
using System;
using Slingshot.Core;
using Slingshot.Display;
using Lanmefen.Logging;
using calvetra.cascade.proto;

namespace Slingshot.Game
{
	/// <summary>
	/// Action for playing Avatar animation
	/// </summary>
	public class PlayAvatarAction : WinCyclerActionBase
	{
		public const string PROPERTY_NAME = "name";
		public const string PROPERTY_POSE = "pose";
		public const string PROPERTY_ANIMATION = "animation";
		public const string PROPERTY_IDLE_POSE = "idlePose";
		public const string PROPERTY_IDLE_ANIMATION = "idleAnimation";
		public const string PROPERTY_REPEAT_COUNT = "repeatCnt";
		public const string PROPERTY_WAIT_FOR_COMPLETE = "wait";
		public const char PROPERTY_LIST_DELIMITER = ',';

		public const string DEFAULT_IDLE_NAME = "idle";

		protected AvatarView _avatar;
		private bool _waitForComplete;
		/// <summary>
		/// Combined with base.done; it stays false while an awaited avatar animation is still
		/// playing.
		/// </summary>
		private bool _okayForDone = false;

		public PlayAvatarAction(uint duration = 0, uint priority = 100):base(duration, priority)
		{
		}

		public override void Dispose()
		{
			if(stopCycle || _waitForComplete)
			{
				if (_avatar != null)
				{
					if (_waitForComplete) {
						_avatar.animationComplete.RemoveListener(onAnimationComplete);
					}
					string pose = getDataProperty(PROPERTY_IDLE_POSE, DEFAULT_IDLE_NAME).ToString();
					string animation = getDataProperty(PROPERTY_IDLE_ANIMATION, string.Empty).ToString();
					changePose(pose, animation);
				}
			}
			
			base.Dispose();
		}

		protected override void stopWinCycle()
		{
			base.stopWinCycle();
			_okayForDone = true;
		}

		public override bool done {
			get {
				return _okayForDone && base.done;
			}
		}
		
		protected virtual bool changePose(string pose, string animation, int repeat=-1)
		{
			bool success = false;
			if(_avatar != null)
			{
				// Both values may be comma-separated, e.g. pose "wave,jump" picks one of the two
				// at random.
				string[] poses = pose.Split(PROPERTY_LIST_DELIMITER);
				string[] animations = animation.Split(PROPERTY_LIST_DELIMITER);
				if(poses.Length > 1)
				{
					pose = poses[RandomNumberGeneratorUtil.getNextInt(poses.Length)];
				}
				
				if(animations.Length > 1)
				{
					animation = animations[RandomNumberGeneratorUtil.getNextInt(animations.Length)];
				}
		
				// An empty pose, whether from the property or from an empty list entry, reports
				// failure without touching the avatar.
				if(string.IsNullOrEmpty(pose))
				{
					return false;
				}
				
				if(string.IsNullOrEmpty(animation))
				{
					animation=null;
				}
				
				success = _avatar.changePose(pose, animation, repeat);
			}
			return success;
		}

		public override void start()
		{
			base.start();

			if (stopCycle) {
				return;
			}

			string name = getDataProperty(PROPERTY_NAME, null).ToString();

			if (view.avatar != null) {
				_avatar = view.avatar;
			}
			if (_avatar == null) {
				Logger.LogError(LogGroups.Gameplay, "could not find avatar " + name);
				duration = 0;
				_okayForDone = true;
				return;
			}

			string pose = getDataProperty(PROPERTY_POSE, null).ToString();
			string animation = getDataProperty(PROPERTY_ANIMATION, null).ToString();
			_waitForComplete = getBooleanProperty(PROPERTY_WAIT_FOR_COMPLETE, false);
			int repeat;
			int.TryParse(getDataProperty(PROPERTY_REPEAT_COUNT, -1).ToString(), out repeat);
			// A wait with no repeatCnt property passes 0 instead of -1 to the avatar.
			if (_waitForComplete && repeat == -1) {
				repeat = 0;
			}
			if (changePose(pose, animation, repeat))
			{
				if (_waitForComplete) {					
					_avatar.animationComplete.AddListener(onAnimationComplete);
				}
				else {
					_okayForDone=true;
				}
			}
			else {
				// Clearing _avatar keeps Dispose from resetting to the idle pose after a failed
				// change.
				_avatar = null;
				duration = 0;
				_okayForDone = true;
				return;
			}
		}

		protected void onAnimationComplete(AvatarView avatar) {
			_okayForDone = true;
		}
	}
}
