/*
 * Parses, orders and prints the two-number format tag of a library document; LibraryDocument
 * stamps Current on new and upgraded documents and compares parsed tags against it.
 */
using System.Globalization;

namespace PrideZa.ConversionLibrary.Storage;

/// <summary>The two-component <c>format</c> of a <c>.scl</c> document, e.g. <c>1.1</c>.</summary>
internal readonly record struct LibraryFormatVersion(int Major, int Minor) : IComparable<LibraryFormatVersion>
{
    /// <summary>The format this build writes.</summary>
    public static LibraryFormatVersion Current { get; } = new(1, 1);

    public static bool TryParse(string? text, out LibraryFormatVersion version)
    {
        version = default;
        string[]? parts = text?.Split('.');
        // Exactly two dot-separated parts of plain digits: "1.1" parses, while "1.1.0", " 1.1",
        // "-1.0" and a part too large for int fail.
        if (parts is not { Length: 2 } ||
            !int.TryParse(parts[0], NumberStyles.None, CultureInfo.InvariantCulture, out int major) ||
            !int.TryParse(parts[1], NumberStyles.None, CultureInfo.InvariantCulture, out int minor))
        {
            return false;
        }

        version = new LibraryFormatVersion(major, minor);
        return true;
    }

    /// <summary>
    /// Numeric, major first: 1.10 sorts after 1.9, and 2.0 after 1.99.
    /// </summary>
    public int CompareTo(LibraryFormatVersion other) =>
        Major != other.Major ? Major.CompareTo(other.Major) : Minor.CompareTo(other.Minor);

    public override string ToString() =>
        string.Create(CultureInfo.InvariantCulture, $"{Major}.{Minor}");
}
