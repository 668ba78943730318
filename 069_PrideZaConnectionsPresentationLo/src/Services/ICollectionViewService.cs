/*
 * Returns the default ICollectionView for a given source object behind an interface.
 */
using System.ComponentModel;

namespace PrideZa.Connections.PresentationLogic.Services;

public interface ICollectionViewService
{
	ICollectionView GetDefaultView(object source);
}
