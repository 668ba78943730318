/*
 * Records a failed sign-in as a License event, putting the caller's error message, wrapped in
 * double quotes, into the label.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class LicenseUserSignedInFailedEvent : IdeaUserEventImplementation
    {
        public LicenseUserSignedInFailedEvent(string errorMessage):
            base(EventCategories.License,
                "auth_user_sign_in_failed", 
                "user sign in failed",
                $"Error message \"{errorMessage}\"")
        {
            
        }

    }
}
