using System.Collections.Generic;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities
{
	/// <summary>
	/// A named block and the entities drawn for it; only its name and entities are carried.
	/// </summary>
	internal sealed class BlockEntity : IBlock
	{
		private string _name;

		public BlockEntity(string name)
		{
			_name = name;
			Entities = new List<IEntity>();
		}

		/// <summary>
		/// The setter always throws.
		/// </summary>
		public string Name { get => _name; set => throw Unsupported.Member(); }

		/// <summary>
		/// The only member that can be both read and written. BasePoint and Description throw.
		/// </summary>
		public List<IEntity> Entities { get; set; }

		public IPoint3D BasePoint { get => throw Unsupported.Member(); set => throw Unsupported.Member(); }

		public string Description { get => throw Unsupported.Member(); set => throw Unsupported.Member(); }
	}
}
