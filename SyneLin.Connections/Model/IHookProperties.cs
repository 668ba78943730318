namespace SyneLin.Connections.Model
{
	/// <summary>Properties of a hooked anchor.</summary>
	public interface IHookProperties
	{
		/// <summary>Rotation of the hook about the anchor axis, in radians.</summary>
		double HookRotation { get; }
	}
}
