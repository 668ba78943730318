using System.Reflection;

namespace PrideZa.CssData.Shapes;

/// <summary>
/// The catalogue of shape types: each type implementing <see cref="ICssShape"/> in this assembly
/// that declares a static <c>Guid Id</c>. Material slots come from the type's static
/// <c>MaterialSlots</c>; a composed shape is one whose <c>Subshape</c> is itself a shape.
/// </summary>
public static class ShapeId
{
    private static readonly Lazy<Dictionary<Guid, Type>> TypesById = new(() =>
        typeof(ICssShape).Assembly.GetTypes()
            .Where(t => !t.IsAbstract && typeof(ICssShape).IsAssignableFrom(t))
            .Select(t => (Type: t, Field: t.GetField("Id", BindingFlags.Public | BindingFlags.Static)))
            .Where(x => x.Field?.FieldType == typeof(Guid))
            .ToDictionary(x => (Guid)x.Field!.GetValue(null)!, x => x.Type));

    private static readonly Lazy<Dictionary<Type, Guid>> IdsByType = new(() =>
        TypesById.Value.ToDictionary(x => x.Value, x => x.Key));

    public static Guid GetId(ICssShape shape) => GetId(shape.GetType());

    private static Guid GetId(Type shapeType) =>
        IdsByType.Value.TryGetValue(shapeType, out var id)
            ? id
            : throw new ArgumentException($"The type {shapeType} is not a known cross-section shape.", nameof(shapeType));

    public static Type GetType(Guid id) =>
        TypesById.Value.TryGetValue(id, out var type)
            ? type
            : throw new ArgumentException($"No cross-section shape has the id {id}.", nameof(id));

    /// <summary>
    /// The slots of this shape; a general cross-section has one Body slot per part (at least one).
    /// </summary>
    public static MaterialSlotType[] GetMaterialSlots(ICssShape shape) =>
        shape is ShapeSteelGcss gcss
            ? Enumerable.Repeat(MaterialSlotType.Body, Math.Max(1, gcss.Data.Components.Count)).ToArray()
            : GetMaterialSlots(shape.GetType());

    public static MaterialSlotType[] GetMaterialSlots(Type shapeType)
    {
        GetId(shapeType);
        return shapeType.GetField("MaterialSlots", BindingFlags.Public | BindingFlags.Static)?.GetValue(null) as MaterialSlotType[] ?? [];
    }

    /// <summary>
    /// For a composed shape (one built of a sub-shape, such as a box of two I sections) the id of
    /// the sub-shape's type; null for any other shape.
    /// </summary>
    public static Guid? GetSubShapeId(Type shapeType)
    {
        Type? subShapeType = shapeType.GetProperty("Subshape", BindingFlags.Public | BindingFlags.Instance)?.PropertyType;
        return subShapeType is not null && typeof(ICssShape).IsAssignableFrom(subShapeType) ? GetId(subShapeType) : null;
    }
}
