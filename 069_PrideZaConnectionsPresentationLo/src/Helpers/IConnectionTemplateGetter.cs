using SyneLin.Connections.Data;
using PrideZa.ConDesignProposer.Common;

namespace PrideZa.Connections.PresentationLogic.Helpers;

/// <summary>
/// A template stored on the item takes precedence, and geometry analysis is only the fallback when
/// none is set.
/// </summary>
public interface IConnectionTemplateGetter
{
	/// <summary>
	/// Gets <see cref="T:SyneLin.Connections.Data.ConnectionTemplate" /> for the given design task. 
	/// This can either come from <see cref="P:PrideZa.ConDesignProposer.Common.IConDesignItem.ConnectionTemplate" />,
	/// or, if that is not set, from analyzing the item's geometry.
	/// </summary>
	ConnectionTemplate GetTemplate(IConDesignItem connectionDesignItem);
}
