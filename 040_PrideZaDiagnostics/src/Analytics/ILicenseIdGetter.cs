namespace PrideZa.Analytics.Schema
{
	/// <summary>The licence id reported with analytics, null until one is known.</summary>
	public interface ILicenseIdGetter
	{
		string GetLicenseId();
	}
}
