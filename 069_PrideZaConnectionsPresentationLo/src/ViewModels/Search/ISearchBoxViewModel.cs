/*
 * Change-notifying search box that exposes its full text as a settable string.
 */
using System.ComponentModel;

namespace PrideZa.Connections.PresentationLogic.ViewModels.Search;

public interface ISearchBoxViewModel : INotifyPropertyChanged
{
	string FullText { get; set; }
}
