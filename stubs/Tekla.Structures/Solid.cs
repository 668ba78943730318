// Stand-in for Tekla.Structures.Model.Solid and Tekla.Structures.Solid of the Tekla Open API: a
// part's solid as its faces, each with its outward normal and its loops of vertices.
using System.Collections.Generic;
using System.Linq;
using Tekla.Structures.Geometry3d;

namespace Tekla.Structures.Model
{
	public class Solid
	{
		public enum SolidCreationTypeEnum
		{
			RAW,
			NORMAL,
			FITTED,
			PLANECUTTED,
			HIGH_ACCURACY,
		}

		private readonly List<Tekla.Structures.Solid.Face> _faces;

		internal Solid(IEnumerable<Tekla.Structures.Solid.Face> faces)
		{
			_faces = faces.ToList();
		}

		public Tekla.Structures.Solid.FaceEnumerator GetFaceEnumerator() => new Tekla.Structures.Solid.FaceEnumerator(_faces);
	}
}

namespace Tekla.Structures.Solid
{
	public class Face
	{
		internal Face(Vector normal, IReadOnlyList<IReadOnlyList<Point>> loops)
		{
			Normal = normal;
			Loops = loops;
		}

		public Vector Normal { get; }

		internal IReadOnlyList<IReadOnlyList<Point>> Loops { get; }

		public LoopEnumerator GetLoopEnumerator() => new LoopEnumerator(Loops.Select(l => new Loop(l)).ToList());
	}

	public class Loop
	{
		private readonly IReadOnlyList<Point> _vertices;

		internal Loop(IReadOnlyList<Point> vertices)
		{
			_vertices = vertices;
		}

		public VertexEnumerator GetVertexEnumerator() => new VertexEnumerator(_vertices);
	}

	/// <summary>Walks a list; after the end, Current stays at the last item (null for an empty list).</summary>
	public abstract class ListEnumerator<T> where T : class
	{
		private readonly IReadOnlyList<T> _items;
		private int _index = -1;

		internal ListEnumerator(IReadOnlyList<T> items)
		{
			_items = items;
		}

		public T Current => _items.Count == 0 || _index < 0 ? null : _items[System.Math.Min(_index, _items.Count - 1)];

		public bool MoveNext()
		{
			if (_index < _items.Count)
			{
				_index++;
			}

			return _index < _items.Count;
		}
	}

	public class FaceEnumerator : ListEnumerator<Face>
	{
		internal FaceEnumerator(IReadOnlyList<Face> faces) : base(faces)
		{
		}
	}

	public class LoopEnumerator : ListEnumerator<Loop>
	{
		internal LoopEnumerator(IReadOnlyList<Loop> loops) : base(loops)
		{
		}
	}

	public class VertexEnumerator : ListEnumerator<Point>
	{
		internal VertexEnumerator(IReadOnlyList<Point> vertices) : base(vertices)
		{
		}
	}
}
