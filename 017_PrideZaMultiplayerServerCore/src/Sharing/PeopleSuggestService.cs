using PrideZa.Multiplayer.Contracts;

namespace PrideZa.Multiplayer.Server.Core.Sharing;

/// <summary>
/// Filtering + initials for the people picker (People support), lifted out of the route
/// so the rules — minimum query length, per-result cap, skip people already in the
/// project, initials from the first two words — are testable without a web host.
/// </summary>
public static class PeopleSuggestService
{
    /// <summary>Queries shorter than this match most of a small license — 1–2 generic characters would flood the picker.</summary>
    public const int MinQueryLength = 2;

    /// <summary>Returns up to <paramref name="max"/> directory users whose name or email contains the query, skipping those in <paramref name="taken"/>.</summary>
    public static IReadOnlyList<SuggestedPerson> Suggest(string? query, IReadOnlyList<DirectoryUser>? directory, ISet<string> taken, int max)
    {
        // Trimmed before the length check, so " a " counts as one character and is rejected.
        string needle = (query ?? string.Empty).Trim();
        if (needle.Length < MinQueryLength || directory is null)
        {
            return Array.Empty<SuggestedPerson>();
        }

        // max must not be negative, or the List constructor throws. 0 returns an empty list.
        List<SuggestedPerson> result = new(max);
        foreach (DirectoryUser user in directory)
        {
            // The cap is checked before filtering, so the scan stops once full and directory order
            // decides who is shown.
            if (result.Count >= max)
            {
                break;
            }

            //people already in the project are not suggestible — Share's member list is authoritative
            if (!string.IsNullOrEmpty(user.Email) && taken.Contains(user.Email))
            {
                continue;
            }

            // A case-insensitive substring match on either field is enough. A null field simply
            // fails to match.
            if (!((user.Name?.Contains(needle, StringComparison.OrdinalIgnoreCase) ?? false) ||
                  (user.Email?.Contains(needle, StringComparison.OrdinalIgnoreCase) ?? false)))
            {
                continue;
            }

            result.Add(new SuggestedPerson { Id = user.Id, Name = user.Name ?? string.Empty, Email = user.Email ?? string.Empty, Initials = InitialsOf(user.Name, user.Email) });
        }

        return result;
    }

    private static string InitialsOf(string? name, string? email)
    {
        // The name is preferred. The email is used only when the name is null or whitespace.
        string source = !string.IsNullOrWhiteSpace(name) ? name!.Trim() : (email ?? string.Empty).Trim();
        if (source.Length == 0)
        {
            return "?";
        }

        // Example: "first last" and "first.last@host" both give "FL". A single word such as
        // "admin" gives "AD".
        string[] parts = source.Split(new[] { ' ', '.', '@', '_', '-' }, StringSplitOptions.RemoveEmptyEntries);
        if (parts.Length >= 2)
        {
            return string.Concat(char.ToUpperInvariant(parts[0][0]), char.ToUpperInvariant(parts[1][0]));
        }

        // A one-character source yields one letter.
        return source[..Math.Min(2, source.Length)].ToUpperInvariant();
    }
}
