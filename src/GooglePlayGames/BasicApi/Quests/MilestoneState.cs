/*
 * Orders the four states of a quest milestone, from not started through claimed, numbered one to
 * four.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum MilestoneState
    {
        NotStarted = 1, // Google_Quest_MILESTONE_STATE_NOT_STARTED
        NotCompleted = 2, // Google_Quest_MILESTONE_STATE_NOT_COMPLETED
        CompletedNotClaimed = 3, // Google_Quest_MILESTONE_STATE_COMPLETED_NOT_CLAIMED
        Claimed = 4, // Google_Quest_MILESTONE_STATE_CLAIMED
    }
}
