/*
 * Supplies weld settings to every property in the grid. On initialisation, and again whenever the
 * weld_settings_changed signal arrives, it builds an output that sets the weld size step and a
 * weld size type reader on all properties. Settings and design code are fetched through delegates
 * at each use, so values follow the current providers. RefreshSettings raises this signal to force
 * a rebuild.
 */
using System;
using SyneLin.WsLibCssService;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.SharedSettings.Providers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Helpers;
using CI.ApplicationSettings.PreDesign;

namespace PrideZa.PropertyGrid.UnitTools
{
	public sealed class WeldSettingsMutator : IInitializePropertyMutator, ISignalPropertyMutator
	{
		public const string Signal = @"weld_settings_changed";

		private readonly Func<ISharedSettingsProvider> _settings;

		private readonly Func<CodeType> _designCode;

		public WeldSettingsMutator(Func<ISharedSettingsProvider> settings, Func<CodeType> designCode)
		{
			_settings = settings;
			_designCode = designCode;
		}

		#region IPropertyMutator

		public bool IsEnabled(IPropertyServiceContext context) => true;

		#endregion

		#region IInitializePropertyMutator

		public IPropertyMutatorOutput OnInitialize(IPropertyServiceContext context) => CreateOutput();

		#endregion

		#region ISignalPropertyMutator

		public IPropertyMutatorOutput OnSignal(IPropertyServiceContext context, string signal)
		{
			// Any other signal returns null, which leaves the properties unchanged.
			if (signal != Signal)
			{
				return null;
			}

			return CreateOutput();
		}

		#endregion

		private PropertyMutatorOutput CreateOutput()
		{
			var result = new PropertyMutatorOutput();

			result.ModifyAll(
				WeldSettingsParameters.WeldSizeStep, 
				WeldSettingsHelper.GetWeldSizeStep(_settings()));
			// The weld size type is passed as a delegate, so it is worked out each time it is
			// read, while the step above is read once when the output is built.
			result.ModifyAll(
				WeldSettingsParameters.WeldSizeType, 
				new Func<WeldSizeType>(ReadWeldSizeType));

			return result;
		}

		private WeldSizeType ReadWeldSizeType()
		{
			var codeType = _designCode();

			// The stored setting is converted through its integer value into WeldSizeType. If
			// HasWeldSizeType rejects the code, the settings lookup is skipped and the value
			// starts from DefaultAccToDesignCode. Either way, the value then goes through
			// GetValidWeldSizeTypeOrDefaultAccToDesignCode for the same code.
			return ((WeldSizeType)(WeldSettingsHelper.HasWeldSizeType(codeType)
									   ? (int)WeldSettingsHelper.GetWeldSizeType(_settings(), codeType)
									   : (int)WeldSizeType.DefaultAccToDesignCode)).
				GetValidWeldSizeTypeOrDefaultAccToDesignCode(codeType);
		}
	}
}
