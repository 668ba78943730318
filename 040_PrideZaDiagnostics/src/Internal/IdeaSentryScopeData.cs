using System.Collections.Generic;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>Tags of a Sentry scope. Setting a tag to null removes it.</summary>
	internal class IdeaSentryScopeData
	{
		public Dictionary<string, string> Tags { get; } = new Dictionary<string, string>();

		public void SetTag(string key, string value)
		{
			if (value == null)
			{
				Tags.Remove(key);
			}
			else
			{
				Tags[key] = value;
			}
		}
	}
}
