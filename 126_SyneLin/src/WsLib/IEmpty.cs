namespace SyneLin.WsLib
{
    /// <summary>
    /// A parameter value that has a marked "empty" state (each param class picks its own marker value).
    /// </summary>
    public interface IEmpty
    {
        bool IsEmpty();

        void SetEmpty();
    }
}
