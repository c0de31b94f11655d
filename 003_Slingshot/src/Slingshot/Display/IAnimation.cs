namespace Slingshot.Display {
    /// <summary>
    /// Minimal handle for a running animation: just its name and a way to kill it.
    /// </summary>
    public interface IAnimation {
        string getName();
        void stop();    // Kills the animation.  No complete event callback.
    }
}
