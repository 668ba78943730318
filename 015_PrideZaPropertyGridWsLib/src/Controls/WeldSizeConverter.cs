using CI.ApplicationSettings.PreDesign;
using SyneLin.Connections.Data;
using System;
using System.Globalization;
using System.Windows.Data;

namespace PrideZa.PropertyGrid.WsLib.Controls
{
	/// <summary>
	/// Weld size converter.
	/// </summary>
	internal sealed class WeldSizeConverter : IValueConverter
	{
		/// <summary>
		/// Gets or sets the weld size type.
		/// </summary>
		/// <value>
		/// The weld size type.
		/// </value>
		public WeldSizeType WeldSizeType { get; set; }

		/// <summary>
		/// Gets or sets the type of the weld type code.
		/// </summary>
		/// <value>
		/// The type of the weld type code.
		/// </value>
		public WeldTypeCode WeldTypeCode { get; set; }

		/// <summary>
		/// Gets the conversion koef.
		/// </summary>
		/// <value>
		/// The conversion koef.
		/// </value>
		public double ConversionKoef
		{
			// The factor is 0.5·√2 ≈ 0.7071 unless the size is already a throat thickness and the
			// weld is not PJP. In that case it is 1 and values pass through unchanged.
			get
			{
				//if it is not throat thickness or partial penetration is included then do convert
				if (!WeldSizeType.IsThroatThickness() || WeldTypeCode.IsPJP())
				{
					return (0.5 * Math.Sqrt(2));
				}
				else
				{
					return (1);
				}
			}
		}
		/// <summary>
		/// Converts a value.
		/// </summary>
		/// <param name="value">The value produced by the binding source.</param>
		/// <param name="targetType">The type of the binding target property.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// A converted value. If the method returns null, the valid null value is used.
		/// </returns>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// The bound value must be a boxed double, or the cast throws. Dividing by the factor
			// turns 3 into about 4.243.
			return (double)value / ConversionKoef;
		}

		/// <summary>
		/// Converts a value back.
		/// </summary>
		/// <param name="value">The value that is produced by the binding target.</param>
		/// <param name="targetType">The type to convert to.</param>
		/// <param name="parameter">The converter parameter to use.</param>
		/// <param name="culture">The culture to use in the converter.</param>
		/// <returns>
		/// A converted value. If the method returns null, the valid null value is used.
		/// </returns>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			// This is the inverse of Convert, so 4.243 × 0.7071 returns about 3.
			return (double)value * ConversionKoef;
		}
	}
}
