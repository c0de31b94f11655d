/*
 * Event name strings for requesting a collections collect and opening the hurry-up dialog.
 */
namespace Slingshot.Game
{
public class CollectionsEvents
{
    public const string COLLECT_COLLECTIONS_REQUEST = "CollectionsEvents_collectCollectionsRequest";
    public const string OPEN_HURRY_UP_DIALOG = "CollectionsEvents_openHurryUpDialog";
}
}
