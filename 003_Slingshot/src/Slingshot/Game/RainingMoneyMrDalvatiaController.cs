/*
 * Sequences the avatar's poses in the raining-money bonus. It records whether the avatar is
 * running, half-stepping or already in place, and on arrival uses that to choose how to blend into
 * the upToHappy pose. When that pose sequence finishes, or at once if nothing is playing,
 * readyForReveal is dispatched with the pick index. The happy flag, set from outside, decides the
 * idle, reveal and next-round poses.
 */
using UnityEngine;
using System;
using Slingshot.Display;
using strange.extensions.signal.impl;

namespace Slingshot.Game
{
	public class RainingMoneyMrDalvatiaController
	{
		private const string RUNNING_TRAVEL_STATE = "RUNNING";
		private const string HALFSTEP_TRAVEL_STATE = "HALFSTEP";
		private const string ALREADY_THERE_TRAVEL_STATE = "ALREADY_THERE_TRAVEL_STATE";

		/// <summary>
		/// Starts as ALREADY_THERE and is changed only by the half-step, run and stand-idle
		/// methods; handleReachedDestination reads it.
		/// </summary>
		private string _travelState;
		private bool _happy;
		private AvatarView _avatar;

		/// <summary>
		/// From the perspective of the user.
		/// When you're on the LEFT of mr dalvatia, you're looking at him from your left so he actually displays facing RIGHT on the screen.
		/// </summary>
		public static int FACE_LEFT = 1;
		/// <summary>
		/// From the perspective of the user.
		/// When you're on the RIGHT of mr dalvatia, you're looking at him from your right so he actually displays facing LEFT on the screen.
		/// </summary>
		public static int FACE_RIGHT = -1;

		public RainingMoneyMrDalvatiaController(AvatarView avatar)
		{
			_avatar = avatar;
			_travelState = ALREADY_THERE_TRAVEL_STATE;
		}
		
		public void setFace(int face)
		{
			_avatar.callWhenInitialized(setFaceInternal, face);
		}
		
		private void setFaceInternal(object[] args)
		{
			int face = (int)args[0];
			// The face value is written straight into scaleX, so FACE_RIGHT's -1 mirrors the
			// element horizontally.
			_avatar.element.scaleX = face;
		}
		
		public void doIdle()
		{
			// Does nothing unless happy has been set to true.
			if (_happy == true)
			{
				_avatar.callWhenInitialized(doHappyIdle);
			}
		}

		private void doHappyIdle(object[] args)
		{
			_avatar.changePose("happyIdle", "anim", -1);
		}
		
		public void doHalfStep()
		{
			_avatar.callWhenInitialized(doHalfStepInternal);
		}

		private void doHalfStepInternal(object[] args)
		{
			_travelState = HALFSTEP_TRAVEL_STATE;
			_avatar.changePose("halfStep", "anim", 0);
			_avatar.playSFX("mrm_halfstep", "raining_money_bonus");
		}
		
		public void startRun()
		{
			_avatar.callWhenInitialized(startRunInternal);
		}
		
		private void startRunInternal(object[] args)
		{
			_travelState = RUNNING_TRAVEL_STATE;
			_avatar.changePose("runL", "anim", -1);
			_avatar.playSFX("mrm_run", "raining_money_bonus");
		}
		
		public void standThereIdly()
		{
			_avatar.callWhenInitialized(standThereIdlyInternal);
		}
		
		private void standThereIdlyInternal(object[] args)
		{
			_travelState = ALREADY_THERE_TRAVEL_STATE;
			_avatar.changePose("neutralIdle", "idle", 0);
		}
		
		private void readyForRevealHandler(AvatarView avatar)
		{
			// Removed on the first completion, so each arrival dispatches readyForReveal once.
			_avatar.animationComplete.RemoveListener(readyForRevealHandler);
			_readyForReveal.Dispatch(currentPick);
		}
		
		/// <summary>
		/// Kept in a field because the completion handler receives only the avatar, not the pick.
		/// </summary>
		uint currentPick = 0;
		
		public void handleReachedDestination(uint pick)
		{
			// Example: after startRun on an avatar with runLOutro, the outro plays and upToHappy
			// is queued behind it. After a run without that pose, upToHappy replaces the run pose
			// at once; after a half step it is queued.
			bool addHappyTransition = string.Equals(_travelState, RainingMoneyMrDalvatiaController.ALREADY_THERE_TRAVEL_STATE) == false;

			currentPick = pick;
			
			if (string.Equals(_travelState, RainingMoneyMrDalvatiaController.RUNNING_TRAVEL_STATE) == true)
			{
				if (_avatar.hasPose("runLOutro") == true)
				{
					_avatar.changePose("runLOutro", "anim", 0);
				}
				else
				{
					addHappyTransition = false;
				}
			}

			if (addHappyTransition == true)
			{
				_avatar.nextPose("upToHappy", "idle", 12);
			}
			else
			{
				_avatar.changePose("upToHappy", "idle", 12);
			}
			
			if (_avatar.isCurrentPosePlayingAnimation() == true)
			{
				_avatar.animationComplete.AddListener(readyForRevealHandler);
			}
			else
			{
				_readyForReveal.Dispatch(pick);
			}
		}
		
		public void handleRevealAnimations()
		{
			setFace(FACE_LEFT);
			if (_happy == true)
			{
				// When happy, the sad pose is followed by queued upToHappy and happyIdle poses;
				// otherwise only the sad animation plays.
				_avatar.changePose("sad", "idle", 0);
				_avatar.nextPose("upToHappy", "anim", 0);
				_avatar.nextPose("happyIdle", "anim", 0);
			}
			else
			{
				_avatar.changePose("sad", "anim", 0);
			}
		}
		
		public void handleNextRoundAnimations()
		{
			if (_happy == true)
			{
				if (_avatar.hasPose("happyEnd") == true)
				{
					_avatar.changePose("happyEnd", "anim", 0);
				}
			}
		}

		public Signal<uint> readyForReveal
		{
			get { return _readyForReveal; }
		}
		
		Signal<uint> _readyForReveal = new Signal<uint>();
		
		public bool happy
		{
			set	{ _happy = value; }
		}
	}
}
