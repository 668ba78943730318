using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Geometric.CustomConversion;

/// <summary>
/// The ids a custom conversion produced for one converted source entity.
/// </summary>
public sealed record CustomConversionAppliedIds(Guid SourceId, IReadOnlyCollection<Guid> AppliedIds);
