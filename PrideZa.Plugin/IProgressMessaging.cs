using System;
using System.Globalization;

namespace PrideZa.Plugin
{
	public enum MessageSeverity
	{
		Info = 0,
		Error = 1,
	}

	/// <summary>The progress texts the receiver shows in its own language.</summary>
	public enum LocalisedMessage
	{
		ConvertFromContainer,
		FinishingJobInProgram,
		MemberInternalForcesData,
		OnBimOperations,
		PluginError,
		ProcessConnectionsInSubstructure,
		ProcessObjects,
		ProcessObjectsInSubstructure,
		SkippingSteps,
		SynchronizeItems,
	}

	/// <summary>Where a link reports the progress of a running export, and learns of its cancellation.</summary>
	public interface IProgressMessaging
	{
		bool GetCancellationFlag();

		string GetLocalizedText(LocalisedMessage msg);

		CultureInfo GetCurrentCulture();

		void SendMessageLocalised(MessageSeverity severity, LocalisedMessage msg, string suffix = "");

		void SendMessage(MessageSeverity severity, string text);

		/// <returns>The index of the button the user chose.</returns>
		int SendMessageInteractive(MessageSeverity severity, string text, string[] buttons);

		[Obsolete("CancelMessage method is obsolete. Links shouldn't be able control showing/hiding progress dialog. This functionality should be handled by the host application.")]
		void CancelMessage();

		[Obsolete("InitProgressDialog method is obsolete. Links shouldn't be able control showing/hiding progress dialog. This functionality should be handled by the host application.")]
		void InitProgressDialog();

		void SetStageLocalised(int stage, int stageMax, LocalisedMessage msg, params object[] args);

		void SetStage(int stage, int stageMax, string name);

		void SetStageProgress(double percentage);
	}
}
