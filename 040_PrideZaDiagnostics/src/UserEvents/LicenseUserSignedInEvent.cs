/*
 * Records a License sign-in event whose label embeds user name and remember-me flag, e.g. User
 * name = 'x', remember me = False.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class LicenseUserSignedInEvent : IdeaUserEventImplementation
    {
        public LicenseUserSignedInEvent(string userName, bool rememberMe) : base(EventCategories.License,
            "auth_user_signed_in",
            "user signed in",
            $"User name = '{userName}', remember me = {rememberMe}")
        {
        }
    }
}
