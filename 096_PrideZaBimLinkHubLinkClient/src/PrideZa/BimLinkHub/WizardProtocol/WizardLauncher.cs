using System;
using System.Diagnostics;
using System.IO;
using PrideZa.BimLinkHub.LinkClient;
using PrideZa.Plugin;

namespace PrideZa.BimLinkHub.WizardProtocol
{
    /// <summary>What a host link asks the setup wizard about: the host, its model, and whether a Model Coordinator is within reach.</summary>
    public sealed class WizardQuestion
    {
        public string SourceApp { get; set; } = string.Empty;

        public string SourceFile { get; set; } = string.Empty;

        public string SourceModelPath { get; set; } = string.Empty;

        /// <summary>False leaves the Model Coordinator destinations out of the wizard.</summary>
        public bool CanReachModelCoordinator { get; set; }
    }

    /// <summary>
    /// Starts the setup wizard with the question and waits for the user's decision, which the wizard
    /// writes to the file named after <see cref="WizardHandOver.ResultArgument"/>.
    /// </summary>
    public static class WizardLauncher
    {
        public const string WizardExe = "BimLinkWizard.exe";

        /// <summary>The user's decision; None when the wizard was cancelled, wrote nothing, or is not installed.</summary>
        public static WizardDecision Ask(WizardQuestion question, IPluginLogger logger)
        {
            var log = HubLog.To(logger);
            var wizard = HubExeLocator.Resolve(WizardExe);
            if (!File.Exists(wizard))
            {
                log("the setup wizard '" + wizard + "' is not installed — nothing to ask");
                return new WizardDecision();
            }

            var result = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid().ToString("N") + ".txt");
            var start = new ProcessStartInfo(wizard) { UseShellExecute = false };
            start.ArgumentList.Add("-sourceApp");
            start.ArgumentList.Add(question.SourceApp ?? string.Empty);
            start.ArgumentList.Add("-sourceFile");
            start.ArgumentList.Add(question.SourceFile ?? string.Empty);
            start.ArgumentList.Add("-sourceModelPath");
            start.ArgumentList.Add(question.SourceModelPath ?? string.Empty);
            if (!question.CanReachModelCoordinator)
            {
                start.ArgumentList.Add("-noModelCoordinator");
            }

            start.ArgumentList.Add(WizardHandOver.ResultArgument);
            start.ArgumentList.Add(result);
            try
            {
                using (var process = Process.Start(start))
                {
                    process.WaitForExit();
                    log("the setup wizard ended with exit code " + process.ExitCode);
                }

                var decision = WizardHandOver.ReadDecision(result);
                log("the setup wizard decided: " + decision.Destination);
                return decision;
            }
            finally
            {
                File.Delete(result);
            }
        } // end function Ask
    }
} // end namespace PrideZa.BimLinkHub.WizardProtocol
