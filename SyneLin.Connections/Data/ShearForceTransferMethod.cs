namespace SyneLin.Connections.Data
{
	/// <summary>How the shear force of a base plate goes into the concrete.</summary>
	public enum ShearForceTransferMethod
	{
		/// <summary>Friction between plate and concrete (or grout).</summary>
		Friction,
		/// <summary>The anchors carry the shear.</summary>
		Anchors,
		/// <summary>A shear lug welded under the plate carries the shear.</summary>
		ShearLug,
		/// <summary>The shear is applied on the concrete directly.</summary>
		ApplyOnConcrete,
	}

}
