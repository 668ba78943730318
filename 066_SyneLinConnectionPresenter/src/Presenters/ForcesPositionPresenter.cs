/*
 * Marks a forces position with a red cross of two line segments centred on the point, one along
 * the LCS Y axis and one along the Z axis. Each arm reaches ArmLength to either side, so with
 * 0.016 each segment is 0.032 long. Both lines go into one new draw entity, and each line points
 * back to that entity.
 */
using CI.DataModel;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.EyeshotAdapter;
using CI.PresentationStrategy;
using CI.Presenter;
using SyneLin.ConnectionPresenter.Connection;
using System.Collections.Generic;
using System.Windows.Media;

namespace SyneLin.ConnectionPresenter.Presenters;

public class ForcesPositionPresenter : IPresenter
{
  private const double ArmToSphereRadius = 0.8;
  public const double ArmLength = 0.016;
  private ForcesPositionVM position;

  public ForcesPositionPresenter(ForcesPositionVM position) => this.position = position;

  public IModelItem DataElement
  {
    get => this.position;
    set => this.position = value as ForcesPositionVM;
  }

  public IPoint3D Point => this.position.Point;

  public double Size => ArmLength;

  public float LineThickness => 2f;

  public Color Color => Colors.Red;

  public IDrawEntity PrepareDrawEntity()
  {
    IDrawEntity drawEntity = new DrawEntity();
    this.AddArm(drawEntity, this.position.LCS.AxisY);
    this.AddArm(drawEntity, this.position.LCS.AxisZ);
    return drawEntity;
  }

  public IList<IDrawEntity> PrepareAssociatedDrawEntities() => (IList<IDrawEntity>) null;

  private void AddArm(IDrawEntity drawEntity, Vector3D direction)
  {
    // Normalising first makes the arm length independent of the axis vector's magnitude.
    Vector3D v = direction.Normalize * this.Size;
    // Runs from Point − v to Point + v, so the segment is centred on the position.
    ILine armLine = GraphicModelFactory.CreateLine(GeomOperation.Add(this.Point, -v), GeomOperation.Add(this.Point, v));
    armLine.LineStyle = LinePattern.Solid;
    armLine.Color = this.Color;
    armLine.LineWeight = this.LineThickness;
    // Links the line back to the entity that owns it.
    armLine.EntityData = drawEntity;
    drawEntity.Entities.Add(armLine);
  }
}
