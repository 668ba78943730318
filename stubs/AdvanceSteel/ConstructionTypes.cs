// Stand-in for Autodesk.AdvanceSteel.ConstructionTypes: the construction objects (joints) that make
// objects from the objects that drive them.
using Autodesk.AdvanceSteel.CADAccess;
using Autodesk.AdvanceSteel.CADLink.Database;

namespace Autodesk.AdvanceSteel.ConstructionTypes;

public abstract class PassiveConstructionObject : FilerObject
{
    protected PassiveConstructionObject(eObjectType type, IEnumerable<string> drivers)
        : base(type) => Drivers = drivers.Select(h => new ObjectId(h)).ToList();

    /// <summary>The objects the construction is built on, the first being its main one.</summary>
    public List<ObjectId> Drivers { get; }
}

public sealed class UserAutoConstructionObject(IEnumerable<string> drivers)
    : PassiveConstructionObject(eObjectType.kUserAutoConstructionObject, drivers)
{
    /// <summary>The objects of the model this construction made.</summary>
    public FilerObject[] CreatedObjects =>
        DatabaseManager.All().Where(o => ReferenceEquals(o.DrivingPassiveConstructionObject, this)).ToArray();
}

/// <summary>A user-defined connection: the constructions and objects it drives.</summary>
public sealed class UserDefinedConnectionInstance(IEnumerable<string> drivens)
    : FilerObject(eObjectType.kUserDefinedConnectionInstance)
{
    public List<ObjectId> Drivens { get; } = drivens.Select(h => new ObjectId(h)).ToList();
}
