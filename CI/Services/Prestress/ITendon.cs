namespace CI.Services.Prestress
{
	/// <summary>A prestressing tendon of a member (099's LTB model keys group its points).</summary>
	public interface ITendon
	{
	}

	/// <summary>A point of a tendon's geometry.</summary>
	public interface ITendonPoint3D
	{
	}
}
