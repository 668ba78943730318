/*
 * Records an Api event when the token quota blocks an operation; the operation name is quoted in
 * the action, the reason becomes the label.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class TokenQuotaBlockedEvent : IdeaUserEventImplementation
    {
        public TokenQuotaBlockedEvent(string operationName, string blockReason) : base(
            EventCategories.Api,
            "token_quota_blocked",
            $"Token quota blocked the operation \"{operationName}\".",
            blockReason)
        {
        }
    }
}
