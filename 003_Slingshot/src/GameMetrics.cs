/*
 * Collects frame-time statistics, shows them in an on-screen readout, and can run a Unity profiler
 * capture that stops after a fixed number of frames. The host calls Update once per frame. That
 * call advances the capture frame counter and stops an overrun capture. If either display flag is
 * on, it also shows the UI tree, accumulates frame timings and refreshes the text once more than a
 * quarter second has passed. The UI root and its five value labels arrive through
 * SetGameMetricsUIElementsGameObject; until then numbers are gathered but nothing is written. The
 * average restarts at each refresh, while the slow-frame count keeps growing.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;

public class GameMetrics {
  /// <summary>
  /// Seconds that must pass before the text labels and the memory sample are refreshed again.
  /// </summary>
  private const double UPDATE_INTERVAL_IN_SECONDS = .25;
  /// <summary>
  /// A frame slower than this many milliseconds counts as over budget, and an average above it
  /// turns its label red.
  /// </summary>
  private const double MAX_MILLISECOND_THRESHOLD_FOR_SLOW_FRAMES = 35;
  /// <summary>
  /// Only frames slower than this can become the shown maximum, and a maximum above it is drawn
  /// red.
  /// </summary>
  private const double MAX_MILLISECOND_THRESHOLD_FOR_MAJOR_SPIKE = 50;
  /// <summary>
  /// Span of game time after which the recorded maximum is cleared, so an old spike stops being
  /// shown.
  /// </summary>
  private const double MAJOR_SPIKE_RESET_TIME_IN_MILLISECONDS = 3000;
  /// <summary>
  /// Frames after which a capture started by UnityProfileDumpToFile is switched off.
  /// </summary>
  private const int MAX_NUM_FRAMES_VIEWABLE_BY_NATIVE_UNITY_PROFILER_WINDOW = 300;

  private bool mShouldEnableGameMetricsDisplay = false;
  private bool mShouldEnableGameMemoryDisplay = false;

  /// <summary>
  /// Sum and count of frame times since the last GUI refresh. ResetCachedMillisecondsValues clears
  /// both together, so the count is at least 1 whenever the average is computed.
  /// </summary>
  private float mAccumTimeForFramesInMilliseconds = 0;
  private int mAccumNumFrames = 0;
  /// <summary>
  /// Never reset, so this counts every slow frame seen while the metrics display was on.
  /// </summary>
  private int mAccumNumFramesOverMaxMillisecondThreshold = 0;

  private DateTime mLastGuiUpdateTime = DateTime.Now;

  private float mAverageMs = 0;
  private float mMaxMs = 0;
  /// <summary>
  /// Game time (Time.time) when the maximum was last cleared.
  /// </summary>
  private float mLastGameMetricsCollectionTime;

  private uint mCurMemory = 0;
  private uint mMaxMemory = 0;

  /// <summary>
  /// Frames since the last capture started. It is incremented on every Update even with no capture,
  /// but only read while one is running.
  /// </summary>
  private int mNativeUnityProfilerFrameNum = 0;
  private bool mIsNativeUnityProfilerEnabled = false;

  private GameObject mGameMetricsGameObject;
  private GameObject mAvgMsGameObject;
  private GameObject mMaxMsGameObject;
  private GameObject mNumFramesOverBudgetGameObject;
  private GameObject mCurMemoryGameObject;
  private GameObject mMaxMemoryGameObject;

  public GameMetrics () {
    mLastGameMetricsCollectionTime = Time.time;
  }

  public void Update () {
    mNativeUnityProfilerFrameNum++;

    if (ShouldUnityProfilerStop ()) {
      DisableUnityProfiler ();
    }

    if (mShouldEnableGameMetricsDisplay ||
        mShouldEnableGameMemoryDisplay) {
      // Only the root's own flag is tested, so the recursive walk runs once each time the display
      // is shown rather than every frame.
      if (mGameMetricsGameObject != null &&
          !mGameMetricsGameObject.activeSelf) {
        SetActiveRecursively (mGameMetricsGameObject, true);
      }

      CalculateAndCacheMetricsPerFrame ();
      UpdateGuiInfo ();
    }
    else if (mGameMetricsGameObject != null) {
      // This runs every frame while both flags are off. SetActiveRecursively leaves already
      // inactive objects alone, so repeated calls only walk the tree.
      SetActiveRecursively (mGameMetricsGameObject, false);
    }
  }

  /// <summary>
  /// Stores the UI root and finds its five value labels by fixed paths below it;
  /// UpdateGuiValuesText writes nothing to a label until this has set it.
  /// </summary>
  public void SetGameMetricsUIElementsGameObject (GameObject go) {
    if (!go) {
      Debug.Log ("Game metrics game object cannot be null!");
    }

    mGameMetricsGameObject = go;

    const string AVG_MS_GAMEOBJECT_FULL_NAME =
      "Background/AvgMsPerFrame/AvgMsPerFrameValue";
    const string MAX_MS_GAMEOBJECT_FULL_NAME =
      "Background/MaxMsPerFrame/MaxMsPerFrameValue";
    const string NUM_FRAMES_OVER_BUDGET_GAMEOBJECT_FULL_NAME =
      "Background/NumFramesOverBudget/NumFramesOverBudgetValue";
    const string CUR_MEMORY_GAMEOBJECT_FULL_NAME =
      "Background/CurMemory/CurMemoryValue";
    const string MAX_MEMORY_GAMEOBJECT_FULL_NAME =
      "Background/MaxMemory/MaxMemoryValue";

    mAvgMsGameObject = mGameMetricsGameObject.transform.Find (
        AVG_MS_GAMEOBJECT_FULL_NAME).gameObject;
    if (!mAvgMsGameObject) {
      Debug.Log (
          string.Format ("No game object found called {0} in scene!",
            AVG_MS_GAMEOBJECT_FULL_NAME));
    }

    mMaxMsGameObject = mGameMetricsGameObject.transform.Find (
        MAX_MS_GAMEOBJECT_FULL_NAME).gameObject;
    if (!mMaxMsGameObject) {
      Debug.Log (
          string.Format ("No game object found called {0} in scene!",
            MAX_MS_GAMEOBJECT_FULL_NAME));
    }

    mNumFramesOverBudgetGameObject = mGameMetricsGameObject.transform.Find (
        NUM_FRAMES_OVER_BUDGET_GAMEOBJECT_FULL_NAME).gameObject;
    if (!mNumFramesOverBudgetGameObject) {
      Debug.Log (
          string.Format ("No game object found called {0} in scene!",
            NUM_FRAMES_OVER_BUDGET_GAMEOBJECT_FULL_NAME));
    }

    mCurMemoryGameObject = mGameMetricsGameObject.transform.Find (
        CUR_MEMORY_GAMEOBJECT_FULL_NAME).gameObject;
    if (!mCurMemoryGameObject) {
      Debug.Log (
          string.Format ("No game object found called {0} in scene!",
            CUR_MEMORY_GAMEOBJECT_FULL_NAME));
    }

    mMaxMemoryGameObject = mGameMetricsGameObject.transform.Find (
        MAX_MEMORY_GAMEOBJECT_FULL_NAME).gameObject;
    if (!mMaxMemoryGameObject) {
      Debug.Log (
          string.Format ("No game object found called {0} in scene!",
            MAX_MEMORY_GAMEOBJECT_FULL_NAME));
    }
  }

  public void EnableGameMetricsDisplay (
      bool shouldEnableGameMetricsDisplay) {
    mShouldEnableGameMetricsDisplay = shouldEnableGameMetricsDisplay;
  }

  public void EnableGameMemoryDisplay (
      bool shouldEnableGameMemoryDisplay) {
    mShouldEnableGameMemoryDisplay = shouldEnableGameMemoryDisplay;
  }

  public long GetCurrentAverageMilliseconds () {
    return (long) mAverageMs;
  }

  public long GetCurrentMaximumMilliseconds () {
    return (long) mMaxMs;
  }

  public long GetAccumulatedNumberOfFramesOverMaxMillisecondThreshold () {
    return mAccumNumFramesOverMaxMillisecondThreshold;
  }

  public long GetUsedMemorySizeInBytes () {
    return 0;
  }

  public void MemoryHeapDumpToFile () {
  }

  /// <summary>
  /// Starts a binary profiler capture into persistentDataPath/unity_profile_dump/, creating the
  /// folder if needed. The file name is prefix + "unity_profile_" + local time as
  /// year_MM_dd_HH_mm_ss + ".log", and a null prefix counts as empty. The frame counter is zeroed
  /// before enabling so Update can stop the capture after the frame limit; a second call during a
  /// capture restarts the count.
  /// </summary>
  public void UnityProfileDumpToFile (string filenamePrefix) {
    string outFilenamePrefix = filenamePrefix != null ? filenamePrefix : string.Empty;

    string suffix = DateTime.Now.Year
      + "_" + DateTime.Now.Month.ToString ("D2")
      + "_" + DateTime.Now.Day.ToString ("D2")
      + "_" + DateTime.Now.Hour.ToString ("D2")
      + "_" + DateTime.Now.Minute.ToString ("D2")
      + "_" + DateTime.Now.Second.ToString ("D2")
      + ".log";

    string uploadDir = GetUnityProfileDumpDir ();
    if (!Directory.Exists (uploadDir)) {
      Directory.CreateDirectory (uploadDir);
    }
    string unityProfileFilename = string.Format ("{0}{1}unity_profile_{2}",
        uploadDir, outFilenamePrefix, suffix);

    Profiler.logFile = unityProfileFilename;
    Profiler.enableBinaryLog = true;
    mNativeUnityProfilerFrameNum = 0;
    Profiler.enabled = true;

    mIsNativeUnityProfilerEnabled = true;
  }

  public string GetUnityProfileDumpDir () {
    string outFolder = "unity_profile_dump/";

    outFolder = Application.persistentDataPath + "/" + outFolder;

    return outFolder;
  }

  /// <summary>
  /// Sets every node in the hierarchy, not just the root, so children switched off on their own
  /// come back on when the display is shown.
  /// </summary>
  private void SetActiveRecursively (GameObject go,
      bool shouldSetActive) {
    if (go.activeSelf != shouldSetActive) {
      go.SetActive (shouldSetActive);
    }
    foreach (Transform childGo in go.transform) {
      SetActiveRecursively (childGo.gameObject, shouldSetActive);
    }
  }

  private void DisableUnityProfiler () {
    Profiler.enableBinaryLog = false;
    Profiler.enabled = false;

    mIsNativeUnityProfilerEnabled = false;
  }

  /// <summary>
  /// Update increments the counter before this check, so a capture is switched off in the Update
  /// where the count reaches 301.
  /// </summary>
  private bool ShouldUnityProfilerStop () {
    return mIsNativeUnityProfilerEnabled &&
      mNativeUnityProfilerFrameNum >
        MAX_NUM_FRAMES_VIEWABLE_BY_NATIVE_UNITY_PROFILER_WINDOW;
  }

  private void CalculateAndCacheMetricsPerFrame () {
    if (mShouldEnableGameMetricsDisplay) {
      float elapsedTimeInMilliseconds =
        (Time.time - mLastGameMetricsCollectionTime) * 1000;

      // Example: cleared at Time.time 10.0 and now 13.1 gives 3100 ms elapsed, so mMaxMs drops to
      // 0 and this frame opens a new window.
      if (elapsedTimeInMilliseconds >
          MAJOR_SPIKE_RESET_TIME_IN_MILLISECONDS) {
        mMaxMs = 0;
        mLastGameMetricsCollectionTime = Time.time;
      }

      // Unscaled delta, so changes to the time scale do not alter the measured frame cost.
      float deltaMiliseconds = Time.unscaledDeltaTime * 1000;
      mAccumTimeForFramesInMilliseconds += deltaMiliseconds;
      mAccumNumFrames++;
      // Example: frames of 16, 17 and 18 ms since the last refresh give 51 / 3 = 17.0.
      mAverageMs = mAccumTimeForFramesInMilliseconds /
        (float) mAccumNumFrames;
      if (deltaMiliseconds > MAX_MILLISECOND_THRESHOLD_FOR_SLOW_FRAMES) {
        mAccumNumFramesOverMaxMillisecondThreshold++;
      }
      // Example: with mMaxMs at 60, a 55 ms frame leaves it at 60 and a 70 ms frame raises it to
      // 70. A 45 ms frame is never recorded, so mMaxMs is either 0 or above 50.
      if (deltaMiliseconds > MAX_MILLISECOND_THRESHOLD_FOR_MAJOR_SPIKE &&
          deltaMiliseconds >= mMaxMs) {
        mMaxMs = deltaMiliseconds;
      }
    }

    // Only UpdateGuiInfo resets the timestamp, and Update calls it right after this method. A
    // sample taken here is therefore followed by a GUI refresh in the same Update.
    if (mShouldEnableGameMemoryDisplay &&
        IsTimeToUpdateGUI ()) {
      mCurMemory = (uint) GetUsedMemorySizeInBytes ();
      if (mCurMemory > mMaxMemory) {
        mMaxMemory = mCurMemory;
      }
    }
  }

  /// <summary>
  /// Values are formatted before the accumulators are cleared, so the next average covers only
  /// later frames; the maximum and the slow-frame count are not cleared here.
  /// </summary>
  private void UpdateGuiInfo () {
    if (IsTimeToUpdateGUI ()) {
      string avgMsValue = GetFormattedMillisecondsString (mAverageMs);
      string maxMsValue = GetFormattedMillisecondsString (mMaxMs);
      string curMemoryValue = GetFormattedMBString (mCurMemory);
      string maxMemoryValue = GetFormattedMBString (mMaxMemory);

      ResetCachedMillisecondsValues ();
      UpdateGuiValuesText (avgMsValue, maxMsValue, curMemoryValue,
          maxMemoryValue);
      ResetLastGuiUpdateTime ();
    }
  }

  private bool IsTimeToUpdateGUI () {
    return DateTime.Now.Subtract (mLastGuiUpdateTime).TotalSeconds
      > UPDATE_INTERVAL_IN_SECONDS;
  }

  /// <summary>
  /// One decimal place, e.g. 16.666 becomes "16.7".
  /// </summary>
  private string GetFormattedMillisecondsString (float millseconds) {
    return millseconds.ToString ("f1");
  }

  /// <summary>
  /// 1048576 is 2^20 bytes per MB, so 3145728 bytes shows as "3.0".
  /// </summary>
  private string GetFormattedMBString (uint bytes) {
    return (bytes/1048576.0f).ToString ("f1");
  }

  private void ResetCachedMillisecondsValues () {
    mAccumTimeForFramesInMilliseconds = 0;
    mAccumNumFrames = 0;
  }

  private void ResetLastGuiUpdateTime () {
    mLastGuiUpdateTime = DateTime.Now;
  }

  /// <summary>
  /// A label that was never found is skipped, and a category whose display is off shows "--" in
  /// green.
  /// </summary>
  private void UpdateGuiValuesText (string avgMsValue, string maxMsValue,
      string curMemoryValue, string maxMemoryValue) {
    if (mAvgMsGameObject != null) {
      Text txt = mAvgMsGameObject.GetComponent<Text>();
      if (mShouldEnableGameMetricsDisplay) {
        txt.text = avgMsValue;

        // Colour is judged from the rounded text: 35.04 shows "35.0" and stays green, while 35.06
        // shows "35.1" and turns red.
        float avgFloat = float.Parse (avgMsValue);
        if (avgFloat > MAX_MILLISECOND_THRESHOLD_FOR_SLOW_FRAMES) {
          txt.color = Color.red;
        }
        else {
          txt.color = Color.green;
        }
      }
      else {
        txt.text = "--";
        txt.color = Color.green;
      }
    }

    if (mMaxMsGameObject != null) {
      Text txt = mMaxMsGameObject.GetComponent<Text>();
      if (mShouldEnableGameMetricsDisplay) {
        txt.text = maxMsValue;

        float maxFloat = float.Parse (maxMsValue);
        if (maxFloat > MAX_MILLISECOND_THRESHOLD_FOR_MAJOR_SPIKE) {
          txt.color = Color.red;
        }
        else {
          txt.color = Color.green;
        }
      }
      else {
        txt.text = "--";
        txt.color = Color.green;
      }
    }

    if (mNumFramesOverBudgetGameObject != null) {
      Text txt = mNumFramesOverBudgetGameObject.GetComponent<Text> ();
      txt.color = Color.green;
      if (mShouldEnableGameMetricsDisplay) {
        txt.text = mAccumNumFramesOverMaxMillisecondThreshold.ToString ();
      }
      else {
        txt.text = "--";
      }
    }

    if (mCurMemoryGameObject != null) {
      Text txt = mCurMemoryGameObject.GetComponent<Text>();
      txt.color = Color.green;
      if (mShouldEnableGameMemoryDisplay) {
        txt.text = curMemoryValue;
      }
      else {
        txt.text = "--";
      }
    }

    if (mMaxMemoryGameObject != null) {
      Text txt = mMaxMemoryGameObject.GetComponent<Text>();
      txt.color = Color.green;
      if (mShouldEnableGameMemoryDisplay) {
        txt.text = maxMemoryValue;
      }
      else {
        txt.text = "--";
      }
    }
  }
}
