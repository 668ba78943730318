/*
 * Sends wizard metric events: an add event with its type and selection count, cross-section and
 * design-set changes, and search box focus. The change methods match PropertyChangedEventHandler's
 * signature, so they can be attached directly as handlers.
 */
using System.ComponentModel;
using PrideZa.Connections.PresentationLogic.Enums;
using PrideZa.Connections.PresentationLogic.Helpers;
using PrideZa.ConnectionChecks.Service;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Wizard;

public interface IMetrics
{
	void SendAddEvent(AddConnectionEventType eventType, int selectionsCount);

	void SendCrossSelectionEvent(object sender, PropertyChangedEventArgs e);

	void SendDesignSetChanged(object sender, PropertyChangedEventArgs e);

	void SendSearchBoxGotFocus();
}
