namespace CI.Common.Services
{
    /// <summary>Opens an address in the user's web browser (069's viewer-link share dialog).</summary>
    public interface IBrowserLauncherService
    {
        void OpenUrl(string url);
    }
}
