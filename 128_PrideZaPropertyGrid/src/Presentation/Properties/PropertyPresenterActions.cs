/*
 * Adapts typed property actions to the non-generic presenter interface, so a presenter can request
 * data feeds and invoke commands without knowing T. Each call is passed straight through to the
 * wrapped IPropertyActions<T> with the same arguments.
 */
using PrideZa.PropertyGrid.Commands;
using PrideZa.PropertyGrid.Core.Properties;
using PrideZa.PropertyGrid.DataFeeds;

namespace PrideZa.PropertyGrid.Presentation.Properties
{

	/// <summary>
	/// Implementation of <see cref="IPropertyPresenterActions"/>.
	/// </summary>
	internal class PropertyPresenterActions<T> : IPropertyPresenterActions
	{
		private readonly IPropertyActions<T> _actions;


		internal PropertyPresenterActions(IPropertyActions<T> actions)
		{
			_actions = actions;
		}


		public IDataFeed<V> GetDataFeed<V>(DataFeed dataFeed)
		{
			return _actions.GetDataFeed<V>(dataFeed);
		}


		public void InvokeCommand(
			Command command,
			object payload,
			System.Action<CommandReply> onReply,
			System.Threading.CancellationToken cancellationToken)
		{
			_actions.InvokeCommand(command, payload, onReply, cancellationToken);
		}
	}

}
