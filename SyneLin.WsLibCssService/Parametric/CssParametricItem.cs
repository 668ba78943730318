using System;
using System.Collections.Generic;
using System.Linq;
using CI.ApplicationSettings.PreDesign;
using SyneLin.WsLib;

namespace SyneLin.WsLibCssService
{
	/// <summary>
	/// One dimension record of a parametric cross-section: its slot (<see cref="Id"/>), name, default value
	/// (metres, or for a chosen option the option's index) and, for a dimension chosen from a list, the options.
	/// </summary>
	public class CssParamDefine
	{
		public int Id { get; set; }

		public string Name { get; set; }

		public double DefaultValue { get; set; }

		/// <summary>The options of a dimension chosen from a list, or null for a length.</summary>
		public List<EnumRec<string>> EnumDef { get; set; }
	}

	/// <summary>The dimension records of a parametric cross-section, in slot order.</summary>
	public class CssItemDefinition
	{
		public List<CssParamDefine> Define { get; set; } = new List<CssParamDefine>();
	}

	/// <summary>
	/// A parametric cross-section shape of the library. A shape declares its dimension slots as a nested enum
	/// named <c>Param</c> and hands the defaults, in slot order, to this base; a slot chosen from a list also
	/// names its options.
	/// </summary>
	public abstract class CssParametricItem
	{
		private readonly Type slotEnum;
		private readonly double[] defaults;

		protected CssParametricItem(string id, string shapeName, Type slotEnum, params double[] defaults)
		{
			Id = new Guid(id);
			ShapeName = shapeName;
			this.slotEnum = slotEnum;
			this.defaults = defaults;
			if (Enum.GetValues(slotEnum).Length != defaults.Length)
			{
				throw new ArgumentException($"Shape {shapeName} declares {Enum.GetValues(slotEnum).Length} slots but {defaults.Length} defaults.");
			}
		}

		/// <summary>The library id of the shape.</summary>
		public Guid Id { get; }

		/// <summary>The name of the shape in the library (Iw, RolledIPar, CFC ...).</summary>
		public string ShapeName { get; }

		/// <summary>The options of a slot chosen from a list, or null for a length.</summary>
		protected virtual IReadOnlyList<string> OptionsOf(int slot) => null;

		/// <summary>False for a slot that is no length (an angle, a count), whose default is never rounded.</summary>
		protected virtual bool IsLength(int slot) => true;

		/// <summary>
		/// The shape's dimension records with the library defaults rounded as <paramref name="rounding"/> asks.
		/// Options keep their index as default.
		/// </summary>
		public CssItemDefinition Define(PreferredRounding rounding)
		{
			var definition = new CssItemDefinition();
			int index = 0;
			foreach (object value in Enum.GetValues(slotEnum))
			{
				int slot = (int)value;
				IReadOnlyList<string> options = OptionsOf(slot);
				double defaultValue = defaults[index++];
				definition.Define.Add(new CssParamDefine
				{
					Id = slot,
					Name = value.ToString(),
					DefaultValue = options == null && IsLength(slot) ? Round(defaultValue, rounding) : defaultValue,
					EnumDef = options?.Select(option => new EnumRec<string>(option, option)).ToList()
				});
			}

			return definition;
		}

		private static double Round(double metres, PreferredRounding rounding)
		{
			double step = rounding switch
			{
				PreferredRounding.Millimetre => 0.001,
				PreferredRounding.FiveMillimetres => 0.005,
				PreferredRounding.TenMillimetres => 0.010,
				_ => 0
			};
			// A default is never rounded down to nothing: the smallest result is one step.
			return step == 0 ? metres : Math.Max(step, Math.Round(metres / step) * step);
		}
	}
}
