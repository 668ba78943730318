using System.Globalization;
using System.Reflection;
using System.Runtime.CompilerServices;
using PrideZa.DataModel.CrossSections.Shapes;

namespace PrideZa.DataModel.CrossSections.Services;

/// <summary>
/// The name a cross-section is shown by.
/// </summary>
public static class CrossSectionNames
{
    /// <summary>
    /// The user's name when there is one; otherwise a default name from the shape: its kind and its dimensions
    /// joined by "x", in the cross-section's name unit (<see cref="SingleComponentCrossSection.DefaultNameLengthScale"/>,
    /// millimetres when unset). Only the dimensions a shape cannot be made without are named, in the order the shape
    /// declares them; a composed shape names its component's after its own, and angles and mirror flags are not
    /// named. For example, a rolled I 0.3 wide and 0.6 high with 0.02 flanges and a 0.012 web is
    /// "SteelRolledI 300x600x20x12".
    /// </summary>
    public static string GetName(this SingleComponentCrossSection crossSection)
    {
        if (!string.IsNullOrWhiteSpace(crossSection.UserName))
        {
            return crossSection.UserName;
        }

        double scale = crossSection.DefaultNameLengthScale ?? SingleComponentCrossSection.MillimetresPerMetre;
        var dimensions = new List<string>();
        Dimensions(crossSection.Shape, scale, dimensions);
        return dimensions.Count == 0
            ? crossSection.Shape.GetType().Name
            : crossSection.Shape.GetType().Name + " " + string.Join("x", dimensions);
    }

    private static void Dimensions(Shape shape, double scale, List<string> into)
    {
        foreach (PropertyInfo property in shape.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (!property.IsDefined(typeof(RequiredMemberAttribute)) || property.Name.Contains("Angle", StringComparison.Ordinal))
            {
                continue;
            }

            object? value = property.GetValue(shape);
            switch (value)
            {
                case double length:
                    into.Add((length * scale).ToString("0.##", CultureInfo.InvariantCulture));
                    break;
                case int count:
                    into.Add(count.ToString(CultureInfo.InvariantCulture));
                    break;
            }
        }

        foreach (PropertyInfo property in shape.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
        {
            if (property.PropertyType.IsAssignableTo(typeof(Shape)) && property.GetValue(shape) is Shape component)
            {
                Dimensions(component, scale, into);
            }
        }
    }
}
