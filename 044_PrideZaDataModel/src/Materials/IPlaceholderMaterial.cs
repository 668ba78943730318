namespace PrideZa.DataModel.Materials;

/// <summary>
/// Marks a material that only holds the place of one not known yet: a converter meeting it looks
/// the real material up instead (029's bolt assemblies by name look their grade up by name).
/// </summary>
public interface IPlaceholderMaterial
{
}
