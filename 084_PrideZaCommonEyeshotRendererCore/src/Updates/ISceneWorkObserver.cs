/*
 * Declares a single callback through which an observer learns whether scene work is pending.
 */
namespace PrideZa.Common.EyeshotRenderer.Core.Updates;

public interface ISceneWorkObserver
{
    void SetSceneWorkPending(bool pending);
}
