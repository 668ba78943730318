/*
 * Answers weld-related settings questions: whether a design code has a weld size type, which weld
 * size indication method the settings hold for a code, and the step used for weld sizes. The
 * per-code lookup maps the code to its steel settings root and reads through an accessor over the
 * in-memory, Windows user and factory providers. The step is read from GeneralSettings instead, so
 * it does not depend on the code.
 */
using System;
using CI.ApplicationSettings.PreDesign;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionBasicTypes.SharedSettings.Extensions;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;

namespace PrideZa.ConnectionBasicTypes.SharedSettings.Helpers
{
	public static class WeldSettingsHelper
	{
		public static bool HasWeldSizeType(CodeType codeType)
		{
			// Only SIA263 and BS5950 return false. Every other code returns true, including codes
			// that GetWeldSizeType does not map and rejects with ArgumentOutOfRangeException.
			if (codeType == CodeType.SIA263 || codeType == CodeType.BS5950)
			{
				return false;
			}
			return true;
		}

		public static WeldSizeType GetWeldSizeType(ISharedSettingsProvider settingsProvider, CodeType codeType)
		{
			// Each code maps to its steel root, with both Eurocode codes using SteelEN, and the
			// value is read from Design.General.General.WeldSizeIndicationMethod; for example,
			// Aisc360 reads it from SteelUS. Any other code, such as SIA263, throws
			// ArgumentOutOfRangeException naming codeType.
			return codeType switch
			{
				CodeType.EurocodeNationalAnnex => settingsProvider.GetSettingsAccessor<Models.SteelEN, InMemoryProvider, WindowsUserProvider, SteelENFactoryProvider>().Fetch((Models.SteelEN root) => root.Design.General.General.WeldSizeIndicationMethod), 
				CodeType.Eurocode_1993 => settingsProvider.GetSettingsAccessor<Models.SteelEN, InMemoryProvider, WindowsUserProvider, SteelENFactoryProvider>().Fetch((Models.SteelEN root) => root.Design.General.General.WeldSizeIndicationMethod), 
				CodeType.HKG => settingsProvider.GetSettingsAccessor<Models.SteelHKG, InMemoryProvider, WindowsUserProvider, SteelHKGFactoryProvider>().Fetch((Models.SteelHKG root) => root.Design.General.General.WeldSizeIndicationMethod), 
				CodeType.IND => settingsProvider.GetSettingsAccessor<Models.SteelIND, InMemoryProvider, WindowsUserProvider, SteelINDFactoryProvider>().Fetch((Models.SteelIND root) => root.Design.General.General.WeldSizeIndicationMethod), 
				CodeType.GB50017 => settingsProvider.GetSettingsAccessor<Models.SteelCHN, InMemoryProvider, WindowsUserProvider, SteelCHNFactoryProvider>().Fetch((Models.SteelCHN root) => root.Design.General.General.WeldSizeIndicationMethod), 
				CodeType.CSA_S16 => settingsProvider.GetSettingsAccessor<Models.SteelCAN, InMemoryProvider, WindowsUserProvider, SteelCANFactoryProvider>().Fetch((Models.SteelCAN root) => root.Design.General.General.WeldSizeIndicationMethod), 
				CodeType.Aisc360 => settingsProvider.GetSettingsAccessor<Models.SteelUS, InMemoryProvider, WindowsUserProvider, SteelUSFactoryProvider>().Fetch((Models.SteelUS root) => root.Design.General.General.WeldSizeIndicationMethod), 
				CodeType.SP16_13330_2010 => settingsProvider.GetSettingsAccessor<Models.SteelRU, InMemoryProvider, WindowsUserProvider, SteelRUFactoryProvider>().Fetch((Models.SteelRU root) => root.Design.General.General.WeldSizeIndicationMethod), 
				CodeType.AS4100 => settingsProvider.GetSettingsAccessor<Models.SteelAUS, InMemoryProvider, WindowsUserProvider, SteelAUSFactoryProvider>().Fetch((Models.SteelAUS root) => root.Design.General.General.WeldSizeIndicationMethod), 
				_ => throw new ArgumentOutOfRangeException("codeType", $"Unexpected code type: {codeType}"), 
			};
		}

		public static double GetWeldSizeStep(ISharedSettingsProvider settingsProvider)
		{
			// Takes no code type: the step is the WeldSize controller increment from
			// GeneralSettings, read through the Windows user and factory providers, so it is the
			// same for every design code.
			return settingsProvider.GetSettingsAccessor<GeneralSettings, WindowsUserProvider, GeneralSettingsFactoryProvider>().Fetch((root) => root.ApplicationUnits.ControllerIncrements.WeldSize);
		}
	}
}
