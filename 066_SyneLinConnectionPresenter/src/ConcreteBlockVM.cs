/*
 * Wraps a concrete block so it can take part in the presentation model, keeping the block as
 * Subject and building a plate-shaped Geometry from it once, in the constructor. CreateGeometry
 * turns the block's outline region into a plate whose thickness equals the block depth. The
 * presenter manager passes this geometry, the subject and the drawing flag to its concrete block
 * presenter.
 */
using CI.DataModel;
using SyneLin.Connections.Model;
using System;

namespace SyneLin.ConnectionPresenter
{
	public class ConcreteBlockVM : global::CI.DataModel.IModelItem, IComparable
	{
		private IConcreteBlock subject;
		public ConcreteBlockVM(IConcreteBlock subject, bool drawSurfacesForActualOperation = false)
		{
			this.subject = subject;
			DrawSurfacesForActualOperation = drawSurfacesForActualOperation;
			// Geometry is assigned only here, so it reflects the block as it was when this wrapper
			// was built.
			Geometry = CreateGeometry(subject);
		}

		public IConcreteBlock Subject
		{
			get
			{
				return subject;
			}
		}

		public bool DrawSurfacesForActualOperation { get; }

		public IPlate Geometry { get; private set; }

		/// <summary>
		/// Returns null when the block has no geometry. Example: a block with Depth 0.4 has its
		/// region moved 0.2 along its negative local Z axis, and the plate gets Thickness 0.4.
		/// </summary>
		public static IPlate CreateGeometry(IConcreteBlock block)
		{
			if (block.Geometry == null)
			{
				return null;
			}

			Connections.Model.Plate geometry = new Connections.Model.Plate();
			CI.Geometry3D.Region3D region = new CI.Geometry3D.Region3D(block.Geometry);
			// move geometry to middle of block according to depth
			CI.Geometry3D.Vector3D move = block.LCS.AxisZ * -block.Depth / 2;
			CI.Geometry3D.GeomOperation.Move(region, move);
			geometry.ResetGeometry(region);
			geometry.Thickness = block.Depth;
			// An explicit cast, so a block material that is not an IMaterial throws here.
			geometry.Material = (CI.StructModel.Libraries.Material.IMaterial)block.Material;
			geometry.Name = block.Name;
			return geometry;
		}

		#region IModelItem Members

		public System.Guid ContainerID
		{
			get { throw new NotImplementedException(); }
		}

		public int Id
		{
			get
			{
				throw new NotImplementedException();
			}
			set
			{
				throw new NotImplementedException();
			}
		}

		public string Name { get; set; }

		public void Modify()
		{
			throw new NotImplementedException();
		}

		public void NotifyAllChanges()
		{
			throw new NotImplementedException();
		}

		#endregion IModelItem Members

		#region IComparable Members

		public int CompareTo(object obj)
		{
			throw new NotImplementedException();
		}

		#endregion IComparable Members
	}
}
