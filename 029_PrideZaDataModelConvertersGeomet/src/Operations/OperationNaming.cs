/*
 * Gives each unnamed operation a generated name made of a type prefix and the next free number for
 * that prefix. The existing operations are scanned first to seed a per-prefix counter with the
 * highest number found. The list is then walked in order, and each unnamed entry is replaced in
 * its slot by a renamed copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DmOps = PrideZa.DataModel.Connection.Operations;

namespace PrideZa.DataModel.Converters.Geometric.Operations;

/// <summary>
/// Provides auto-naming for operations that arrive without a <see cref="DmOps.Operation.Name"/>
/// (TBM members and the supplementary-dataset generators). Names follow <c>&lt;Prefix&gt; N</c>,
/// e.g. <c>Plate 1</c>, <c>Cut 1</c>. Items that already carry a name are left untouched, so edits
/// made in the app survive a re-conversion.
///
/// Numbers continue the highest one already in use: the names currently on the connection first
/// (when supplied), then anything filled in earlier in the same pass. Counting only the items
/// present in the current conversion would rename an existing operation the moment an unnamed
/// one joins the list.
/// </summary>
public static class OperationNaming
{
  /// <param name="operations">Operations that may be unnamed; each unnamed one gets a generated name.</param>
  /// <param name="existingOps">
  /// Operations already present (e.g. the current connection). They advance the numbering but are
  /// never renamed, so items the user named are never re-numbered.
  /// </param>
  public static void FillDefaultNames(List<DmOps.Operation> operations, IEnumerable<DmOps.Operation> existingOps = null)
  {
    // Maps each prefix to the last number used; a missing prefix reads as 0, so the first
    // generated name ends in 1.
    var next = new Dictionary<string, int>();
    existingOps = existingOps == null ? operations : existingOps.Concat(operations);

    if (existingOps != null)
    {
      foreach (var existing in existingOps)
      {
        if (string.IsNullOrEmpty(existing.Name))
          continue;

        var prefix = GetPrefix(existing.GetType());
        // A bare prefix such as "Plate", or a name not starting with the prefix of the operation's
        // own type, is skipped.
        if (existing.Name.Length <= prefix.Length || !existing.Name.StartsWith(prefix, StringComparison.Ordinal))
          continue;

        // The remainder still holds the separating space, which int.TryParse's default style
        // allows, so "Plate 3" yields 3 while "Plate 3a" is ignored.
        if (int.TryParse(existing.Name.AsSpan(prefix.Length), out var n))
          next[prefix] = Math.Max(next.GetValueOrDefault(prefix), n);
      }
    }

    for (int i = 0; i < operations.Count; i++)
    {
      var op = operations[i];
      // Named entries in this list keep their name; their numbers were already counted above.
      if (!string.IsNullOrEmpty(op.Name))
        continue;

      var prefix = GetPrefix(op.GetType());
      // With "Plate 3" among the existing operations and two unnamed plates here, the plates
      // become "Plate 4" and "Plate 5".
      next.TryGetValue(prefix, out var count);
      next[prefix] = ++count;
      operations[i] = op with { Name = $"{prefix} {count}" };
    }
  }

  public static string GetPrefix(Type type)
  {
    if (type == typeof(DmOps.StiffeningPlateOperation)) return "Plate";
    if (type == typeof(DmOps.NegativeVolumePlateOperation)) return "Negative Plate";
    if (type == typeof(DmOps.BoltGridOperation)) return "BoltGrid";
    if (type == typeof(DmOps.AnchorGridOperation)) return "AnchorGrid";
    if (type == typeof(DmOps.PinGridOperation)) return "PinGrid";
    if (type == typeof(DmOps.CutOperation)) return "Cut";
    if (type == typeof(DmOps.PlateCutOperation)) return "PlateCut";
    if (type == typeof(DmOps.WorkPlaneOperation)) return "WorkPlane";
    if (type == typeof(DmOps.StiffeningMemberOperation)) return "Stiffening Member";
    if (type == typeof(DmOps.NegativeVolumeMemberOperation)) return "Negative Member";
    if (type == typeof(DmOps.WeldOperation)) return "Weld";
    return "Op";
  }
}
