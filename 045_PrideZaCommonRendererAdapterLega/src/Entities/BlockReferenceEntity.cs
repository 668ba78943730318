using CI.Geometry3D;
using CI.GraphicModel.GraphicEntities;

using PrideZa.Common.Renderer.Core;
using PrideZa.Common.Renderer.D3D11;
using PrideZa.Geometry;
using Matrix44 = PrideZa.Geometry.Matrix44;
using Point3D = PrideZa.Geometry.Point3D;

namespace PrideZa.Common.Renderer.Adapter.Legacy.Entities
{
	/// <summary>
	/// One placed instance of a block: the block's parts are drawn in the renderer's own space, each
	/// one placed by <see cref="TransformOf"/> through the instance's <see cref="Placement"/>.
	/// </summary>
	internal sealed class BlockReferenceEntity : RendererEntity, IBlockReference
	{
		private string _blockName;

		public BlockReferenceEntity(string blockName, Matrix44 placement)
		{
			_blockName = blockName;
			// The placement carries all of the instance's state: origin at the insertion point,
			// axes scaled and turned.
			Placement = placement;
		}

		public string BlockName { get => _blockName; set => throw Unsupported.Member(); }

		/// <summary>
		/// The instance's own placement — origin the insertion point, axes scaled and turned.
		/// </summary>
		internal Matrix44 Placement { get; private set; }

		public IPoint3D InsertionPoint
		{
			// Only the origin is exposed. Scale factors throw.
			get => new CI.Geometry3D.Point3D(Placement.Origin.X, Placement.Origin.Y, Placement.Origin.Z);
			set
			{
				// WithOrigin keeps the axes, so moving the insertion point keeps scale and turn.
				Placement = Placement.WithOrigin(PointOf(value));
				OnGeometryChanged();
			}
		}

		public double ScaleFactorX => throw Unsupported.Member();

		public double ScaleFactorY => throw Unsupported.Member();

		public double ScaleFactorZ => throw Unsupported.Member();

		/// <summary>
		/// A block reference has no material of its own; it is drawn as its block's parts.
		/// </summary>
		internal override Material Material => throw new System.InvalidOperationException("A block reference is drawn as its block's parts.");

		/// <summary>
		/// An instance at the insertion point, turned about Z by the rotation, its axes scaled by
		/// the three factors.
		/// </summary>
		public static BlockReferenceEntity Scaled(string blockName, Point3D insertion, double sx, double sy, double sz, double rotation)
		{
			var rotated = Matrix44.RotationZ(rotation);
			// Each axis of the Z rotation is scaled on its own. With rotation 0 and sx=2, AxisX
			// becomes (2,0,0).
			return new BlockReferenceEntity(blockName, Matrix44.FromAxes(insertion, rotated.AxisX * sx, rotated.AxisY * sy, rotated.AxisZ * sz));
		}

		public void TransformEntity(IEntity block) => throw Unsupported.Member();

		/// <summary>
		/// The placement of one part of the block: the instance's matrix, its origin moved to where
		/// the part's origin lands.
		/// </summary>
		internal Matrix44 TransformOf(Point3D partOrigin) => Placement.WithOrigin(Placement * partOrigin);

		/// <summary>
		/// Never built: a block reference is drawn as its block's parts.
		/// </summary>
		internal override MeshData BuildMesh(D3D11Engine engine, out Point3D origin)
			=> throw new System.InvalidOperationException("A block reference is drawn as its block's parts.");

		protected override void TransformGeometry(Matrix44 transform)
			=> Placement = Matrix44.FromAxes(transform * Placement.Origin, transform * Placement.AxisX, transform * Placement.AxisY, transform * Placement.AxisZ);
	}
}
