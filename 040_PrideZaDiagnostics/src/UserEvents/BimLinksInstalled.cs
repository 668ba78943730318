namespace PrideZa.Diagnostics.UserEvents
{
    public class BimLinksInstalled : IdeaUserEventImplementation
    {
        /// <summary>
        /// Sent by the link installer when a BIM link was installed; the link name is the label.
        /// </summary>
        public BimLinksInstalled(string linkName) : base(EventCategories.Launcher, "bim_link_installed", "BIM link installed", $"Link {linkName}")
        {
        }
    }
}
