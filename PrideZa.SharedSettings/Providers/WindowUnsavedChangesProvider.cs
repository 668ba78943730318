namespace PrideZa.SharedSettings.Providers
{
    /// <summary>
    /// The edits made in a settings window and not saved yet: an in-memory layer read above the
    /// user's saved settings, so the window shows its edits before they are saved.
    /// </summary>
    public class WindowUnsavedChangesProvider : InMemoryProvider
    {
        public bool HasChanges => SharedSettings.Count > 0;

        /// <summary>Writes the edits into <paramref name="target"/> and forgets them.</summary>
        public void SaveTo(IProvider target)
        {
            var changes = SharedSettings;
            target.Write(changes);
            changes.Clear();
        }

        /// <summary>Forgets the edits.</summary>
        public void Discard() => SharedSettings.Clear();
    }
}
