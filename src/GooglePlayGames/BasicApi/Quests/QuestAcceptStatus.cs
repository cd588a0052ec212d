/*
 * Result codes for accepting a quest: zero means success, and each positive value names a distinct
 * failure, from bad input through a quest that has not started.
 */
namespace GooglePlayGames.BasicApi.Quests
{
    public enum QuestAcceptStatus
    {
        Success = 0, // Google_Quest_ACCEPT_SUCCESS
        BadInput = 1, // Google_Quest_ACCEPT_BAD_INPUT
        InternalError = 2, // Google_Quest_ACCEPT_INTERNAL_ERROR
        NotAuthorized = 3, // Google_Quest_ACCEPT_NOT_AUTHORIZED
        Timeout = 4, // Google_Quest_ACCEPT_TIMEOUT
        QuestNoLongerAvailable = 5, // Google_Quest_ACCEPT_QUEST_NO_LONGER_AVAILABLE
        QuestNotStarted = 6, // Google_Quest_ACCEPT_QUEST_NOT_STARTED
    }
}
