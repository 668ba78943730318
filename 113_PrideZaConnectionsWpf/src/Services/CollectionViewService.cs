namespace PrideZa.Connections.Wpf.Services;

using System.ComponentModel;
using System.Windows.Data;

using PrideZa.Connections.PresentationLogic.Services;

/// <summary>The default collection view WPF keeps for a collection (the one its bound lists show and filter).</summary>
public sealed class CollectionViewService : ICollectionViewService
{
	public ICollectionView GetDefaultView(object source) => CollectionViewSource.GetDefaultView(source);
}
