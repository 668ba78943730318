namespace PrideZa.Connections.Wpf.Services;

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

/// <summary>
/// Owns a thread with a WPF dispatcher that report pictures are rendered on. Disposing it shuts the
/// dispatcher down.
/// </summary>
public interface IRenderDispatcher : IDisposable
{
	/// <summary>
	/// Waits until the render thread's dispatcher runs and returns it.
	/// </summary>
	Task<Dispatcher> GetDispatcherAsync(CancellationToken cancellationToken);
}
