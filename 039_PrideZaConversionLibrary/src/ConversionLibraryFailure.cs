namespace PrideZa.ConversionLibrary;

/// <summary>What went wrong.</summary>
public enum ConversionLibraryFailure
{
    /// <summary>The writer lock was not acquired within the timeout.</summary>
    LockTimeout,

    /// <summary>The <c>.scl</c> document could not be read.</summary>
    Corrupt,

    /// <summary>The library file was written by a newer build.</summary>
    NewerFormat,

    /// <summary>Any other filesystem failure.</summary>
    IoError,
}
