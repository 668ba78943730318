/*
 * Quotes and escapes command-line arguments in the style of the Windows command-line parsing
 * rules. Arguments without whitespace or double quotes are passed through as they are. Any other
 * argument is wrapped in quotes, with its backslashes and quotes escaped. The result is a single
 * string per argument, so a caller can join the results with spaces.
 */
using System.Text;

namespace PrideZa.PluginSystem.Drivers;

internal static class ArgumentSanitizer
{
    const char Quote = '\"';
    const char Backslash = '\\';

    internal static IEnumerable<string> Sanitize(IEnumerable<string> arguments)
    {
        return arguments.Select(Sanitize);
    }

    internal static string Sanitize(string argument)
    {
        var sb = new StringBuilder();
        AppendArgument(sb, argument);
        return sb.ToString().Trim();
    }

    private static void AppendArgument(StringBuilder sb, string argument)
    {
        if (sb.Length != 0)
        {
            sb.Append(' ');
        }

        // An empty argument fails this check and is quoted, so it becomes "" and survives as an
        // argument of its own.
        if (argument.Length != 0 && ContainsNoWhitespaceOrQuotes(argument))
        {
            sb.Append(argument);
        }
        else
        {
            sb.Append(Quote);
            int i = 0;
            while (i < argument.Length)
            {
                char c = argument[i++];
                if (c == Backslash)
                {
                    int numBackSlash = 1;
                    while (i < argument.Length && argument[i] == Backslash)
                    {
                        i += 1;
                        numBackSlash += 1;
                    }

                    // Trailing backslashes are doubled because the closing quote comes right after
                    // them, so a\ becomes "a\\".
                    if (i == argument.Length)
                    {
                        sb.Append(Backslash, numBackSlash * 2);
                    }
                    else if (argument[i] == Quote)
                    {
                        // A run of n backslashes before a quote becomes 2n+1 backslashes and the
                        // quote, so \" becomes \\\".
                        sb.Append(Backslash, numBackSlash * 2 + 1);
                        sb.Append(Quote);
                        i += 1;
                    }
                    else
                    {
                        // Backslashes that are not followed by a quote are taken literally, so
                        // they are copied unchanged.
                        sb.Append(Backslash, numBackSlash);
                    }
                }
                else if (c == Quote)
                {
                    // A quote with no backslashes before it gets a single escaping backslash.
                    sb.Append(Backslash);
                    sb.Append(Quote);
                }
                else
                {
                    sb.Append(c);
                }
            }

            sb.Append(Quote);
        }
    }

    private static bool ContainsNoWhitespaceOrQuotes(string s)
    {
        for (int i = 0; i < s.Length; i += 1)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c) || c == '\"')
            {
                return false;
            }
        }

        return true;
    }
}
