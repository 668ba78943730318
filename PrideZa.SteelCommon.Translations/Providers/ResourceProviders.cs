using System.Globalization;
using System.Resources;

namespace PrideZa.SteelCommon.Translations.Providers
{
	/// <summary>Texts of one resource set in one culture, looked up by key.</summary>
	public interface IResourceProvider
	{
		/// <summary>The text of the key in the provider's culture; the key itself where the set holds no text for it.</summary>
		string GetString(string key);

		/// <summary>The text of the key in lower case, for use inside a sentence ("where").</summary>
		string GetStringLower(string key);
	}

	/// <summary>The explanations of the symbols and formulas of the check reports.</summary>
	public interface IExplanationsResourceProvider : IResourceProvider
	{
	}

	/// <summary>The captions and messages of the connection checks.</summary>
	public interface IConnectionChecksResourceProvider : IResourceProvider
	{
	}

	/// <summary>The names of the check results and their details.</summary>
	public interface ICheckResultDetailsResourceProvider : IResourceProvider
	{
	}

	/// <summary>The labels of the steel settings.</summary>
	public interface ISharedSettingsResourceProvider : IResourceProvider
	{
	}

	/// <summary>Reads one resource set through its <see cref="ResourceManager"/> in a fixed culture.</summary>
	public abstract class ResourceProvider : IResourceProvider
	{
		private readonly ResourceManager resourceManager;
		private readonly CultureInfo cultureInfo;

		protected ResourceProvider(ResourceManager resourceManager, CultureInfo cultureInfo)
		{
			this.resourceManager = resourceManager;
			this.cultureInfo = cultureInfo ?? CultureInfo.CurrentUICulture;
		}

		public string GetString(string key)
		{
			if (string.IsNullOrEmpty(key))
			{
				return string.Empty;
			}

			return resourceManager.GetString(key, cultureInfo) ?? key;
		}

		public string GetStringLower(string key) => GetString(key).ToLower(cultureInfo);
	}

	public class ExplanationsResourceProvider : ResourceProvider, IExplanationsResourceProvider
	{
		public ExplanationsResourceProvider(CultureInfo cultureInfo) : base(Explanations.Explanations.ResourceManager, cultureInfo)
		{
		}
	}

	public class ConnectionChecksResourceProvider : ResourceProvider, IConnectionChecksResourceProvider
	{
		public ConnectionChecksResourceProvider(CultureInfo cultureInfo) : base(ConnectionChecks.Resources.ResourceManager, cultureInfo)
		{
		}
	}

	public class CheckResultDetailsResourceProvider : ResourceProvider, ICheckResultDetailsResourceProvider
	{
		public CheckResultDetailsResourceProvider(CultureInfo cultureInfo) : base(CheckResultDetails.Resources.ResourceManager, cultureInfo)
		{
		}
	}

	public class SharedSettingsResourceProvider : ResourceProvider, ISharedSettingsResourceProvider
	{
		public SharedSettingsResourceProvider(CultureInfo cultureInfo) : base(SharedSettings.Resources.ResourceManager, cultureInfo)
		{
		}
	}
}
