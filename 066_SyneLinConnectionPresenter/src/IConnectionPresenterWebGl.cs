/*
 * Declares calculation statuses and a WebGL presenter contract that turns a connection model into
 * scene draw data.
 */
using CI.EyeshotAdapter;
using CI.EyeshotAdapter.WebDraw;
using SyneLin.Connections;
using SyneLin.Connections.Model;

namespace SyneLin.ConnectionPresenter
{
    public enum CalculationStatus
    {
        /// <summary>
        /// Explicit values keep each status's integer fixed even if members are reordered.
        /// </summary>
        NotDesigned = 0,
        Designed = 1,
        Skipped = 2,
        PassedCalculation = 3,
        FailedCalculation = 4,
    }
}

namespace SyneLin.ConnectionPresenter.WebGl
{
    public interface IConnectionPresenterWebGl
    {
        DrawData GetSceneData(IConnectionModel connectionModel);
    }
}
