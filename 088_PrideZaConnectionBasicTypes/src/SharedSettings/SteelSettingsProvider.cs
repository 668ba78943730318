using System;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models.FactorySettings;
using PrideZa.SharedSettings;
using PrideZa.SharedSettings.Models;
using PrideZa.SharedSettings.Providers;
using SyneLin.WsLibCssService;

namespace PrideZa.ConnectionBasicTypes.SharedSettings
{
	/// <summary>
	/// The steel settings of a project in a design code, read through the accessors that
	/// AddSteelProjectSettings (or RegisterSteelProjectSettings) registers: the project's values in
	/// memory, then the user's, then the factory defaults of the code's root.
	/// </summary>
	public class SteelSettingsProvider : ISteelSettingsProvider
	{
		private readonly ISharedSettingsProvider settingsProvider;

		public SteelSettingsProvider(ISharedSettingsProvider settingsProvider, CodeType codeType)
		{
			this.settingsProvider = settingsProvider ?? throw new ArgumentNullException(nameof(settingsProvider));
			CodeType = codeType;
		}

		/// <summary>The project's design code, whose root <see cref="Get{T}"/> gives for <see cref="Steel"/>.</summary>
		public CodeType CodeType { get; }

		public T Get<T>()
			where T : Steel
		{
			Type rootType = typeof(T) == typeof(Steel) ? GetRootType(CodeType) : typeof(T);
			return (T)Fetch(rootType);
		}

		/// <summary>The settings root of a design code; both Eurocode variants share SteelEN.</summary>
		public static Type GetRootType(CodeType codeType)
		{
			return codeType switch
			{
				CodeType.None => typeof(SteelEN),
				CodeType.EN => typeof(SteelEN),
				CodeType.EurocodeNationalAnnex => typeof(SteelEN),
				CodeType.AISC => typeof(SteelUS),
				CodeType.CAN => typeof(SteelCAN),
				CodeType.AUS => typeof(SteelAUS),
				CodeType.IND => typeof(SteelIND),
				CodeType.CHINA => typeof(SteelCHN),
				CodeType.HKG => typeof(SteelHKG),
				CodeType.RUS => typeof(SteelRU),
				_ => throw new NotSupportedException($"No steel settings for the design code {codeType}."),
			};
		}

		private Steel Fetch(Type rootType)
		{
			if (rootType == typeof(SteelEN)) return Fetch<SteelEN, SteelENFactoryProvider>();
			if (rootType == typeof(SteelUS)) return Fetch<SteelUS, SteelUSFactoryProvider>();
			if (rootType == typeof(SteelCAN)) return Fetch<SteelCAN, SteelCANFactoryProvider>();
			if (rootType == typeof(SteelAUS)) return Fetch<SteelAUS, SteelAUSFactoryProvider>();
			if (rootType == typeof(SteelIND)) return Fetch<SteelIND, SteelINDFactoryProvider>();
			if (rootType == typeof(SteelCHN)) return Fetch<SteelCHN, SteelCHNFactoryProvider>();
			if (rootType == typeof(SteelHKG)) return Fetch<SteelHKG, SteelHKGFactoryProvider>();
			if (rootType == typeof(SteelRU)) return Fetch<SteelRU, SteelRUFactoryProvider>();
			if (rootType == typeof(SteelCommon)) return Fetch<SteelCommon, SteelFactoryProvider>();
			throw new NotSupportedException($"{rootType.Name} is no steel settings root.");
		}

		private TRoot Fetch<TRoot, TFactoryProvider>()
			where TRoot : Steel, new()
			where TFactoryProvider : FactoryProvider<TRoot>
		{
			ISettings<TRoot> settings = settingsProvider.GetSettingsAccessor<TRoot, InMemoryProvider, WindowsUserProvider, TFactoryProvider>();
			return settings.Fetch(root => root);
		}
	}
}
