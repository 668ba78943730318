using SyneLin.WsLib;

namespace ConModeler.ConnectionPlugIn
{
	/// <summary>
	/// The operation id a stored command keeps in its own records (record 0), so that its parameters know the
	/// command they belong to after they are copied or moved.
	/// </summary>
	public static class LibItemDataExtensions
	{
		public const int OperationIdRecord = 0;

		/// <summary>Keeps <paramref name="operationId"/> in the record of the operation id, adding the record when the data has none.</summary>
		public static void SetOperationID(this LibItemData data, int operationId)
		{
			data.Data ??= new System.Collections.Generic.Dictionary<int, DataRec>();
			data.Data[OperationIdRecord] = new DataWrapper<IntParam>(OperationIdRecord, new IntParam { Value = operationId }).Data;
		}

		/// <summary>The operation id kept in the data; 0 when none is kept.</summary>
		public static int GetOperationID(this LibItemData data) => data.ReadIntOrDefault(OperationIdRecord, 0);
	}
}
