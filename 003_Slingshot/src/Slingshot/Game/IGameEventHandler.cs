/*
 * An event handler that can be started and stopped and reports whether it was started.
 */
namespace Slingshot.Game
{
    public interface IGameEventHandler
    {
        void start();
        void stop();
        bool wasStarted();
    }
}
