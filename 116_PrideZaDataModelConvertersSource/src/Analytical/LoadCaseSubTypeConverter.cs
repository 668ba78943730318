/*
 * Maps a load case subtype from the interchange loading model to the internal enum by explicit
 * cases, each returning the internal member of the same name. Matching by case rather than by cast
 * lets the two enums number their members differently.
 */
using PrideZa.DataModel.Source.Analytical;
using System;
using RsLoading = SyneLin.OpenModel.Loading;

namespace PrideZa.DataModel.Converters.Source.Analytical;
public class LoadCaseSubTypeConverter
{
    public LoadCaseSubType Convert(RsLoading.LoadCaseSubType source)
    {
        // Eleven values are covered: None, Permanent, Temporary, Transient, Equivalent, ASIT, SEIS
        // and four temperature kinds; there is no default branch, so any other value falls out of
        // the switch.
        switch (source)
        {
            case RsLoading.LoadCaseSubType.ASIT:
                return DataModel.Source.Analytical.LoadCaseSubType.ASIT;
            case RsLoading.LoadCaseSubType.Equivalent:
                return DataModel.Source.Analytical.LoadCaseSubType.Equivalent;
            case RsLoading.LoadCaseSubType.None:
                return DataModel.Source.Analytical.LoadCaseSubType.None;
            case RsLoading.LoadCaseSubType.Permanent:
                return DataModel.Source.Analytical.LoadCaseSubType.Permanent;
            case RsLoading.LoadCaseSubType.SEIS:
                return DataModel.Source.Analytical.LoadCaseSubType.SEIS;
            case RsLoading.LoadCaseSubType.TemperatureAlpha:
                return DataModel.Source.Analytical.LoadCaseSubType.TemperatureAlpha;
            case RsLoading.LoadCaseSubType.TemperatureConstant:
                return DataModel.Source.Analytical.LoadCaseSubType.TemperatureConstant;
            case RsLoading.LoadCaseSubType.TemperatureGradientY:
                return DataModel.Source.Analytical.LoadCaseSubType.TemperatureGradientY;
            case RsLoading.LoadCaseSubType.TemperatureGradientZ:
                return DataModel.Source.Analytical.LoadCaseSubType.TemperatureGradientZ;
            case RsLoading.LoadCaseSubType.Temporary:
                return DataModel.Source.Analytical.LoadCaseSubType.Temporary;
            case RsLoading.LoadCaseSubType.Transient:
                return DataModel.Source.Analytical.LoadCaseSubType.Transient;
        }
        // Only values no case returned reach this line, and they throw NotImplementedException
        // naming LoadCaseSubType.
        throw new NotImplementedException($"Unsupported value of '{nameof(RsLoading.LoadCaseSubType)}' detected.");
    }
}
