/*
 * Lists a quest's states, numbered one to six, running from upcoming and open through accepted to
 * completed, expired or failed.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum QuestState
    {
        Upcoming = 1, // Google_Quest_STATE_UPCOMING
        Open = 2, // Google_Quest_STATE_OPEN
        Accepted = 3, // Google_Quest_STATE_ACCEPTED
        Completed = 4, // Google_Quest_STATE_COMPLETED
        Expired = 5, // Google_Quest_STATE_EXPIRED
        Failed = 6, // Google_Quest_STATE_FAILED
    }
}
