/*
 * Registers for local notifications, schedules them, and cancels all of them.
 */
using calvetra.cascade.proto.lobbyv2;

namespace Slingshot.Game
{
    public interface ILocalNotification
    {
        void registerForLocalNotifications();
        void scheduleNotification(IncentivisedPn notification);
        void cancelAllNotifications();
    }
}
