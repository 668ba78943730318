namespace TalvoNor.Utils;

/// <summary>The factors that turn values in the Midas model's units into metres and newtons.</summary>
public interface IUnitConverter
{
    /// <summary>Metres per length unit of the model, 0.001 for millimetres.</summary>
    double LengthUnit { get; }

    /// <summary>Newtons per force unit of the model, 1000 for kilonewtons.</summary>
    double ForceUnit { get; }
}
