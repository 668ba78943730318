using PrideZa.DetailSharedSettings.UI.Codes;
using PrideZa.DetailSharedSettings.UI.Providers.Defaults;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Attributes;
using PrideZa.SharedSettings.Converters;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.DetailSharedSettings.UI.Providers
{
    // The factory defaults of each code root. The values are stored in SI units, and the codes'
    // defaults are ratios and SI lengths, so the metric and the imperial defaults are the same tree.

    /// <summary>The metric factory defaults of DetailCAN.</summary>
    public class DetailCANMetricFactoryProvider : UnitSystemFactoryProvider<DetailCAN>
    {
        public DetailCANMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailCAN GetData() => new DetailCANFactoryValues().GetData();
    }

    /// <summary>The imperial factory defaults of DetailCAN.</summary>
    public class DetailCANImperialFactoryProvider : UnitSystemFactoryProvider<DetailCAN>
    {
        public DetailCANImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailCAN GetData() => new DetailCANFactoryValues().GetData();
    }

    /// <summary>The factory defaults of DetailCAN in the unit system of the user's general settings.</summary>
    public class DetailCANFactoryProvider : FactoryProvider<DetailCAN>
    {
        public DetailCANFactoryProvider(
            DetailCANMetricFactoryProvider metric,
            DetailCANImperialFactoryProvider imperial,
            [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
            : base(metric, imperial, generalSettings)
        {
        }
    }

    /// <summary>The metric factory defaults of DetailAASHTO.</summary>
    public class DetailAASHTOMetricFactoryProvider : UnitSystemFactoryProvider<DetailAASHTO>
    {
        public DetailAASHTOMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailAASHTO GetData() => new DetailAASHTOFactoryValues().GetData();
    }

    /// <summary>The imperial factory defaults of DetailAASHTO.</summary>
    public class DetailAASHTOImperialFactoryProvider : UnitSystemFactoryProvider<DetailAASHTO>
    {
        public DetailAASHTOImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailAASHTO GetData() => new DetailAASHTOFactoryValues().GetData();
    }

    /// <summary>The factory defaults of DetailAASHTO in the unit system of the user's general settings.</summary>
    public class DetailAASHTOFactoryProvider : FactoryProvider<DetailAASHTO>
    {
        public DetailAASHTOFactoryProvider(
            DetailAASHTOMetricFactoryProvider metric,
            DetailAASHTOImperialFactoryProvider imperial,
            [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
            : base(metric, imperial, generalSettings)
        {
        }
    }

    /// <summary>The metric factory defaults of DetailACI.</summary>
    public class DetailACIMetricFactoryProvider : UnitSystemFactoryProvider<DetailACI>
    {
        public DetailACIMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailACI GetData() => new DetailACIFactoryValues().GetData();
    }

    /// <summary>The imperial factory defaults of DetailACI.</summary>
    public class DetailACIImperialFactoryProvider : UnitSystemFactoryProvider<DetailACI>
    {
        public DetailACIImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailACI GetData() => new DetailACIFactoryValues().GetData();
    }

    /// <summary>The factory defaults of DetailACI in the unit system of the user's general settings.</summary>
    public class DetailACIFactoryProvider : FactoryProvider<DetailACI>
    {
        public DetailACIFactoryProvider(
            DetailACIMetricFactoryProvider metric,
            DetailACIImperialFactoryProvider imperial,
            [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
            : base(metric, imperial, generalSettings)
        {
        }
    }

    /// <summary>The metric factory defaults of DetailAUS.</summary>
    public class DetailAUSMetricFactoryProvider : UnitSystemFactoryProvider<DetailAUS>
    {
        public DetailAUSMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailAUS GetData() => new DetailAUSFactoryValues().GetData();
    }

    /// <summary>The imperial factory defaults of DetailAUS.</summary>
    public class DetailAUSImperialFactoryProvider : UnitSystemFactoryProvider<DetailAUS>
    {
        public DetailAUSImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailAUS GetData() => new DetailAUSFactoryValues().GetData();
    }

    /// <summary>The factory defaults of DetailAUS in the unit system of the user's general settings.</summary>
    public class DetailAUSFactoryProvider : FactoryProvider<DetailAUS>
    {
        public DetailAUSFactoryProvider(
            DetailAUSMetricFactoryProvider metric,
            DetailAUSImperialFactoryProvider imperial,
            [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
            : base(metric, imperial, generalSettings)
        {
        }
    }

    /// <summary>The metric factory defaults of DetailEN.</summary>
    public class DetailENMetricFactoryProvider : UnitSystemFactoryProvider<DetailEN>
    {
        public DetailENMetricFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailEN GetData() => new DetailENFactoryValues().GetData();
    }

    /// <summary>The imperial factory defaults of DetailEN.</summary>
    public class DetailENImperialFactoryProvider : UnitSystemFactoryProvider<DetailEN>
    {
        public DetailENImperialFactoryProvider(IKeyBuilder keyBuilder, IValuesToObjectTreeConverter valuesToObjectTreeConverter)
            : base(keyBuilder, valuesToObjectTreeConverter)
        {
        }

        protected override DetailEN GetData() => new DetailENFactoryValues().GetData();
    }

    /// <summary>The factory defaults of DetailEN in the unit system of the user's general settings.</summary>
    public class DetailENFactoryProvider : FactoryProvider<DetailEN>
    {
        public DetailENFactoryProvider(
            DetailENMetricFactoryProvider metric,
            DetailENImperialFactoryProvider imperial,
            [UseProviders(typeof(WindowsUserProvider), typeof(GeneralSettingsMetricFactoryProvider))] ISettings<GeneralSettings> generalSettings)
            : base(metric, imperial, generalSettings)
        {
        }
    }
}
