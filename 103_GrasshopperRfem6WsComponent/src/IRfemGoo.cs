namespace GrasshopperRfem6WsComponent
{
    /// <summary>
    /// A Grasshopper goo that stands for one numbered RFEM object. The number orders and filters the
    /// goos; the comment is matched by the RFEM filters.
    /// </summary>
    public interface IRfemGoo
    {
        int no { get; set; }
        string comment { get; set; }
    }
}
