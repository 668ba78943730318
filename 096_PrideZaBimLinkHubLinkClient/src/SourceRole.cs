namespace PrideZa.BimLinkHub.LinkClient
{
    /// <summary>
    /// Which stream a link serves, as it declares it to the HUB.
    /// </summary>
    public enum SourceRole
    {
        /// <summary>An analysis (FEA) application: the whole model, with results.</summary>
        Fea,

        /// <summary>A BIM application read from a process of its own beside the host.</summary>
        Remote,

        /// <summary>A BIM application read by a plug-in inside the host.</summary>
        Plugin,
    }
} // end namespace PrideZa.BimLinkHub.LinkClient
