using System;

namespace PrideZa.Diagnostics.Internal
{
	/// <summary>A pipeline build is recognised by the TF_BUILD variable that build agents set to True.</summary>
	internal class IdeaEnvironmentTypeProvider : IIdeaEnvironmentTypeProvider
	{
		public bool RunningPipelineBuild()
		{
			return string.Equals(Environment.GetEnvironmentVariable("TF_BUILD"), "true", StringComparison.OrdinalIgnoreCase);
		}
	}
}
