/*
 * A plain immutable carrier for the five fields of an analytics event, set once in the constructor
 * and read through the interface.
 */
namespace PrideZa.Diagnostics
{
	/// <summary>Base of the user events in PrideZa.Diagnostics.UserEvents.</summary>
	public class IdeaUserEventImplementation : IIdeaUserEvent
	{
		/// <summary>
		/// Only category, name and action are required; the label defaults to null and the value to
		/// 0.
		/// </summary>
		public IdeaUserEventImplementation(EventCategories eventCategory, string EventName, string eventAction, string eventLabel = null, int eventValue = 0)
		{
			this.EventCategory = eventCategory;
			this.EventName = EventName;
			this.EventAction = eventAction;
			this.EventLabel = eventLabel;
			this.EventValue = eventValue;
		}

		public EventCategories EventCategory { get; }

		public string EventName { get; }

		public string EventAction { get; }

		public string EventLabel { get; }

		public int EventValue { get; }

		/// <summary>
		/// Leaves out label and value: category Project, name "Open", action "Click" gives
		/// "Project/Open: Click".
		/// </summary>
		public override string ToString()
		{
			return $"{EventCategory}/{EventName}: {EventAction}";
		}
	}
}
