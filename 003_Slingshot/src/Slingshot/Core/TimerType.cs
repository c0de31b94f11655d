/*
 * Tells apart a timer that fires once from one that keeps repeating.
 */
namespace Slingshot.Core {
    public enum TimerType {
        ONE_SHOT,
        REPEATING
    }
}
