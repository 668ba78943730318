namespace SyneLin.WsLibCssService
{
	/// <summary>A material of a project as the WS applications hold it: its id and its library data.</summary>
	public class MaterialData
	{
		public int Id { get; set; }

		public MaterialMprlData IdMprl { get; set; }
	}
}
