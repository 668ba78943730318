namespace PrideZa.Elteza.ConnectionsClient;

using System.Collections.Generic;
using PrideZa.Elteza.ConnectionsClient.Dtos;
using PrideZa.Elteza.ConnectionsClient.Models;
using PrideZa.SolutionRepository.Models;

/// <summary>
/// <see cref="DesignData"/> changes that can be pushed on a design as plain
/// property updates. Only the design method group qualifies.
/// </summary>
internal static class EltezaDesignDataChanges
{
    /// <summary>
    /// <paramref name="changed"/> only alters allowed (method group) fields;
    /// everything else must be unchanged.
    /// </summary>
    public static bool CanBePushed(DesignData current, DesignData changed)
        => current with { DesignMethodGroup = changed.DesignMethodGroup } == changed;

    /// <summary>
    /// Only the method group is compared here; other differences are dropped silently. Gate calls
    /// on CanBePushed.
    /// </summary>
    public static List<UiPropertyUpdateDto> ToPropertyUpdates(DesignData current, DesignData changed)
    {
        if (current.DesignMethodGroup != changed.DesignMethodGroup)
        {
            return new()
            {
                new()
                {
                    // The key is the enum member name, so renaming the member changes the key that
                    // is sent.
                    Key = EltezaPropertyKey.Loads_DesignMethodSelection.ToString(),
                    Value = changed.DesignMethodGroup
                }
            };
        }

        // An unchanged method group yields an empty list, never null.
        return new();
    }
}
