namespace PrideZa.ConversionLibrary;

/// <summary>
/// Configuration of the library on disk.
/// </summary>
public sealed class FileConversionLibraryOptions
{
    /// <summary>
    /// The shared folder; reachable by all relevant company users.
    /// </summary>
    public required string DirectoryPath { get; init; }

    /// <summary>
    /// How long an operation waits for the file lock before failing with
    /// <see cref="ConversionLibraryFailure.LockTimeout"/>.
    /// </summary>
    public TimeSpan LockTimeout { get; init; } = TimeSpan.FromSeconds(2);

    /// <summary>
    /// Clock for usage timestamps.
    /// </summary>
    public TimeProvider TimeProvider { get; init; } = TimeProvider.System;

    /// <summary>
    /// The library folder of this user in the local profile; the non-company default.
    /// </summary>
    public static string DefaultDirectory { get; } =
        Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "SYNELIN",
            "ConversionLibrary");
}
