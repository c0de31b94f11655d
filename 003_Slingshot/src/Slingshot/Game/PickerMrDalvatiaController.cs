/*
 * Drives an avatar through entrance, happy, idle and exit poses. Entrance and happy each pick one
 * of two variants at random, using the controller's own Random.
 */
using System;
using Lanmefen.Logging;
using UnityEngine;

namespace Slingshot.Game
{
	public class PickerMrDalvatiaController
	{
		private const string IDLE_ANIM = "idle";

		private AvatarView _avatar;
		private bool _hasEntrance;
		private readonly String[] ENTRANCES = { "entrance", "entrance_alt" };
		private readonly String[] HAPPY_ANIMS = { "happy", "happy_alt" };
		private System.Random _randomGen = new System.Random();

		public PickerMrDalvatiaController(AvatarView avatar, bool hasEntrance = false)
		{
			_avatar = avatar;
			// hasEntrance decides what follows a happy animation in doHappy.
			_hasEntrance = hasEntrance;
		}

		public void doEntrance()
		{
			int index = _randomGen.Next(ENTRANCES.Length);
			_avatar.changePose(ENTRANCES[index], "anim", 0, true);
			_avatar.nextPose(ENTRANCES[index], IDLE_ANIM, 0);
		}

		public void doHappy()
		{
			int index = _randomGen.Next(HAPPY_ANIMS.Length);
			_avatar.changePose(HAPPY_ANIMS[index], "anim", 0, true);
			// With an entrance, the chosen happy variant is followed by idle. Otherwise the next
			// pose is set with the same idle arguments that doIdle uses.
			if (_hasEntrance)
			{
				_avatar.nextPose(HAPPY_ANIMS[index], IDLE_ANIM, 0);
			}
			else
			{
				_avatar.nextPose(IDLE_ANIM, "anim", -1);
			}
		}

		public void doIdle()
		{
			_avatar.changePose(IDLE_ANIM, "anim", -1, true);
		}

		public void doExit()
		{
			_avatar.changePose("exit", "anim", 0, true);
			_avatar.nextPose("exit", IDLE_ANIM, 0);
		}

	}
}
