namespace GrasshopperRfem6WsComponent.GH_Goos.Main
{
    /// <summary>
    /// A settings goo for the export (general or mesh settings), recognised in the export's Settings input.
    /// </summary>
    public interface IRfemGooSetting
    {
        string Name { get; }
        string WsPropertiesString { get; set; }
    }
}
