using CI.DataModel;
using CI.Geometry3D;
using CI.Common.CheckMember;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.Structure;
using PrideZa.Store.ProjectItemsGrouping;
using Redux;
using System;

using UndoRedo = PrideZa.UndoRedoOperations.UndoRedo;

namespace PrideZa.Store.States
{
    /// <summary>
    /// Identification of selected item.
    /// </summary>
    public sealed class SelectedItem
    {
        /// <summary>
        /// Initializes a new instance of the SelectedItem class.
        /// </summary>
        /// <param name="id">Unique identifier of selected item</param>
        /// <param name="typenew">Type of selected item</param>
        /// <param name="uniqueName">Cleaned unique name of selected item</param>
        public SelectedItem(int id, Type typenew, string uniqueName = "")
        {
            // uniqueName defaults to an empty string.
            Id = id;
            UniqueName = uniqueName;
            Type = typenew;
        }

        public SelectedItem(SelectedItem source) : this(source.Id, source.Type, source.UniqueName) { }

        /// <summary>
        /// Id -1 with type SelectedItem, so none of the IsX helpers below match it.
        /// </summary>
        public static readonly SelectedItem None = new SelectedItem(-1, typeof(SelectedItem), "");

        /// <summary>
        /// The unique identifier of selected <see cref="ISubStructure"/> or <see cref="IConnectionPoint"/>.
        /// </summary>
        public int Id { get; }

        /// <summary>
        /// The type of selected item.
        /// </summary>
        public Type Type { get; }

        /// <summary>
        /// Cleaned unique name of selected item
        /// </summary>
        public string UniqueName { get; }

        /// <summary>
        /// Get string representation
        /// </summary>
        public override string ToString()
        {
            // Prints the type's full name, then Id and UniqueName, separated by " : ".
            return $"{Type}: {Id} : {UniqueName}";
        }

        public object Clone()
        {
            // All properties are get-only, so a shallow copy shares Type and UniqueName. Callers
            // must cast the result.
            return this.MemberwiseClone();
        }
    }

    /// <summary>
    /// Helper class for checking types
    /// </summary>
    public static class SelectedItemHelpers
    {
        /// <summary>
        /// Checks the type of selected item
        /// </summary>
        public static bool IsType<T>(this SelectedItem item)
        {
            // A null item gives false, so every IsX helper below accepts null.
            if (item == null)
            {
                return false;
            }
            // IsAssignableFrom also accepts derived and implementing types. An item whose Type is
            // a class implementing IConnectionPoint passes IsConnectionPoint.
            return typeof(T).IsAssignableFrom(item.Type);
        }

        /// <summary>
        /// Is material selected
        /// </summary>
        public static bool IsMaterial(this SelectedItem item)
        {
            return (item.IsType<IMaterial>());
        }

        /// <summary>
        /// Is bolt assembly selected
        /// </summary>
        public static bool IsBoltAssembly(this SelectedItem item)
        {
            return (item.IsType<IBoltAssembly>());
        }

        /// <summary>
        /// Is crosssection selected
        /// </summary>
        public static bool IsCrossSection(this SelectedItem item)
        {
            return (item.IsType<ICrossSection>());
        }

        /// <summary>
        /// is connection selected
        /// </summary>
        public static bool IsConnectionPoint(this SelectedItem item)
        {
            return (item.IsType<IConnectionPoint>());
        }

        /// <summary>
        /// Is any structural element selected
        /// </summary>
        public static bool IsSubStructure(this SelectedItem item)
        {
            return (item.IsType<ISubStructure>());
        }

        /// <summary>
        /// Is <see cref="IConcreteWall"/> selected.
        /// </summary>
        /// <param name="item">Selected item.</param>
        /// <returns>True, if <see cref="IConcreteWall"/> is selected; otherwise, false.</returns>
        public static bool IsConcreteWall(this SelectedItem item)
        {
            return item.IsType<IConcreteWall>();
        }

        /// <summary>
        /// Is <see cref="IMember2D"/> selected.
        /// </summary>
        /// <param name="item">Selected item.</param>
        /// <returns>True, if <see cref="IMember2D"/> is selected; otherwise, false.</returns>
        public static bool IsMember2d(this SelectedItem item)
        {
            return item.IsType<IMember2D>();
        }

        /// <summary>
        /// Is <see cref="SortedConGroup"/> selected.
        /// </summary>
        /// <param name="item">Selected item.</param>
        /// <returns>True, if <see cref="SortedConGroup"/> is selected; otherwise, false.</returns>
        public static bool IsSortedConGroup(this SelectedItem item)
        {
            return item.IsType<SortedConGroup>();
        }

        public static bool IsDesignMember(this SelectedItem item)
        {
            return item.IsType<IDesignMember>();
        }

        public static bool IsNode(this SelectedItem item)
        {
            // A node is recognised by the IPoint3D type.
            return item.IsType<IPoint3D>();
        }
    }
}
