namespace MidasNX.Contracts.Models
{
    /// <summary>
    /// The Midas NX application a link or import talks to. The section import names Gen NX "NX"
    /// (Civil first, then NX), the link application names it "Gen": both names are the same product.
    /// </summary>
    public enum MidasProductType
    {
        Civil,
        Gen,
        NX = Gen,
    }
}
