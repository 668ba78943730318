using PrideZa.DataModel.Collections;
using PrideZa.DataModel.Source.Physical;
using PrideZa.DataModel.Source.Physical.Entities;

namespace PrideZa.DataModel.Converters.OpenModel;

/// <summary>
/// Names the manufacturing components an open model left unnamed: a prefix of their kind (P plate,
/// BG bolt grid, PG pin grid, AG anchor grid, W weld, C cut) and the next number not yet taken by a
/// component of the model, e.g. P1, P2, W1.
/// </summary>
internal static class PhysicalGeneratedNaming
{
	public static SourceModelPhysical Apply(SourceModelPhysical model)
	{
		var taken = new HashSet<string>(model.ManufacturingComponents.Values.Select(NameOf).Where(n => !string.IsNullOrWhiteSpace(n))!, StringComparer.Ordinal);
		var next = new Dictionary<string, int>();
		var components = new Dictionary<Guid, Entity>();
		bool renamed = false;
		foreach (var (key, component) in model.ManufacturingComponents)
		{
			if (!string.IsNullOrWhiteSpace(NameOf(component)))
			{
				components.Add(key, component);
				continue;
			}

			string prefix = PrefixOf(component);
			string name;
			do
			{
				next[prefix] = next.GetValueOrDefault(prefix) + 1;
				name = prefix + next[prefix];
			}
			while (!taken.Add(name));

			components.Add(key, Named(component, name));
			renamed = true;
		}

		return renamed ? model with { ManufacturingComponents = components.ToEntityDictionary() } : model;
	}

	private static string? NameOf(Entity component) => component switch
	{
		Plate plate => plate.Name,
		FastenerGrid grid => grid.Name,
		Weld weld => weld.Name,
		CutBase cut => cut.Name,
		_ => null,
	};

	private static string PrefixOf(Entity component) => component switch
	{
		Plate => "P",
		AnchorGrid => "AG",
		BoltGrid => "BG",
		PinGrid => "PG",
		Weld => "W",
		CutBase => "C",
		_ => component.GetType().Name,
	};

	private static Entity Named(Entity component, string name) => component switch
	{
		Plate plate => plate with { Name = name },
		FastenerGrid grid => grid with { Name = name },
		Weld weld => weld with { Name = name },
		CutBase cut => cut with { Name = name },
		_ => component,
	};
}
