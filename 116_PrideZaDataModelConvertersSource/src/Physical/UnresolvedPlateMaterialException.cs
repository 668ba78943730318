/*
 * Reports a plate whose steel material cannot be resolved and keeps the plate id and the material
 * id. A null material id means the plate names no material, and it selects the message saying the
 * model has none to give.
 */
using System;

namespace PrideZa.DataModel.Converters.Source.Physical
{
    /// <summary>
    /// Thrown when a plate's steel material cannot be found in the model.
    /// </summary>
    public sealed class UnresolvedPlateMaterialException : InvalidOperationException
    {
        public UnresolvedPlateMaterialException(string plateId, int? materialId)
            : base(materialId == null
                ? "Plate '" + plateId + "' names no steel material, and the model has none to give it."
                : $"Plate '{plateId}' refers to steel material '{materialId}', which the model does not contain.")
        {
            PlateId = plateId;
            MaterialId = materialId;
        }

        public string PlateId { get; }

        public int? MaterialId { get; }
    }
}
