namespace PrideZa.Diagnostics
{
	public interface IIdeaEnvironmentTypeProvider
	{
		/// <summary>True when the process runs inside a build pipeline.</summary>
		bool RunningPipelineBuild();
	}
}
