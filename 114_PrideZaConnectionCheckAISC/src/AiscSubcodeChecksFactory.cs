/*
 * Returns the LRFD or ASD implementation of a requested checks interface for a steel code edition.
 * The calculators in this namespace call GetChecks once in their constructors. They then delegate
 * subcode-specific coefficients, resistance factors and design resistances to the returned object.
 * Any edition or interface this method does not handle ends in an InvalidOperationException.
 */
namespace PrideZa.ConnectionCheckAISC
{
    using System;
    using CI.StructModel.CodeEditions;
    using static CI.StructModel.CodeEditions.AmericanSteelEditionExtensions;
    using PrideZa.ConnectionCheckAISC;
    using PrideZa.ConnectionCheckAISC.Calculators_Refactored.Bolt;
    using PrideZa.ConnectionCheckAISC.Calculators_Refactored.SlipResistantBolt;
    using PrideZa.ConnectionCheckAISC.Calculators_Refactored;
    using PrideZa.ConnectionCheckAISC;

    /// <summary>
    /// Factory for creating calculators based onselected subcode
    /// </summary>
    public static class AiscSubcodeChecksFactory
    {
        /// <summary>
        /// T is matched by exact type identity against five interfaces, so a base or derived
        /// interface of a listed one does not match and falls through to the exception. The cast
        /// through object lets a concrete class be returned as the unconstrained generic T.
        /// </summary>
        public static T GetChecks<T>(SteelCodeEdition subcode)
        {
            // The LRFD test comes first, so it decides the branch if an edition satisfies both
            // tests.
            if (subcode.IsLRFD())
            {
                if (typeof(T) == typeof(IBoltSubcodeChecksAISC))
                {
                    return (T)(object)new BoltChecksLRFD();
                }
                else if (typeof(T) == typeof(ISlipResistantBoltSubcodeChecksAISC))
                {
                    return (T)(object)new SlipResistantBoltChecksLRFD();
                }
                else if (typeof(T) == typeof(IWeldSubcodeChecksAISC))
                {
                    return (T)(object)new WeldChecksLRFD();
                }
                else if (typeof(T) == typeof(ICrtBlockSubcodeChecksAISC))
                {
                    return (T)(object)new CrtBlockChecksLRFD();
                }
                else if (typeof(T) == typeof(IBasePlateShearSubcodeChecksAISC))
                {
                    return (T)(object)new BasePlateShearChecksLRFD();
                }
            }
            else if (subcode.IsASD())
            {
                if (typeof(T) == typeof(IBoltSubcodeChecksAISC))
                {
                    return (T)(object)new BoltChecksASD();
                }
                else if (typeof(T) == typeof(ISlipResistantBoltSubcodeChecksAISC))
                {
                    return (T)(object)new SlipResistantBoltChecksASD();
                }
                else if (typeof(T) == typeof(IWeldSubcodeChecksAISC))
                {
                    return (T)(object)new WeldChecksASD();
                }
                else if (typeof(T) == typeof(ICrtBlockSubcodeChecksAISC))
                {
                    return (T)(object)new CrtBlockChecksASD();
                }
                else if (typeof(T) == typeof(IBasePlateShearSubcodeChecksAISC))
                {
                    return (T)(object)new BasePlateShearChecksASD();
                }
            }
            // Reached when the edition is neither LRFD nor ASD, or when T is none of the five
            // interfaces for that branch. The message names both.
            throw new InvalidOperationException($"Cannot get checks for type '{typeof(T).Name}' with subcode '{subcode}'.");
        }
    }
}
