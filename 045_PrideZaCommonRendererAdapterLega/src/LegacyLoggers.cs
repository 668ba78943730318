using System;

namespace PrideZa.Common.Renderer.Adapter.Legacy
{
	/// <summary>What a legacy viewport reports: a scene update that failed, with the entities left out and the
	/// transactions dropped.</summary>
	public interface ILegacyViewportLogger
	{
		void SceneUpdateFailed(Exception failure, int leftOut, int dropped);
	}

	/// <summary>The logger of the legacy renderer backend, handed on to every viewport it creates.</summary>
	public interface ILegacyRendererLogger : ILegacyViewportLogger
	{
	}
}
