using System;
using System.Threading.Tasks;
using System.Windows;
using Zennefen.ApiKeyStorage;
using PrideZa.Common.Tools;
using PrideZa.ZennefenLinkContracts;
using PrideZa.IntegrationToolCommon.Services;
using PrideZa.Diagnostics;

namespace Zennefen.GrpcLinkView
{
	/// <summary>
	/// Zennefen GrpcLink WPF dialogs (API key + connecting helpers).
	/// </summary>
	public sealed class ZennefenGrpcLinkDialogs : IZennefenGrpcLinkDialogs
	{
		private readonly ZennefenProduct _product;
		private readonly IWindowsCredentialManager _credentialManager;

		public ZennefenGrpcLinkDialogs(ZennefenProduct product, IWindowsCredentialManager credentialManager)
		{
			_product = product;
			_credentialManager = credentialManager;
		}

		/// <summary>
		/// Shows the embedded <see cref="ApiKeyInputWindow"/>, validating the key through connect, and returns the app.
		/// </summary>
		public TApp AskApiKeyAndConnect<TApp>(Func<string, Task<ZennefenConnectResult<TApp>>> connect, bool forModelCoordinator) where TApp : class
		{
			// This returns null when the dialog is cancelled or no key was validated.
			return ZennefenStartupHelper.ShowDialogAndConnect(_credentialManager, connect, forModelCoordinator);
		}

		public void ShowApiKeyRefused(string? serverDetail)
		{
			string message = Text(
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRFEM.InvalidApiKey,
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRSTAB.InvalidApiKey);
			if (serverDetail != null)
			{
				// The server detail goes on its own line. An empty string still adds the line
				// break.
				message += "\r\n" + serverDetail;
			}
			MessageBox.Show(message);
		}

		public void ShowNoModelOpen()
		{
			MessageBox.Show(Text(
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRFEM.NoModelAvailable,
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRSTAB.NoModelAvailable));
		}

		public string UnsupportedVersion(ZennefenProgramVersion version)
		{
			return string.Format(Text(
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRFEM.UnsupportedVersion,
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRSTAB.UnsupportedVersion), version);
		}

		public string NoServerAnswer(int port, TimeSpan timeout)
		{
			return string.Format(Text(
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRFEM.NoGrpcServerAnswer,
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRSTAB.NoGrpcServerAnswer), port, timeout.TotalSeconds.ToString("0"));
		}

		public string NoServerListening()
		{
			return Text(
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRFEM.NoGrpcServer,
				PrideZa.ZennefenGrpcLinkResources.Properties.ResourcesRSTAB.NoGrpcServer);
		}

		private string Text(string rfem, string rstab)
		{
			// Any product other than Rfem or Rstab throws here, when a message is requested rather
			// than at construction.
			return _product switch
			{
				ZennefenProduct.Rfem => rfem,
				ZennefenProduct.Rstab => rstab,
				_ => throw new ArgumentOutOfRangeException(nameof(_product), _product, null),
			};
		}
	}

	/// <summary>
	/// Provides WPF-based startup orchestration for Zennefen apps.
	/// </summary>
	public static class ZennefenStartupHelper
	{
		/// <summary>
		/// Shows the API key dialog and validates connectivity through the provided connect delegate.
		/// </summary>
		/// <typeparam name="TApp">Application type returned by connect delegate.</typeparam>
		/// <param name="credentialManager">Credential storage.</param>
		/// <param name="connect">Validation and connect delegate.</param>
		/// <param name="forModelCoordinator">When true, the dialog is shown for the Model Coordinator connect flow.</param>
		/// <returns>Connected application on success; otherwise null.</returns>
		public static TApp? ShowDialogAndConnect<TApp>(
			IWindowsCredentialManager credentialManager,
			Func<string, Task<ZennefenConnectResult<TApp>>> connect,
			bool forModelCoordinator = false) where TApp : class
		{
			TApp? connectedApp = null;
			string? lastError = null;

			// connectedApp and lastError are overwritten on every connect call, so they always
			// describe the most recent attempt.
			var tokenManager = new ZennefenTokenManager(credentialManager, async key =>
			{
				// The connect delegate returns both the app and its specific refusal
				// reason; remember the reason so the WPF dialog can display it.
				ZennefenConnectResult<TApp> result = await connect(key);
				connectedApp = result.App;
				lastError = result.ErrorMessage;
				return result.App != null;
			});

			// This only seeds the auto-start checkbox. The dialog saves the choice when Start or
			// Connect is clicked.
			var preferences = new ZennefenUserPreferences();
			preferences.Load();

			var dialog = new ApiKeyInputWindow(
				async key =>
				{
					var success = await tokenManager.ValidateApiKeyAsync(key);
					// The refusal reason is passed on only for a failure. lastError holds what the
					// most recent connect call recorded.
					return new ZennefenValidationResult(success, success ? null : lastError);
				},
				tokenManager.GetApiKey(),
				preferences.AutoStart,
				forModelCoordinator);

			bool accepted = dialog.ShowDialog() == true;
			// A cancelled dialog, or one without a validated key, yields null even when an app was
			// connected.
			if (!accepted || string.IsNullOrEmpty(dialog.ApiKey))
			{
				return null;
			}

			// This is the app from the last connect attempt. Acceptance follows a successful
			// validation, since any edit disables the accept button.
			return connectedApp;
		}
	}
}
