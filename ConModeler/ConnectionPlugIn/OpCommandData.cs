using System;
using SyneLin.WsLib;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// One stored command of a connection: which command made it (<see cref="CommandId"/>), its id in the
	/// connection, its name, whether it is active, whether it came in with an import rather than from the
	/// user, and its parameters as the command's numbered records (<see cref="Data"/>).
	/// </summary>
	public class OpCommandData
	{
		public OpCommandData()
		{
		}

		public OpCommandData(LibItemData data)
		{
			Data = data;
		}

		public int Id { get; set; }

		public Guid CommandId { get; set; }

		public string Name { get; set; }

		public bool IsActive { get; set; } = true;

		/// <summary>True when the command came with the imported model, false when the user added it.</summary>
		public bool Imported { get; set; }

		public LibItemData Data { get; set; }
	}

	/// <summary>
	/// A member (beam segment) of a connection as the create-segment command stores it; <see cref="Deactive"/>
	/// is true for a member switched off.
	/// </summary>
	public class BeamData : OpCommandData
	{
		public BeamData()
		{
		}

		public BeamData(LibItemData data)
			: base(data)
		{
		}

		public bool Deactive { get; set; }

		/// <summary>True for a member that bears onto a support (its loads are drawn in a bearing analysis).</summary>
		public bool IsBearing { get; set; }
	}
}
