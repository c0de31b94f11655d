/*
 * Keeps one GameMetrics instance alive across scene loads and forwards per-frame updates and
 * public requests to it. The first manager to wake becomes Instance, creates the shared
 * GameMetrics and survives scene changes; any later copy destroys its own game object. Instance
 * stays null until that Awake runs, and every forwarding method needs mGameMetrics created there.
 */
using UnityEngine;

public class GameMetricsManager : MonoBehaviour {
  /// <summary>
  /// Static, so it is reached through the class rather than through the surviving object.
  /// </summary>
  private static GameMetrics mGameMetrics;

  // Metrics mon instance
  private static GameMetricsManager mInstance = null;
  public static GameMetricsManager Instance {
    get {
      return mInstance;
    }
  }

  public void Awake () {
    if (mInstance == null) {
      mInstance = this;
      mGameMetrics = new GameMetrics ();
      DontDestroyOnLoad (gameObject);
    }
    else {
      Destroy (gameObject);
    }
  }

  public void Update () {
    mGameMetrics.Update ();
  }

  /// <summary>
  /// Passes the UI root on for label lookup; a null root is only logged, which leaves any earlier
  /// labels in place.
  /// </summary>
  public void InitializeUIComponents (GameObject parentGameObject) {
    GameObject gameMetricsGameObject = parentGameObject;
    if (gameMetricsGameObject != null) {
      mGameMetrics.SetGameMetricsUIElementsGameObject (gameMetricsGameObject);
    }
    else {
      Debug.Log ("Game metrics game object should not be null! " +
            "Is the 'GameMetricsUIElements' prefab a child of the calling game object?");
    }
  }

  public void EnableGameMetricsDisplay (
      bool shouldEnableGameMetricsDisplay) {
    if (shouldEnableGameMetricsDisplay) {
      mGameMetrics.EnableGameMetricsDisplay (true);
    }
    else {
      mGameMetrics.EnableGameMetricsDisplay (false);
    }
  }

  public void EnableGameMemoryDisplay (bool shouldEnableGameMemoryDisplay) {
    if (shouldEnableGameMemoryDisplay) {
      mGameMetrics.EnableGameMemoryDisplay (true);
    }
    else {
      mGameMetrics.EnableGameMemoryDisplay (false);
    }
  }

  public long GetCurrentAverageMilliseconds () {
    return mGameMetrics.GetCurrentAverageMilliseconds();
  }

  public long GetAccumulatedNumberOfFramesOverMaxMillisecondThreshold () {
    return mGameMetrics.GetAccumulatedNumberOfFramesOverMaxMillisecondThreshold ();
  }

  public long GetUsedMemorySizeInBytes () {
    return mGameMetrics.GetUsedMemorySizeInBytes ();
  }

  public void MemoryHeapDumpToFile () {
    mGameMetrics.MemoryHeapDumpToFile ();
  }

  public void UnityProfileDumpToFile (string filenamePrefix) {
    mGameMetrics.UnityProfileDumpToFile (filenamePrefix);
  }
}
