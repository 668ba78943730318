namespace PrideZa.Plugin
{
	/// <summary>One item of a host model, by its id in the exported model and its kind.</summary>
	public class BIMItemId
	{
		public int Id { get; set; }

		public BIMItemType Type { get; set; }

		public override string ToString() => $"{Type} {Id}";
	}
}
