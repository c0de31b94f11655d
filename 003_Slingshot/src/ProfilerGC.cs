using UnityEngine;
using Slingshot.Rest;
public class ProfilerGC : MonoBehaviour {
	
	//if there is enough gap between two garbage collect calls (g_fCoolDownDuration), issue garbage collect.
	//else if post cooldown is enabled, collect after duration in frame update.
	static bool g_bCoolDownTimer = true;
	static float g_fCoolDownDuration = 2000; // ms
	static long _timeSinceLastGC = 0;
	static long _timeWhenLastGCRequested = 0;

	//show info and debug purposes.
	static int g_nGCCommandIssued = 0;

	// UI option for debug purposes
	static bool g_bDisableAllGC = false;
	static bool g_bForceGC = false;
	static bool g_bForceNormalGCForLowMemoryDevices = false;
	static bool g_bConstantGC = false;
	static bool g_bPostCoolDownTimer = false;
	static bool g_bPostCoolDownTimerInitiated = false;
	static bool g_bCoolDownTimerEnabled = false;

	void OnGUI()
	{
		#if STARCITY_STAGING
		int nIndex = 0;
		int startPosY = 100;
		int boxHeight = 40;
		GUI.Box( new Rect(10,(startPosY-10),380,boxHeight*7),  string.Empty);
		if (SystemInfo.systemMemorySize < 512)
		{
			g_bForceNormalGCForLowMemoryDevices = GUI.Toggle(new Rect(20, startPosY + boxHeight * (nIndex++), 300,boxHeight), g_bForceNormalGCForLowMemoryDevices, "FORCE Normal GC for Low memory devices");
		}

		g_bDisableAllGC = GUI.Toggle(new Rect(20, startPosY + boxHeight * (nIndex++), 300,boxHeight), g_bDisableAllGC, "DISABLE ALL GC");

		if (g_bDisableAllGC == true)
		{
			// disable all other options
			g_bConstantGC = false;
			g_bCoolDownTimer = false;
			g_bPostCoolDownTimerInitiated = false;
			g_bPostCoolDownTimer = false;
			g_bCoolDownTimerEnabled = false;
			g_bForceGC = false;
			g_bForceNormalGCForLowMemoryDevices = false;
		}

		if (g_bDisableAllGC == false)
		{
			g_bConstantGC = GUI.Toggle(new Rect(20, startPosY + boxHeight * (nIndex++), 300,boxHeight), g_bConstantGC, "FORCE CONSTANT GC BETWEEN FRAMES");
			if (g_bConstantGC == true)
			{
				//another method to garbage collect
				//to disable cooldown timer options
				g_bCoolDownTimer = false;
				g_bPostCoolDownTimerInitiated = false;
				g_bPostCoolDownTimer = false;
				g_bCoolDownTimerEnabled = false;
				g_bForceGC = false;
			}

			if (g_bConstantGC == false)
			{
				if (!g_bForceNormalGCForLowMemoryDevices)
				{
					g_bForceGC = GUI.Toggle(new Rect(20, startPosY + boxHeight * (nIndex++), 200,boxHeight), g_bForceGC, "FORCE GC");
				}
				else
				{
					g_bForceGC = false;
				}
				
				g_bCoolDownTimer = GUI.Toggle(new Rect(20, startPosY + boxHeight * (nIndex++), 200,boxHeight), g_bCoolDownTimer, "Enable CoolDown Timer");
				
				if (g_bCoolDownTimer == true)
				{
					g_fCoolDownDuration = GUI.HorizontalSlider(new Rect(20, startPosY + boxHeight * (nIndex), 300,boxHeight), g_fCoolDownDuration, 500, 10000);
					GUI.Label(new Rect(330, startPosY + boxHeight * (nIndex++), 200,boxHeight), string.Empty+g_fCoolDownDuration);
					if (g_bCoolDownTimerEnabled == false)
					{
						g_bCoolDownTimerEnabled = true;
					}
					
					g_bPostCoolDownTimer = GUI.Toggle(new Rect(20, startPosY + boxHeight * (nIndex++), 200,boxHeight), g_bPostCoolDownTimer, "POST CoolDown Timer");
				}
				else
				{
					g_bCoolDownTimerEnabled = false;
				}
			}

			GUI.Label(new Rect(20, startPosY + boxHeight * (nIndex++), 200, boxHeight *2), "GC Command issued :" + g_nGCCommandIssued);
		}
		#endif
	}
	
	//TO BE CALLED place to issue GC
	public static void nudgeGC()
	{		
		if (g_bConstantGC == true)
		{
			//skip any explicit GC calls.
			//when we are using a constant GC method
			return;
		}

		#if STARCITY_STAGING
		if (g_bDisableAllGC == true)
		{
			return;
		}
		#endif

		// Choose correct GC method
		if (g_bCoolDownTimer == true)
		{
			gc_with_cooldownTimer();
		}
		else
		{
			gc_without_cooldownTimer();
		}
	}

	//another method to garbage collect at constant intervals
	public static void constantGCBetweenFrames()
	{
		if (g_bConstantGC == false)
			return;

		#if STARCITY_STAGING
		if (g_bDisableAllGC == true)
			return;
		#endif
		
		//issue gc once every 30 frames.
		if (UnityEngine.Time.frameCount % 30 == 0)
		{
			System.GC.Collect ();
			
			g_nGCCommandIssued++;
		}
		
	}

	#region Update
	// Update is called once per frame
	//interplay between post cooldown post queued command
	void Update ()
	{
		if (g_bCoolDownTimer && g_bPostCoolDownTimerInitiated && g_bPostCoolDownTimer)
		{
			long timeNow = ServerTime.Instance.getTime(); //get time
			long diff = timeNow - _timeWhenLastGCRequested ;//find the time diff
			
			if(diff >= (long)g_fCoolDownDuration) //check against cool down time trigger gc into action
			{
				_timeSinceLastGC = timeNow;
				gc_collect();
				
				//clear flag
				g_bPostCoolDownTimerInitiated = false;
			}
		}
	}
	#endregion

	#region GC Methods
	//on cooldown method - avoid garbage collection before some cooldown has pass
	static private void gc_with_cooldownTimer()
	{
		long timeNow = ServerTime.Instance.getTime();
		
		if (timeNow >= (_timeSinceLastGC+(long)g_fCoolDownDuration))
		{
			// Time to collect garbage
			_timeSinceLastGC = timeNow;
			
			gc_collect();
		}
		else if (g_bPostCoolDownTimer == true)
		{
			//Post request garbage collect
			//send when time is up
			//note this will last until the next update
			
			//set flag 
			g_bPostCoolDownTimerInitiated = true;
			_timeWhenLastGCRequested = ServerTime.Instance.getTime();
		}
	}

	//if right there and then GC will make the game screw up
	//avoid garbage collection at a risky screen time or risky game play times..
	//wait for some cooldown before garbage collection or nudging
	static private void gc_without_cooldownTimer()
	{
		// direct request garbage collection -- eg. screenshot during animations and loading intense areas.
		gc_collect();
	}

	//garbage collect
	static private void gc_collect()
	{
		if(g_bForceGC == true)
		{
			#if UNITY_IPHONE && !UNITY_EDITOR
			System.GC.Collect();
			#else
			System.GC.Collect(3, System.GCCollectionMode.Forced);
			#endif
		}
		else
		{
			//garbage collect
			System.GC.Collect();
		}
		
		g_nGCCommandIssued++;
	}
	#endregion
}
