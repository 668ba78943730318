namespace PrideZa.Connections.Wpf.Services;

using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Threading;

/// <summary>
/// A render dispatcher on its own background STA thread, started at construction and shut down at
/// Dispose. The report render context factory takes one per context (<c>() => new StaRenderDispatcher()</c>).
/// </summary>
public sealed class StaRenderDispatcher : IRenderDispatcher
{
	private readonly TaskCompletionSource<Dispatcher> started = new(TaskCreationOptions.RunContinuationsAsynchronously);
	private readonly Thread thread;
	private int disposed;

	public StaRenderDispatcher(string threadName = "ReportRenderDispatcher")
	{
		this.thread = new Thread(this.Run) { IsBackground = true, Name = threadName };
		this.thread.SetApartmentState(ApartmentState.STA);
		this.thread.Start();
	}

	public Task<Dispatcher> GetDispatcherAsync(CancellationToken cancellationToken)
		=> this.started.Task.WaitAsync(cancellationToken);

	public void Dispose()
	{
		if (Interlocked.Exchange(ref this.disposed, 1) != 0)
		{
			return;
		}

		// The thread sets the dispatcher as its first step, so this wait is short.
		var dispatcher = this.started.Task.GetAwaiter().GetResult();
		dispatcher.InvokeShutdown();
		if (Thread.CurrentThread != this.thread)
		{
			this.thread.Join();
		}
	}

	private void Run()
	{
		try
		{
			this.started.TrySetResult(Dispatcher.CurrentDispatcher);
			Dispatcher.Run();
		}
		catch (Exception exception)
		{
			this.started.TrySetException(exception);
		}
	}
}
