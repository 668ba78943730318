/*
 * Carries one init-only serialization option flag, set only when constructed.
 */
namespace PrideZa.CssData;

public class SerializationSettings
{
    public bool IncludeUserRef { get; init; }
}
