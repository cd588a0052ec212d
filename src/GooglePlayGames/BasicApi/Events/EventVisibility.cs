/*
 * Marks an event as hidden or revealed, with values starting at one.
 */
namespace GooglePlayGames.BasicApi.Events
{
    public enum EventVisibility
    {
        Hidden = 1, // Google_Event_HIDDEN
        Revealed = 2, // Google_Event_REVEALED
    }
}
