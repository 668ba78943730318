namespace PrideZa.ConversionLibrary;

/// <summary>Where a library entry lives. <see cref="Company"/> entries win read-through lookups.</summary>
public enum ConversionLayer
{
    /// <summary>
    /// Names are stored as layer text; renaming one makes stored entries fail to read.
    /// </summary>
    Personal,
    Company,
}
