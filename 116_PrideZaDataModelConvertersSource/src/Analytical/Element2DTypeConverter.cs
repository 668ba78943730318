/*
 * Maps a 2D element type by name: Plate, Shell and Wall return their internal namesakes.
 */
using PrideZa.DataModel.Source.Analytical.Entities;
using System;
using RsModel = SyneLin.OpenModel.Model;

namespace PrideZa.DataModel.Converters.Source.Analytical;
public class Element2DTypeConverter
{
    public Element2DType Convert(RsModel.Element2DType source)
    {
        switch (source)
        {
            case RsModel.Element2DType.Plate:
                return Element2DType.Plate;

            case RsModel.Element2DType.Shell:
                return Element2DType.Shell;
            case RsModel.Element2DType.Wall:
                return Element2DType.Wall;
        }
        // Reached only when no case returned, so any other value throws NotImplementedException
        // rather than picking a type.
        throw new NotImplementedException($"Unsupported value of '{nameof(RsModel.Element2DType)}' detected.");
    }
}
