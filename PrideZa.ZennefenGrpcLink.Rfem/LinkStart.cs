using System.Windows;
using System.Windows.Threading;
using PrideZa.Diagnostics;
using PrideZa.WindowsTools;
using PrideZa.ZennefenLinkContracts;
using Zennefen.GrpcLinkView;

namespace PrideZa.ZennefenGrpcLink.Start;

/// <summary>
/// The start of a Zennefen link executable: the WPF key dialogs over the Windows credential store, and
/// <see cref="Program.RunAsync(ZennefenProduct, string[], IZennefenGrpcLinkDialogs)"/> run on this STA
/// thread's dispatcher, so the dialogs it shows again after an await open on the same thread.
/// </summary>
internal static class LinkStart
{
	public static int Run(ZennefenProduct product, string[] args)
	{
		using var diagnostics = IdeaDiagnostics.Init($"ZennefenGrpcLink.{product}.log", appName: $"ZennefenGrpcLink.{product}");
		var dialogs = new ZennefenGrpcLinkDialogs(product, new WindowsCredentialManager());
		SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext());
		Task run = Program.RunAsync(product, args, dialogs);
		var frame = new DispatcherFrame();
		run.ContinueWith(_ => frame.Continue = false, TaskScheduler.Default);
		Dispatcher.PushFrame(frame);
		try
		{
			run.GetAwaiter().GetResult();
			return 0;
		}
		catch (ApiConnectionFailedException e)
		{
			MessageBox.Show(e.Message, $"Zennefen {product} link");
			return 1;
		}
	}
}
