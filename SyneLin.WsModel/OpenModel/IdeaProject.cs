namespace SyneLin.WsModel.OpenModel
{
    /// <summary>A project of the WS model.</summary>
    public class IdeaProject
    {
        /// <summary>The folder under which the projects keep their temporary files.</summary>
        public static string MainTempDirectory { get; set; }
    }
}
