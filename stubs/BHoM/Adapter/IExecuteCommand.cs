// Stand-in for BH.oM.Adapter.IExecuteCommand of the BHoM framework (not served by NuGet): the
// marker interface of a command object that an adapter executes. The callers use no member of it.

namespace BH.oM.Adapter
{
    public interface IExecuteCommand
    {
    }
}
