/*
 * Holds one EN headed stud grade material on an EntityDto labelled
 * "materials-material-headed-stud-grade-en", version 1. Its members are the same as in the AUS,
 * CAN and USA stud DTOs, and only TypeId differs.
 */
using PrideZa.DataModel.Common;
using System;

namespace PrideZa.DataModel.Serialization.Dto.Materials.HeadedStudGrade;

internal sealed class MaterialHeadedStudGradeENDto_v1 : EntityDto
{
    public override string TypeId => "materials-material-headed-stud-grade-en";
    public override int Version => 1;

    /// <summary>
    /// Fub, Fyb and Elongation default to 0 when unset.
    /// </summary>
    public double Fub { get; set; }

    public double Fyb { get; set; }

    public double Elongation { get; set; }

    public string Name { get; set; }

    public double E { get; set; }

    public double Poisson { get; set; }

    public double UnitMass { get; set; }

    public double SpecificHeatCapacity { get; set; }

    public double ThermalExpansion { get; set; }

    public double ThermalConductivity { get; set; }

    public bool IsDefaultMaterial { get; set; }

    public EntityOrigin Origin { get; set; }
}
