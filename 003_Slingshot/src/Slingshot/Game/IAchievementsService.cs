/*
 * Shows achievements, unlocks them by id or increments them with unsigned progress, and reports
 * whether the service is available.
 */
using calvetra.cascade.proto;

namespace Slingshot.Game
{
    public interface IAchievementsService
    {
        void showAchievements();
        void unlockAchievement(string id);
        void incrementAchievement(Achievement achievement, string id, uint progress);
        bool isAvailable { get; }
    }
}
