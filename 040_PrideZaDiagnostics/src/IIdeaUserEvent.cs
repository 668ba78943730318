namespace PrideZa.Diagnostics
{
	/// <summary>An analytics event of the user's actions.</summary>
	public interface IIdeaUserEvent
	{
		EventCategories EventCategory { get; }

		string EventName { get; }

		string EventAction { get; }

		string EventLabel { get; }

		int EventValue { get; }
	}
}
