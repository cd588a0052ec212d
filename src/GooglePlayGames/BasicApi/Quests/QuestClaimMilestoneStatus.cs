/*
 * Result codes for claiming a quest milestone: zero means success, and each positive value names a
 * distinct failure, including a milestone that is already claimed or whose claim failed.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum QuestClaimMilestoneStatus
    {
        Success = 0, // Google_Quest_CLAIM_SUCCESS
        BadInput = 1, // Google_Quest_CLAIM_BAD_INPUT
        InternalError = 2, // Google_Quest_CLAIM_INTERNAL_ERROR
        NotAuthorized = 3, // Google_Quest_CLAIM_NOT_AUTHORIZED
        Timeout = 4, // Google_Quest_CLAIM_TIMEOUT
        MilestoneAlreadyClaimed = 5, // Google_Quest_CLAIM_MILESTONE_ALREADY_CLAIMED
        MilestoneClaimFailed = 6, // Google_Quest_CLAIM_MILESTONE_CLAIM_FAILED
    }
}
