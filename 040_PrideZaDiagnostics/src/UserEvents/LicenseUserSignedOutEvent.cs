/*
 * Records a License sign-out event with the user name in the label, formatted as User name='x'
 * with no spaces.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class LicenseUserSignedOutEvent : IdeaUserEventImplementation
    {
        public LicenseUserSignedOutEvent(string userName):
            base(EventCategories.License,
                "auth_user_signed_out",
                "user signed out",
                $"User name='{userName}'")
        {

        }
    }
}
