using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Converters;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings
{
	/// <summary>The metric factory defaults of the steel settings all codes share.</summary>
	public class SteelMetricFactoryProvider : UnitSystemFactoryProvider<SteelCommon>
	{
		public SteelMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelCommon GetData() => SteelSettingsDefaults.Common(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of the steel settings all codes share.</summary>
	public class SteelImperialFactoryProvider : UnitSystemFactoryProvider<SteelCommon>
	{
		public SteelImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelCommon GetData() => SteelSettingsDefaults.Common(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of the steel settings all codes share in the unit system of the user's general settings.</summary>
	public class SteelFactoryProvider : FactoryProvider<SteelCommon>
	{
		public SteelFactoryProvider(
			SteelMetricFactoryProvider metric,
			SteelImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}

	/// <summary>The metric factory defaults of EN.</summary>
	public class SteelENMetricFactoryProvider : UnitSystemFactoryProvider<SteelEN>
	{
		public SteelENMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelEN GetData() => SteelSettingsDefaults.EN(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of EN.</summary>
	public class SteelENImperialFactoryProvider : UnitSystemFactoryProvider<SteelEN>
	{
		public SteelENImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelEN GetData() => SteelSettingsDefaults.EN(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of EN in the unit system of the user's general settings.</summary>
	public class SteelENFactoryProvider : FactoryProvider<SteelEN>
	{
		public SteelENFactoryProvider(
			SteelENMetricFactoryProvider metric,
			SteelENImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}

	/// <summary>The metric factory defaults of US (AISC).</summary>
	public class SteelUSMetricFactoryProvider : UnitSystemFactoryProvider<SteelUS>
	{
		public SteelUSMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelUS GetData() => SteelSettingsDefaults.US(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of US (AISC).</summary>
	public class SteelUSImperialFactoryProvider : UnitSystemFactoryProvider<SteelUS>
	{
		public SteelUSImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelUS GetData() => SteelSettingsDefaults.US(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of US (AISC) in the unit system of the user's general settings.</summary>
	public class SteelUSFactoryProvider : FactoryProvider<SteelUS>
	{
		public SteelUSFactoryProvider(
			SteelUSMetricFactoryProvider metric,
			SteelUSImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}

	/// <summary>The metric factory defaults of Hong Kong.</summary>
	public class SteelHKGMetricFactoryProvider : UnitSystemFactoryProvider<SteelHKG>
	{
		public SteelHKGMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelHKG GetData() => SteelSettingsDefaults.HKG(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of Hong Kong.</summary>
	public class SteelHKGImperialFactoryProvider : UnitSystemFactoryProvider<SteelHKG>
	{
		public SteelHKGImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelHKG GetData() => SteelSettingsDefaults.HKG(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of Hong Kong in the unit system of the user's general settings.</summary>
	public class SteelHKGFactoryProvider : FactoryProvider<SteelHKG>
	{
		public SteelHKGFactoryProvider(
			SteelHKGMetricFactoryProvider metric,
			SteelHKGImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}

	/// <summary>The metric factory defaults of China.</summary>
	public class SteelCHNMetricFactoryProvider : UnitSystemFactoryProvider<SteelCHN>
	{
		public SteelCHNMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelCHN GetData() => SteelSettingsDefaults.CHN(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of China.</summary>
	public class SteelCHNImperialFactoryProvider : UnitSystemFactoryProvider<SteelCHN>
	{
		public SteelCHNImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelCHN GetData() => SteelSettingsDefaults.CHN(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of China in the unit system of the user's general settings.</summary>
	public class SteelCHNFactoryProvider : FactoryProvider<SteelCHN>
	{
		public SteelCHNFactoryProvider(
			SteelCHNMetricFactoryProvider metric,
			SteelCHNImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}

	/// <summary>The metric factory defaults of Russia (SP 16).</summary>
	public class SteelRUMetricFactoryProvider : UnitSystemFactoryProvider<SteelRU>
	{
		public SteelRUMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelRU GetData() => SteelSettingsDefaults.RU(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of Russia (SP 16).</summary>
	public class SteelRUImperialFactoryProvider : UnitSystemFactoryProvider<SteelRU>
	{
		public SteelRUImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelRU GetData() => SteelSettingsDefaults.RU(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of Russia (SP 16) in the unit system of the user's general settings.</summary>
	public class SteelRUFactoryProvider : FactoryProvider<SteelRU>
	{
		public SteelRUFactoryProvider(
			SteelRUMetricFactoryProvider metric,
			SteelRUImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}

	/// <summary>The metric factory defaults of Australia.</summary>
	public class SteelAUSMetricFactoryProvider : UnitSystemFactoryProvider<SteelAUS>
	{
		public SteelAUSMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelAUS GetData() => SteelSettingsDefaults.AUS(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of Australia.</summary>
	public class SteelAUSImperialFactoryProvider : UnitSystemFactoryProvider<SteelAUS>
	{
		public SteelAUSImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelAUS GetData() => SteelSettingsDefaults.AUS(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of Australia in the unit system of the user's general settings.</summary>
	public class SteelAUSFactoryProvider : FactoryProvider<SteelAUS>
	{
		public SteelAUSFactoryProvider(
			SteelAUSMetricFactoryProvider metric,
			SteelAUSImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}

	/// <summary>The metric factory defaults of Canada.</summary>
	public class SteelCANMetricFactoryProvider : UnitSystemFactoryProvider<SteelCAN>
	{
		public SteelCANMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelCAN GetData() => SteelSettingsDefaults.CAN(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of Canada.</summary>
	public class SteelCANImperialFactoryProvider : UnitSystemFactoryProvider<SteelCAN>
	{
		public SteelCANImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelCAN GetData() => SteelSettingsDefaults.CAN(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of Canada in the unit system of the user's general settings.</summary>
	public class SteelCANFactoryProvider : FactoryProvider<SteelCAN>
	{
		public SteelCANFactoryProvider(
			SteelCANMetricFactoryProvider metric,
			SteelCANImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}

	/// <summary>The metric factory defaults of India.</summary>
	public class SteelINDMetricFactoryProvider : UnitSystemFactoryProvider<SteelIND>
	{
		public SteelINDMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelIND GetData() => SteelSettingsDefaults.IND(UnitSystem.Metric);
	}

	/// <summary>The imperial factory defaults of India.</summary>
	public class SteelINDImperialFactoryProvider : UnitSystemFactoryProvider<SteelIND>
	{
		public SteelINDImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
			: base(keyBuilder, valuesToObjectTreeConverter)
		{
		}

		protected override SteelIND GetData() => SteelSettingsDefaults.IND(UnitSystem.Imperial);
	}

	/// <summary>The factory defaults of India in the unit system of the user's general settings.</summary>
	public class SteelINDFactoryProvider : FactoryProvider<SteelIND>
	{
		public SteelINDFactoryProvider(
			SteelINDMetricFactoryProvider metric,
			SteelINDImperialFactoryProvider imperial,
			[UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
			: base(metric, imperial, generalSettings)
		{
		}
	}
}
