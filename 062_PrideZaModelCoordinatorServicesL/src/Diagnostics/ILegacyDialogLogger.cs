/*
 * Structured logger contract with one error-level entry that records a legacy dialog failure's
 * exception.
 */
using System;
using PrideZa.Diagnostics.Core;

namespace PrideZa.ModelCoordinator.Services.Legacy.Wpf.Diagnostics;

public interface ILegacyDialogLogger : IIdeaStructuredLogger
{
    [IdeaLog(LogLevel.Error)]
    void LegacyDialogFailed(Exception ex);
}
