using System;

namespace PrideZa.DataModel.Converters.StructuralModel.Analytical
{
    /// <summary>
    /// Converter for <see cref="CI.StructModel.Loading.VariableType"/>.
    /// </summary>
    public class VariableTypeConverter
    {
        /// <summary>
        /// Converts the variable type.
        /// </summary>
        /// <param name="source">The source variable type.</param>
        /// <returns>The converted variable type.</returns>
        /// <exception cref="System.NotImplementedException">Thrown when the input variable type is not supported.</exception>
        public Source.Analytical.VariableType Convert(CI.StructModel.Loading.VariableType source)
        {
            // Values map one-to-one by name. A new source value falls through to default and
            // throws, so it needs its own case here.
            switch (source)
            {
                case CI.StructModel.Loading.VariableType.Free:
                    return Source.Analytical.VariableType.Free;
                case CI.StructModel.Loading.VariableType.Point:
                    return Source.Analytical.VariableType.Point;
                case CI.StructModel.Loading.VariableType.Trapez:
                    return Source.Analytical.VariableType.Trapez;
                case CI.StructModel.Loading.VariableType.StepVar:
                    return Source.Analytical.VariableType.StepVar;
                case CI.StructModel.Loading.VariableType.Grid:
                    return Source.Analytical.VariableType.Grid;
                default:
                    // Any value without a case, including undefined numeric casts of the enum,
                    // ends here.
                    throw new NotImplementedException("Unsupported value of 'VariableType' detected.");
            }
        }
    }
}
