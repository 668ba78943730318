/*
 * Reads fastener definitions from the MPRL fastener library and turns them into connection
 * fasteners. MprlFastenerLookup.FindElement queries the manager by name, fastener type and
 * country, and throws when nothing matches. The static MprlFastenerHelper builders then copy the
 * element's dimensions into a BoltAssembly or Pin, and return null when the element does not have
 * the expected interface. Resolve chains three steps: the lookup, the bolt build, and a second
 * manager lookup of the bolt's grade by table and row id. That grade is mapped through the
 * gradeRecord delegate, given an Id derived from its name and imported through the converter
 * context.
 */
using System;
using CI;
using SyneLin.MPRL;
using SyneLin.MprlModel;
using SyneLin.MprlModel.Fasteners;
using PrideZa.DataModel.Connection.Fasteners;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel.Source.Materials;

namespace PrideZa.DataModel.Converters.Geometric.Fastener;

/// <summary>
/// Stateless builders that return null instead of throwing on a wrong element type, so each caller
/// decides which error to raise.
/// </summary>
public static class MprlFastenerHelper
{
    /// <summary>
    /// Fills the physical bolt from the fastener element's gross area and head dimensions.
    /// </summary>
    public static BoltAssembly BuildBoltAssembly(string name, object element)
    {
        // IBoltAssembly2 supplies every dimension read below; any other element yields null.
        if (element is not IBoltAssembly2 bolt)
        {
            return null;
        }

        // A second, optional view of the same element: the washer flags come only from
        // IBoltAssembly and default to false when the element does not implement it.
        IBoltAssembly boltAssembly = element as IBoltAssembly;
        // A zero or negative catalogue area falls back to the circle of the nominal diameter, e.g.
        // diameter 20 gives π·10² ≈ 314.16. The tensile stress area below in turn falls back to
        // this gross area.
        double gross_cross_section_area = (bolt.GrossCssArea > 0.0) ? bolt.GrossCssArea : Math.PI * Math.Pow(bolt.Diameter * 0.5, 2.0);
        return new BoltAssembly()
        {
            Name = name,
            Diameter = bolt.Diameter,
            Borehole = bolt.BoreHole,
            HeadDiameter = bolt.HeadDiameter,
            DiagonalHeadDiameter = bolt.DiagonalHeadDiameter,
            HeadHeight = bolt.HeadHeight,
            GrossArea = gross_cross_section_area,
            TensileStressArea = (bolt.TensileStressArea > 0.0) ? bolt.TensileStressArea : gross_cross_section_area,
            NutThickness = bolt.NutThickness,
            WasherThickness = bolt.WasherThickness,
            WasherAtHead = (boltAssembly != null) ? boltAssembly.WasherAtHeat : false,
            WasherAtNut = (boltAssembly != null) ? boltAssembly.WasherAtNut : false,
        };
    }

    /// <summary>
    /// Copies the pin geometry one to one; no material is set here, so callers must add it.
    /// </summary>
    public static Pin BuildPin(string name, object element)
    {
        if (element is not IPin iPin)
        {
            return null;
        }

        return new Pin()
        {
            Name = name,
            Diameter = iPin.Diameter,
            HoleDiameter = iPin.HoleDiameter,
            HasPinCap = iPin.HasPinCap,
            PinCapDiameter = iPin.PinCapDiameter,
            PinCapThickness = iPin.PinCapThickness,
            PinOverlap = iPin.PinOverlap,
        };
    }
}

/// <summary>
/// Turns a fastener name into the physical bolt it names and its grade, read from the fastener library.
/// </summary>
internal sealed class MprlFastenerLookup(
    CountryCode countryCode, Func<string, MaterialBase> gradeRecord, IMprlManager mprlManager)
{
    /// <summary>
    /// Shared by bolt and pin resolution: the fastener type narrows the search within the country's
    /// fastener database. A miss throws rather than returning null, so the builders never receive
    /// null from this path.
    /// </summary>
    public static IMprlElement FindElement(IMprlManager mprlManager, CountryCode countryCode,
        string name, FastenerType fastenerType)
    {
        IMprlElement element = mprlManager.GetMprlElement(name, Guid.Empty, new MprlFilter()
        {
            ContainerType = TableContainerType.FastenersDatabase,
            FastenerTypeFilter = fastenerType,
            CountryCodeFilter = countryCode,
        });
        if (element == null)
        {
            throw new InvalidOperationException($"Fastener '{name}' was not found in the {countryCode} library.");
        }

        return element;
    }

    /// <summary>
    /// The imported bolt assembly and its grade for a fastener name.
    /// </summary>
    public (BoltAssembly Bolt, MaterialBoltGrade Grade) Resolve(
        IConverterContext<Entity, Entity> ctx, string name) =>
        this.ResolveFromElement(ctx, name, FindElement(mprlManager, countryCode, name, FastenerType.Bolt));

    /// <summary>
    /// The bolt and its grade for an MPRL element already in hand.
    /// </summary>
    public (BoltAssembly Bolt, MaterialBoltGrade Grade) ResolveFromElement(
        IConverterContext<Entity, Entity> ctx, string name, IMprlElement element) =>
        (MprlFastenerHelper.BuildBoltAssembly(name, element) ??
         throw new InvalidOperationException(
             $"MPRL element '{name}' could not be read as a bolt assembly but as '{element.GetType().Name}'."),
            this.ResolveBoltGrade(ctx, name, element));

    private MaterialBoltGrade ResolveBoltGrade(IConverterContext<Entity, Entity> ctx, string name,
        IMprlElement element)
    {
        // The grade reference is read through IBoltAssembly; because the bolt in the tuple is
        // built first, an element can pass the bolt build and still throw here.
        if (element is not IBoltAssembly iBolt)
        {
            throw new InvalidOperationException($"Fastener '{name}' carries no bolt grade reference.");
        }

        // The grade is found by the table and row ids the bolt carries, and a miss throws naming
        // the country.
        IMprlElement gradeElement = mprlManager.GetMprlElement(iBolt.BoltGradeTableID, iBolt.BoltGradeID)
                                    ?? throw new InvalidOperationException(
                                        $"The bolt grade of '{name}' was not found in the {countryCode} material library.");

        // The record from gradeRecord is copied with its Id replaced by a hash of country and
        // grade name, so the same grade always imports with the same Id.
        MaterialBase sourceGrade = gradeRecord(gradeElement.Name)
            with
            { Id = DeterministicId(countryCode, gradeElement.Name) };
        return ctx.Import<MaterialBoltGrade>(sourceGrade);
    }

    /// <summary>
    /// Stable across runs for the same country and grade name.
    /// </summary>
    private static Guid DeterministicId(CountryCode countryCode, string gradeName) =>
        new(System.Security.Cryptography.MD5.HashData(
            System.Text.Encoding.UTF8.GetBytes($"BoltGradeByName|{countryCode}|{gradeName}")));
}
