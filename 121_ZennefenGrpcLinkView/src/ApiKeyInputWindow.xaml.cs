using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Zennefen.ApiKeyStorage;
using PrideZa.Diagnostics;

namespace Zennefen.GrpcLinkView
{
	/// <summary>
	/// ErrorMessage is null on success. On failure it may be null or blank, and then Details shows
	/// "—".
	/// </summary>
	public sealed record ZennefenValidationResult(bool Success, string? ErrorMessage);

	/// <summary>
	/// Dialog for validating the Zennefen API key.
	/// The caller supplies a validation delegate that determines whether a key can actually
	/// connect to the Zennefen application.
	/// </summary>
	public partial class ApiKeyInputWindow : Window
	{
		private static readonly IIdeaLogger _logger = IdeaDiagnostics.GetLogger("zennefen.apikeyinputwindow", LoggerCreationOptions.Default);

		private readonly Func<string, Task<ZennefenValidationResult>> _validateApiKey;

		/// <summary>
		/// Gets the validated API key, or null when the dialog was cancelled.
		/// </summary>
		public string? ApiKey { get; private set; }

		/// <summary>
		/// Gets a value indicating whether the Checkbot application should be started automatically.
		/// </summary>
		public bool AutoStart => AutoStartCheckBox.IsChecked == true;

		/// <summary>
		/// forModelCoordinator relabels the button and checkbox for connecting and keeps the window
		/// on top.
		/// </summary>
		public ApiKeyInputWindow(Func<string, Task<ZennefenValidationResult>> validateApiKey, string? existingApiKey = null, bool autoStart = false, bool forModelCoordinator = false)
		{
			InitializeComponent();
			_validateApiKey = validateApiKey;

			if (!string.IsNullOrEmpty(existingApiKey))
			{
				ApiKeyTextBox.Text = existingApiKey;
			}

			AutoStartCheckBox.IsChecked = autoStart;
			if (forModelCoordinator)
			{
				this.StartCheckbotButton.Content = Properties.Resources.ConnectButton;
				this.AutoStartCheckBox.Content = Properties.Resources.AutoConnectCheckbox;
				Topmost = true;
			}

		}

		private async void Window_Loaded(object sender, RoutedEventArgs e)
		{
			// Validate existing key on open so the status reflects the current state.
			if (!string.IsNullOrEmpty(ApiKeyTextBox.Text))
			{
				await RunValidation(ApiKeyTextBox.Text.Trim());
			}
		}

		private void ApiKeyTextBox_TextChanged(object sender, TextChangedEventArgs e)
		{
			// Any edit invalidates the previous validation result; force re-validation.
			StartCheckbotButton.IsEnabled = false;
			SetStatus("—", Brushes.Gray);
			SetDetails("—", Brushes.Gray);
		}

		private async void ValidateButton_Click(object sender, RoutedEventArgs e)
		{
			string? key = ApiKeyTextBox.Text?.Trim();
			if (string.IsNullOrEmpty(key))
			{
				SetStatus(Properties.Resources.StatusPleaseEnterApiKey, Brushes.OrangeRed);
				SetDetails("—", Brushes.Gray);
				return;
			}

			await RunValidation(key);
		}

		private async Task RunValidation(string key)
		{
			SetStatus(Properties.Resources.StatusValidating, Brushes.Gray);
			SetDetails("—", Brushes.Gray);
			// The button stays disabled until this attempt succeeds, so an earlier result cannot
			// be accepted while validation runs.
			StartCheckbotButton.IsEnabled = false;

			ZennefenValidationResult result;
			try
			{
				result = await _validateApiKey(key);
			}
			catch (Exception ex)
			{
				_logger.LogWarning("API key validation threw an exception", ex);
				// An exception counts as a refusal with no detail, so Details stays "—".
				result = new ZennefenValidationResult(false, null);
			}

			if (ApiKeyTextBox.Text?.Trim() != key)
			{
				// The text changed while this check ran; its result no longer applies.
				return;
			}

			if (result.Success)
			{
				// ApiKey is assigned only here. Callers treat a null or empty ApiKey as no
				// validated key.
				ApiKey = key;
				SetStatus(Properties.Resources.StatusConnected, Brushes.Green);
				SetDetails("—", Brushes.Gray);
				StartCheckbotButton.IsEnabled = true;
				if (AutoStartCheckBox.IsChecked == true)
				{
					// Setting DialogResult closes the modal dialog at once. With auto-start on and
					// a stored valid key, the dialog therefore accepts itself as soon as it loads.
					DialogResult = true;
				}
			}
			else
			{
				SetStatus(Properties.Resources.StatusInvalidApiKey, Brushes.OrangeRed);
				if (string.IsNullOrWhiteSpace(result.ErrorMessage))
				{
					SetDetails("—", Brushes.Gray);
				}
				else
				{
					SetDetails(result.ErrorMessage, Brushes.OrangeRed);
				}
				StartCheckbotButton.IsEnabled = false;
			}
		}

		private void StartCheckbotButton_Click(object sender, RoutedEventArgs e)
		{
			// Persist the preferences on OK.
			SavePreferences();
			// This is reachable only after a successful validation, because the button is disabled
			// otherwise.
			DialogResult = true;
		}

		private void SavePreferences()
		{
			// Loading first means values other than AutoStart start from what was stored, not from
			// defaults.
			var prefs = new ZennefenUserPreferences();
			prefs.Load();
			prefs.AutoStart = AutoStartCheckBox.IsChecked == true;
			prefs.Save();
		}

		private void SetStatus(string text, Brush color)
		{
			StatusText.Text = text;
			StatusText.Foreground = color;
		}

		private void SetDetails(string text, Brush color)
		{
			DetailsText.Text = text;
			DetailsText.Foreground = color;
		}
	}
}
