namespace PrideZa.SettingsUI.Services
{
    using SyneLin.WsLibCssService;

    /// <summary>
    /// The data the pre-design trees read for the design code of the settings store.
    /// </summary>
    public class PDDataProviderService
    {
        public PDDataProviderService(CodeType codeType)
        {
            this.CodeType = codeType;
        }

        /// <summary>The design code the pre-design settings follow.</summary>
        public CodeType CodeType { get; }
    }
}
