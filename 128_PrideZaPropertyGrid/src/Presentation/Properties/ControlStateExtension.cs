/*
 * Shortcut that dispatches a single value change with both action flags left false.
 */
namespace PrideZa.PropertyGrid.Presentation.Properties
{

	public static class ControlStateExtension
	{


		public static void DispatchSet<T>(this IPropertyPresenterStore<T> state, T newState)
		{
			state.Dispatch(new PropertyValueChangedAction<T>(newState));
		}

	}

}
