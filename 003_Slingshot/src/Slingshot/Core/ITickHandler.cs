/*
 * Receives periodic ticks, each carrying the elapsed time as an unsigned millisecond count.
 */
namespace Slingshot.Core {
    public interface ITickHandler {
        void onTick(uint deltaMs);
    }
}
