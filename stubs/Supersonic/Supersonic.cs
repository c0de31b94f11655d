// Stands in for the Supersonic Unity plugin's Supersonic.Agent: the ad network has no video to show.
public class Supersonic
{
    static readonly Supersonic _agent = new Supersonic();

    bool _started;

    public static Supersonic Agent { get { return _agent; } }

    public void start() { _started = true; }

    public bool isRewardedVideoAvailable() { return false; }

    /// <summary>Nothing to show: no video is available.</summary>
    public void showRewardedVideo() { }
}
