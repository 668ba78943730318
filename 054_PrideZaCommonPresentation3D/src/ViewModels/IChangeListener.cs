/*
 * Callback contract that is told which NotifyWithTracingBase source changed, and nothing more.
 */
namespace PrideZa.Common.Presentation3D.ViewModels
{
    public interface IChangeListener
    {
        void Changed(NotifyWithTracingBase source);
    }
}
