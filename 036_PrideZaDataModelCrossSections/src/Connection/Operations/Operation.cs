namespace PrideZa.DataModel.Connection.Operations;

/// <summary>
/// An operation of a connection design: it adds plates, members, fasteners, welds or cuts.
/// </summary>
public abstract record Operation : Entity
{
    public string Name { get; set; }

    public bool IsActive { get; set; }
}
