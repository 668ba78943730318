/*
 * Backs a dialog that shares the current project through a viewer link. The link is produced on
 * demand by uploading the project bytes, and can then be copied, opened in a browser or emailed to
 * a list of validated addresses. linkRegenerate is the shared gate: it starts true, becomes true
 * again when the analytics exclusion changes, and is cleared only after a successful upload. Every
 * command therefore regenerates first when needed and stops if that fails. The copy command raises
 * a flag for five seconds, reset by a cancellable delay.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using CI.Common.Services;
using CommunityToolkit.Mvvm.Input;
using PrideZa.AppErrorHandler;
using PrideZa.AppErrorHandler.Exceptions;
using PrideZa.AppErrorHandler.Interfaces;
using PrideZa.Connections.PresentationLogic.Properties;
using PrideZa.Connections.PresentationLogic.Services;
using PrideZa.Diagnostics;
using PrideZa.Diagnostics.Core;
using PrideZa.Diagnostics.UserEvents;
using PrideZa.NotificationBase.Vm;
using PrideZa.SolutionRepository;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Dialogs;

public class ViewerLinkShareDialogViewModel : BindableBase, IViewerLinkShareDialogViewModel, IDisposable
{
	private readonly IClipboardService clipboardService;

	private readonly IBrowserLauncherService browserLauncherService;

	private readonly IConnectionToViewerService connectionToViewerService;

	private readonly INetworkStatusService networkStatusService;

	private readonly IIdeaLogger ideaLogger;

	private readonly IErrorHandler errorHandler;

	private readonly IMessageDialogService messageDialogService;

	/// <summary>
	/// Awaited on each regeneration. A completed task returns the same array, so later uploads
	/// reuse the first result.
	/// </summary>
	private readonly Task<byte[]> getProjectDataTask;

	private readonly CancellationToken token;

	private readonly string userId;

	private string newItemText = string.Empty;

	private string viewerLink;

	private LoadState loadState = LoadState.Loaded;

	private CancellationTokenSource copyCancellationTokenSource;

	private bool disposed;

	private bool copyButtonClicked;

	private bool emailValidationFailed;

	private ConnectionToViewerDto connectionToViewerDto = new ConnectionToViewerDto();

	/// <summary>
	/// True while ViewerLink does not match the current settings. It starts true so the first
	/// command uploads the project.
	/// </summary>
	private bool linkRegenerate = true;

	private bool isExcludedFromAnalytics;

	public bool IsExcludedFromAnalytics
	{
		get
		{
			return isExcludedFromAnalytics;
		}
		set
		{
			SetProperty(ref isExcludedFromAnalytics, value, "IsExcludedFromAnalytics");
			// Set even when the value is unchanged, which forces a new upload on the next command.
			linkRegenerate = true;
		}
	}

	public LoadState LoadStatus
	{
		get
		{
			return loadState;
		}
		set
		{
			SetProperty(ref loadState, value, "LoadStatus");
		}
	}

	public string ViewerLink
	{
		get
		{
			return viewerLink;
		}
		set
		{
			SetProperty(ref viewerLink, value, "ViewerLink");
		}
	}

	public bool CopyButtonClicked
	{
		get
		{
			return copyButtonClicked;
		}
		set
		{
			SetProperty(ref copyButtonClicked, value, "CopyButtonClicked");
		}
	}

	public string NewItemText
	{
		get
		{
			return newItemText;
		}
		set
		{
			SetProperty(ref newItemText, value, "NewItemText");
			// Editing the address hides the previous validation error.
			EmailValidationFailed = false;
		}
	}

	public bool EmailValidationFailed
	{
		get
		{
			return emailValidationFailed;
		}
		set
		{
			SetProperty(ref emailValidationFailed, value, "EmailValidationFailed");
		}
	}

	public ObservableCollection<string> Items { get; set; }

	public ICommand OpenInViewerCommand { get; }

	public ICommand CopyLinkCommand { get; }

	public ICommand DeleteItemCommand { get; }

	public ICommand AddItemCommand { get; }

	public ICommand SendEmailInvitationCommand { get; }

	public ViewerLinkShareDialogViewModel(IConnectionToViewerService connectionToViewerService, Task<byte[]> getProjectDataTask, string userId, CancellationToken token, IClipboardService clipboardService, IBrowserLauncherService browserLauncherService, INetworkStatusService networkStatusService, IIdeaLoggerFactory ideaLoggerFactory, IErrorHandler errorHandler, IMessageDialogService messageDialogService)
	{
		this.connectionToViewerService = connectionToViewerService;
		this.token = token;
		this.getProjectDataTask = getProjectDataTask;
		this.userId = userId;
		this.clipboardService = clipboardService;
		this.browserLauncherService = browserLauncherService;
		this.networkStatusService = networkStatusService;
		this.errorHandler = errorHandler;
		this.messageDialogService = messageDialogService;
		ideaLogger = ideaLoggerFactory.GetLogger("con.plugin.openinviewer", LoggerCreationOptions.UseExceptionHandler);
		Items = new ObservableCollection<string>();
		OpenInViewerCommand = new AsyncRelayCommand(OpenInBrowserAsync);
		// Concurrent runs are allowed, so a second click restarts the five-second flag instead of
		// being blocked.
		CopyLinkCommand = new AsyncRelayCommand(CopyViewerLinkAsync, AsyncRelayCommandOptions.AllowConcurrentExecutions);
		DeleteItemCommand = new RelayCommand<string>(DeleteItem);
		AddItemCommand = new RelayCommand(AddItem);
		SendEmailInvitationCommand = new AsyncRelayCommand(SendEmailInvitation);
	}

	private void DeleteItem(string item)
	{
		Items.Remove(item);
	}

	private bool IsEmailFormatWrong()
	{
		Regex regex = new Regex("^(?(\")(\".+?(?<!\\\\)\"@)|(([0-9a-z]((\\.(?!\\.))|[-!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9][\\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase);
		// A failed match or blank text counts as a wrong format.
		if (!regex.IsMatch(NewItemText) || string.IsNullOrWhiteSpace(NewItemText))
		{
			return true;
		}
		return false;
	}

	private void AddItem()
	{
		EmailValidationFailed = IsEmailFormatWrong();
		if (EmailValidationFailed)
		{
			return;
		}
		// Duplicates are dropped silently by exact string comparison, and the input is still
		// cleared.
		bool flag = Items.Any((string x) => x == NewItemText);
		if (!flag)
		{
			Items.Add(NewItemText);
		}
		NewItemText = string.Empty;
	}

	private string GetLocalizationForViewer()
	{
		string twoLetterISOLanguageName = System.Threading.Thread.CurrentThread.CurrentUICulture.TwoLetterISOLanguageName;
		// Only Czech is passed through. Any other UI language, for example de, maps to en.
		return (twoLetterISOLanguageName == "cs") ? twoLetterISOLanguageName : "en";
	}

	private async Task SendEmailInvitation()
	{
		if (linkRegenerate)
		{
			await RegenerateLinkAsync().ConfigureAwait(continueOnCapturedContext: true);
			// Still true means regeneration failed, either for lack of network or from an upload
			// error, so nothing is sent.
			if (linkRegenerate)
			{
				return;
			}
		}
		ideaLogger.LogEventInformation(new NavigationClickEvent("Share - Send"));
		try
		{
			await connectionToViewerService.InviteUsersAsync(connectionToViewerDto.ProjectId, Items.ToList(), GetLocalizationForViewer(), token).ConfigureAwait(continueOnCapturedContext: true);
			// The list is cleared only when the invitation call returns without an exception.
			Items.Clear();
		}
		catch (HttpRequestException e)
		{
			await errorHandler.HandleErrorAsync(ideaLogger, e, "Failed to send email", null, new ErrorHandlingParameters
			{
				DialogMessage = Resources.FailedToSendEmail
			}).ConfigureAwait(continueOnCapturedContext: true);
		}
		catch (ApiTooManyRequestsException ex)
		{
			// The limit from the error response is inserted into the shown message.
			messageDialogService.Error(string.Format(global::PrideZa.Connections.PresentationLogic.Properties.Resources.EmailNotSent, ex.Response.Limit));
			ideaLogger.LogDebug("Share - Send email limit reached");
		}
	}

	private async Task RegenerateLinkAsync()
	{
		// Without a network the state becomes Failed and linkRegenerate stays true, so the calling
		// command returns.
		if (!networkStatusService.IsNetworkAvailable())
		{
			LoadStatus = LoadState.Failed;
			return;
		}
		LoadStatus = LoadState.Loading;
		// Awaited outside the try, so an exception from producing the project data propagates to
		// the command.
		byte[] model = await getProjectDataTask.ConfigureAwait(continueOnCapturedContext: true);
		try
		{
			connectionToViewerDto = await connectionToViewerService.OpenProjectAsync(model, IsExcludedFromAnalytics, token).ConfigureAwait(continueOnCapturedContext: true);
		}
		catch (HttpRequestException e)
		{
			await errorHandler.HandleErrorAsync(ideaLogger, e, "Failed to send email", null, new ErrorHandlingParameters
			{
				DialogMessage = Resources.FailedToSendEmail
			}).ConfigureAwait(continueOnCapturedContext: true);
			LoadStatus = LoadState.Failed;
			return;
		}
		ViewerLink = connectionToViewerDto.ProjectUri;
		LoadStatus = LoadState.Loaded;
		// The gate is cleared last, only after the link and the state are set.
		linkRegenerate = false;
	}

	private async Task CopyViewerLinkAsync()
	{
		if (linkRegenerate)
		{
			await RegenerateLinkAsync().ConfigureAwait(continueOnCapturedContext: true);
			if (linkRegenerate)
			{
				return;
			}
		}
		ideaLogger.LogEventInformation(new NavigationClickEvent("Share - Copy link"));
		clipboardService.SetText(ViewerLink);
		CopyButtonClicked = true;
		// Cancels a pending reset from an earlier click. The flag then stays on for five seconds
		// after the latest click instead of being cleared by the older delay.
		CancelCopyTask();
		copyCancellationTokenSource = new CancellationTokenSource();
		try
		{
			// Cancellation lands in the empty catch, leaving CopyButtonClicked to the newer run.
			await Task.Delay(TimeSpan.FromSeconds(5.0), copyCancellationTokenSource.Token).ConfigureAwait(continueOnCapturedContext: true);
			CopyButtonClicked = false;
		}
		catch (TaskCanceledException)
		{
		}
	}

	private void CancelCopyTask()
	{
		copyCancellationTokenSource?.Cancel();
		copyCancellationTokenSource?.Dispose();
	}

	private async Task OpenInBrowserAsync()
	{
		if (linkRegenerate)
		{
			await RegenerateLinkAsync().ConfigureAwait(continueOnCapturedContext: true);
			if (linkRegenerate)
			{
				return;
			}
		}
		ideaLogger.LogEventInformation(new NavigationClickEvent("Share - Open in Viewer"));
		try
		{
			// A failure to launch the browser goes to the error handler instead of escaping the
			// command.
			browserLauncherService.OpenUrl(ViewerLink);
		}
		catch (Exception e)
		{
			await errorHandler.HandleErrorAsync(ideaLogger, e, e.Message, null, null).ConfigureAwait(continueOnCapturedContext: true);
		}
	}

	protected virtual void Dispose(bool disposing)
	{
		if (!disposed)
		{
			if (disposing)
			{
				// Stops a pending copy-flag delay so it does not change the view model after
				// disposal.
				CancelCopyTask();
			}
			disposed = true;
		}
	}

	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
