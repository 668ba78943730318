/*
 * Records a fixed License event, auth_user_canceled_sign_in, taking no caller-supplied data.
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class LicenseUserCanceledSignedInEvent : IdeaUserEventImplementation
    {
        public LicenseUserCanceledSignedInEvent() : base(EventCategories.License, "auth_user_canceled_sign_in", "user canceled sign in")
        {
        }
    }
}
