using SyneLin.OpenModel.Loading;
using StaticVariableType = PrideZa.DataModel.Source.Analytical.VariableType;

namespace PrideZa.DataModel.Converters.Source.Analytical
{
    /// <summary>
    /// Provides conversion from <see cref="SyneLin.OpenModel.Loading.VariableType"/> to <see cref="PrideZa.DataModel.Source.Analytical.VariableType"/>.
    /// </summary>
    public class VariableTypeConverter
    {
        /// <summary>
        /// Performs conversion of the type.
        /// </summary>
        /// <param name="source">Variable type from source model.</param>
        /// <returns>OpenCheck variable type.</returns>
        /// <exception cref="NotImplementedException">If the variable type is not supported.</exception>
        public StaticVariableType Convert(VariableType source)
        {
            // Each value maps to the same-named value. Any other value, including an undefined
            // number cast to the enum, throws instead of getting a default, so a new source value
            // needs a case here.
            return source switch
            {
                VariableType.Uniform => StaticVariableType.Uniform,
                VariableType.Trapezoidal => StaticVariableType.Trapezoidal,
                VariableType.Triangular => StaticVariableType.Triangular,
                VariableType.Rectangular => StaticVariableType.Rectangular,
                _ => throw new NotImplementedException($"Unsupported value of '{nameof(VariableType)}' detected.")
            };
        }
    }
}
