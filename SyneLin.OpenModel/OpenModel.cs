using System.Collections;
using System.Reflection;
using SyneLin.OpenModel.Connection;
using SyneLin.OpenModel.CrossSection;
using SyneLin.OpenModel.Geometry3D;
using SyneLin.OpenModel.Loading;
using SyneLin.OpenModel.Material;
using SyneLin.OpenModel.Model;

namespace SyneLin.OpenModel
{
	/// <summary>
	/// The open model: lists of its items by kind, which refer to each other through
	/// <see cref="ReferenceElement"/>, and the connection data of its joints. It reads and writes with
	/// <c>XmlSerializer</c>; after reading, <see cref="ReferenceElementsReconstruction"/> finds the items
	/// that references point to again.
	/// </summary>
	public partial class OpenModel
	{
		public OriginSettings OriginSettings { get; set; }

		public List<Point3D> Point3D { get; set; } = new List<Point3D>();
		public List<LineSegment3D> LineSegment3D { get; set; } = new List<LineSegment3D>();
		public List<ArcSegment3D> ArcSegment3D { get; set; } = new List<ArcSegment3D>();
		public List<PolyLine3D> PolyLine3D { get; set; } = new List<PolyLine3D>();
		public List<Region3D> Region3D { get; set; } = new List<Region3D>();

		public List<MatSteel> MatSteel { get; set; } = new List<MatSteel>();
		public List<MatConcrete> MatConcrete { get; set; } = new List<MatConcrete>();
		public List<MatReinforcement> MatReinforcement { get; set; } = new List<MatReinforcement>();
		public List<MatPrestressSteel> MatPrestressSteel { get; set; } = new List<MatPrestressSteel>();
		public List<MatWelding> MatWelding { get; set; } = new List<MatWelding>();
		public List<MaterialBoltGrade> MatBoltGrade { get; set; } = new List<MaterialBoltGrade>();
		public List<BoltAssembly> BoltAssembly { get; set; } = new List<BoltAssembly>();
		public List<Pin> Pin { get; set; } = new List<Pin>();

		public List<CrossSection.CrossSection> CrossSection { get; set; } = new List<CrossSection.CrossSection>();

		public List<Element1D> Element1D { get; set; } = new List<Element1D>();
		public List<Member1D> Member1D { get; set; } = new List<Member1D>();
		public List<Span> Span { get; set; } = new List<Span>();
		public List<Taper> Taper { get; set; } = new List<Taper>();
		public List<Element2D> Element2D { get; set; } = new List<Element2D>();
		public List<Member2D> Member2D { get; set; } = new List<Member2D>();

		public List<LoadGroup> LoadGroup { get; set; } = new List<LoadGroup>();
		public List<LoadCase> LoadCase { get; set; } = new List<LoadCase>();
		public List<LoadInPoint> LoadInPoint { get; set; } = new List<LoadInPoint>();
		public List<LoadOnSurface> LoadOnSurface { get; set; } = new List<LoadOnSurface>();
		public List<CombiInput> CombiInput { get; set; } = new List<CombiInput>();

		public List<ConnectionPoint> ConnectionPoint { get; set; } = new List<ConnectionPoint>();
		public List<ConnectionData> Connections { get; set; } = new List<ConnectionData>();

		/// <summary>
		/// Puts an item into the list of its kind. An item without an id (0) gets the next free id of
		/// that list, so references made to it afterwards or before stay unique.
		/// </summary>
		public void AddObject(OpenElementId obj)
		{
			ArgumentNullException.ThrowIfNull(obj);
			IList list = ListFor(obj.GetType())
				?? throw new ArgumentException($"The open model has no list for items of type '{obj.GetType().Name}'.", nameof(obj));
			if (obj.Id == 0)
			{
				obj.Id = list.Cast<OpenElementId>().Select(item => item.Id).DefaultIfEmpty(0).Max() + 1;
			}

			list.Add(obj);
		}

		/// <summary>
		/// Sets <see cref="ReferenceElement.Element"/> of every reference in the model that has none, by
		/// finding the item of the reference's type name and id in the model's lists. References to the
		/// items of one connection (plates, beams, ...) are looked up among that connection's items first,
		/// since those ids are unique only within a connection.
		/// </summary>
		/// <param name="throwIfUnresolved">When true, a reference that points to no item of the model is an error; otherwise it stays unresolved.</param>
		public void ReferenceElementsReconstruction(bool throwIfUnresolved)
		{
			var modelItems = IndexItems(ModelLists().SelectMany(list => list.Cast<object>()));
			var visited = new HashSet<object>(ReferenceEqualityComparer.Instance);

			foreach (IList list in ModelLists())
			{
				foreach (object item in list)
				{
					Resolve(item, modelItems, null, visited, throwIfUnresolved);
				}
			}

			foreach (ConnectionData connection in Connections ?? new List<ConnectionData>())
			{
				if (connection == null)
				{
					continue;
				}

				var connectionItems = IndexItems(ConnectionItems(connection));
				Resolve(connection, modelItems, connectionItems, visited, throwIfUnresolved);
			}
		}

		private static readonly System.Collections.Concurrent.ConcurrentDictionary<Type, string> TypeNames = new();

		/// <summary>
		/// The type name references give to items of <paramref name="itemType"/>: the name of the
		/// model's list that takes them, or the type's own name when no list does.
		/// </summary>
		internal static string TypeNameOf(Type itemType) =>
			TypeNames.GetOrAdd(itemType, type => ListPropertyFor(type)?.Name ?? type.Name);

		private IEnumerable<IList> ModelLists()
		{
			foreach (PropertyInfo property in ListProperties())
			{
				if (property.GetValue(this) is IList list)
				{
					yield return list;
				}
			}
		}

		private static IEnumerable<PropertyInfo> ListProperties() =>
			typeof(OpenModel).GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.PropertyType.IsGenericType
					&& p.PropertyType.GetGenericTypeDefinition() == typeof(List<>)
					&& typeof(OpenElementId).IsAssignableFrom(p.PropertyType.GetGenericArguments()[0]));

		private IList ListFor(Type itemType)
		{
			PropertyInfo best = ListPropertyFor(itemType);
			if (best == null)
			{
				return null;
			}

			if (best.GetValue(this) is not IList list)
			{
				list = (IList)Activator.CreateInstance(best.PropertyType);
				best.SetValue(this, list);
			}

			return list;
		}

		private static PropertyInfo ListPropertyFor(Type itemType)
		{
			PropertyInfo best = null;
			foreach (PropertyInfo property in ListProperties())
			{
				Type elementType = property.PropertyType.GetGenericArguments()[0];
				if (!elementType.IsAssignableFrom(itemType))
				{
					continue;
				}

				// The most derived list that takes the item wins (a LineSegment3D goes to LineSegment3D).
				if (best == null || best.PropertyType.GetGenericArguments()[0].IsAssignableFrom(elementType))
				{
					best = property;
				}
			}

			return best;
		}

		private static IEnumerable<object> ConnectionItems(ConnectionData connection)
		{
			foreach (PropertyInfo property in typeof(ConnectionData).GetProperties())
			{
				if (property.GetValue(connection) is IList list)
				{
					foreach (object item in list)
					{
						yield return item;
					}
				}
			}
		}

		private static Dictionary<(string, int), OpenElementId> IndexItems(IEnumerable<object> items)
		{
			// An item is found by the type name references give it and by its own type name, which
			// models written elsewhere may use.
			var index = new Dictionary<(string, int), OpenElementId>();
			foreach (OpenElementId item in items.OfType<OpenElementId>())
			{
				index.TryAdd((TypeNameOf(item.GetType()), item.Id), item);
				index.TryAdd((item.GetType().Name, item.Id), item);
			}

			return index;
		}

		private static void Resolve(object node, Dictionary<(string, int), OpenElementId> modelItems,
			Dictionary<(string, int), OpenElementId> connectionItems, HashSet<object> visited, bool throwIfUnresolved)
		{
			if (node == null || node is string || node.GetType().IsValueType || !visited.Add(node))
			{
				return;
			}

			if (node is ReferenceElement reference)
			{
				if (reference.Element == null && reference.TypeName != null)
				{
					var key = (reference.TypeName, reference.Id);
					if (connectionItems != null && connectionItems.TryGetValue(key, out var local))
					{
						reference.Element = local;
					}
					else if (modelItems.TryGetValue(key, out var item))
					{
						reference.Element = item;
					}
					else if (throwIfUnresolved)
					{
						throw new InvalidDataException($"The open model has no {reference.TypeName} with id {reference.Id}.");
					}
				}

				return;
			}

			if (node is IEnumerable sequence)
			{
				foreach (object item in sequence)
				{
					Resolve(item, modelItems, connectionItems, visited, throwIfUnresolved);
				}

				return;
			}

			if (node.GetType().Namespace?.StartsWith("SyneLin.OpenModel", StringComparison.Ordinal) != true)
			{
				return;
			}

			foreach (PropertyInfo property in node.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
			{
				if (property.GetIndexParameters().Length == 0 && property.CanRead && !property.PropertyType.IsValueType
					&& property.PropertyType != typeof(string))
				{
					Resolve(property.GetValue(node), modelItems, connectionItems, visited, throwIfUnresolved);
				}
			}
		}
	}
}
