// Stand-in for AutoCAD's plug-in runtime (Autodesk.AutoCAD.Runtime), on which Advance Steel loads its
// plug-ins: the application a plug-in initialises and the attribute that names its commands.
namespace Autodesk.AutoCAD.Runtime;

public interface IExtensionApplication
{
    void Initialize();

    void Terminate();
}

[AttributeUsage(AttributeTargets.Method)]
public sealed class CommandMethodAttribute(string globalName) : Attribute
{
    public string GlobalName { get; } = globalName;
}
