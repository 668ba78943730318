/*
 * Turns one connected beam into drawable polyline entities for a connection view. The class is
 * both the presenter and the data source that its polyline draw strategy reads back.
 * PrepareDrawEntity gets an arrow polyline strategy from the factory and runs it once per polyline
 * of the beam's reference-line geometry, merging the results into one entity. That geometry is
 * built lazily from the beam and the setup flags, and it is cleared on each PrepareDrawEntity call
 * and whenever DataElement changes. Most drawing properties branch on the setup's
 * PresentsInternalForces and DrawBeamModel flags.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using CI.Common.Exceptions;
using CI.DataModel;
using CI.EyeshotAdapter;
using CI.Geometry3D;
using CI.GraphicModel;
using CI.GraphicModel.GraphicEntities;
using CI.GraphicModel.Strategy;
using CI.GraphicModel.Strategy.PolylineStrategy;
using CI.Presenter;
using CI.PresentationStrategy;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Structure;
using SyneLin.ConnectionPresenter.Presenters;
using SyneLin.Connections.Model;
using SyneLin.WsBase;
using SyneLin.WsBase.SharedSettings;
using PrideZa.Diagnostics;
using System.Windows;

namespace SyneLin.ConnectionPresenter
{
    public class ConnectedBeamPresenter : IPresenter, IPolylineDrawStrategyData
	{
		/// <summary>
		/// Static, so every sphere built by any instance of this presenter carries this same object
		/// as its DataElement.
		/// </summary>
		private static readonly object SphereDataElement = new object();
		private IConnectionPresenterSetup connectionPresentSetup;
		private readonly IIdeaLogger ideaLogger;
        /// <summary>
        /// Opaque black (alpha 255, RGB 0,0,0), used only for the beam-model sphere mesh.
        /// </summary>
        private Color staticModelColor = System.Windows.Media.Color.FromArgb(255, 0, 0, 0);
        /// <summary>
        /// The setup may be null here; CreateReferenceLineGeometry then yields null. Most property
        /// getters read the setup directly.
        /// </summary>
        public ConnectedBeamPresenter(IConnectionPresenterSetup connectionPresentSetup, IConnectedBeam beam)
		{
			this.connectionPresentSetup = connectionPresentSetup;
			Beam = beam;
            this.ideaLogger = IdeaDiagnostics.GetLogger("synelin.connectionpresenter.connectedbeampresenter");
        }

        public IModelItem DataElement
        {
            get { return Beam as IModelItem; }
            // A value that is not an IConnectedBeam leaves Beam null. Dropping the cached geometry
            // makes the next ReferenceLineGeometry read rebuild it from the new beam.
            set
            {
                Beam = value as IConnectedBeam;
                this.referenceLineGeometry = null;
            }
        }

        private IConnectedBeam Beam { get; set; }

		/// <summary>
		/// Lazy cache of the polylines to draw; null means not built yet.
		/// </summary>
		private System.Collections.Generic.IList<CI.Geometry3D.IPolyLine3D> referenceLineGeometry;
		internal IList<IPolyLine3D> ReferenceLineGeometry
		{
			get
			{
				// A null result from CreateReferenceLineGeometry is never kept, so it is
				// recomputed on every read until it yields a list.
				return referenceLineGeometry ?? (referenceLineGeometry = CreateReferenceLineGeometry());
			}
		}

		/// <summary>
		/// Picks the geometry in this order: null without a reference line or setup; the legacy
		/// variants when internal forces are off; the reference line as a new PolyLine3D when the
		/// beam model is drawn; otherwise the axis extended past its far end.
		/// </summary>
		private IList<IPolyLine3D> CreateReferenceLineGeometry()
		{
			if (Beam.ReferenceLine == null || connectionPresentSetup == null)
				return null;

			bool presentsBeamAxisWithForcesByExtending = connectionPresentSetup.PresentsInternalForces;
			if (!presentsBeamAxisWithForcesByExtending)
				return LegacyReferenceLineGeometry();

			bool drawBeamModel = connectionPresentSetup.DrawBeamModel;
			if (drawBeamModel)
				return new List<IPolyLine3D> { new PolyLine3D(Beam.ReferenceLine) };

			return new List<IPolyLine3D> { PresenterOperations.ExtendAxisPastFarEnd(Beam, Beam.ReferenceLine) };
		}

		/// <summary>
		/// With the beam model drawn, uses the beam-model reference line. For a non-arrow strategy
		/// it returns the plain reference line. Otherwise it stretches one end of the reference
		/// line by a stub length along the beam's local x axis.
		/// </summary>
		private IList<IPolyLine3D> LegacyReferenceLineGeometry()
		{
			bool drawBeamModel = connectionPresentSetup.DrawBeamModel;
			if (drawBeamModel)
				return PresenterOperations.BeamModelReferenceLine(Beam);

			bool isArrow = (PolylineStrategyTypes)TypeStrategy == PolylineStrategyTypes.Arrow;
			if (!isArrow) return new List<IPolyLine3D> { Beam.ReferenceLine };

			// Default extension of 0.2 when the beam has no stub; with a stub, the length of the
			// first element of the stub's reference line is used instead.
			double stubLength = 0.2;
			var lcs = (Beam as ICompoundConnectionPart).LCS as Matrix44;
			IPoint3D endPoint = null;
			var points = GeomOperation.GetPolylinePoints(Beam.ReferenceLine);
			if (Beam.Stub != null)
			{
				var stub = Beam.Stub as IConnectedBeam;
				stubLength = GeomOperation.GetLength(stub.ReferenceLine[0]);
			}
			// Beams in the first half of the reference line are extended past the last point, the
			// others before the first point.
			if (Beam.PositionOnRefLine < 0.5)
			{
				IPoint3D lstubEndPoint1 = new Point3D(stubLength, 0, 0);
				// Transforming (stubLength,0,0) and subtracting the LCS origin leaves only the
				// rotated direction. For example, if local x runs along global Y and stubLength is
				// 0.2, the vector is (0,0.2,0), whatever the origin.
				lstubEndPoint1 = lcs.TransformToGCS(lstubEndPoint1);
				var rotatedVec = GeomOperation.Subtract(lstubEndPoint1, lcs.Origin);
				endPoint = GeomOperation.Add(points[points.Count - 1], rotatedVec);
			}
			else
			{
				// The negative length points along local -x, so the extension grows backwards from
				// the first point.
				IPoint3D lstubEndPoint1 = new Point3D(-stubLength, 0, 0);
				lstubEndPoint1 = lcs.TransformToGCS(lstubEndPoint1);
				var rotatedVec = GeomOperation.Subtract(lstubEndPoint1, lcs.Origin);
				endPoint = GeomOperation.Add(points[0], rotatedVec);
			}
			var tmpFirstPoint = new Point3D(endPoint);
			var refLineReplaced = new PolyLine3D(Beam.ReferenceLine);
			if (Beam.PositionOnRefLine < 0.5)
			{
				// The last segment's end point is moved rather than a new segment added, so the
				// segment count of the line stays the same.
				var seg = refLineReplaced.Segments.LastOrDefault();
				if (seg != null)
				{
					seg.EndPoint = tmpFirstPoint;
					return new List<IPolyLine3D> { refLineReplaced };
				}
			}
			else
			{
				// The first segment's start point is moved to the extended point instead.
				var segFirst = refLineReplaced.Segments.FirstOrDefault();
				if (segFirst != null)
				{
					segFirst.StartPoint = tmpFirstPoint;
					return new List<IPolyLine3D> { refLineReplaced };
				}
			}
			// offset was not handled so return the original line
			return new List<IPolyLine3D> { Beam.ReferenceLine };
		}

		/// <summary>
		/// Clears the cached geometry first, so it reflects the current setup flags. It returns
		/// null when the factory gives no strategy, and it also returns null for an empty polyline
		/// list. A null geometry throws MissingCrossSectionException naming the beam, or "unknown"
		/// when the beam has no connection-part name.
		/// </summary>
		public IDrawEntity PrepareDrawEntity()
        {
            InitializePropertiesAccToSetup();

            this.referenceLineGeometry = null;
            var drawStrategy = StrategyFactory.GetPolyLineStrategy(TypeStrategy, true);
            if (drawStrategy == null)
                return null;

            var entitiesResult = (IDrawEntity)null;
            var polylines = ReferenceLineGeometry;

            if (polylines == null)
            {
                throw new MissingCrossSectionException("Missing cross-section: beam '" + ((Beam as IConnectionPart)?.Name ?? "unknown") + "' does not have a valid cross-section or reference line assigned.");
            }

            foreach (var poly in polylines)
            {
                // The strategy is handed this object, so Polyline is pointed at the current
                // polyline before each build.
                Polyline = poly;
                IDrawEntity entities = drawStrategy.BuildDrawElement(this);
                // The first polyline's entity becomes the result, and the entities of later
                // polylines are appended to it.
                if (entitiesResult == null)
                {
                    entitiesResult = entities;
                    continue;
                }

                entitiesResult.AddEntities(entities.Entities);
            }

            return entitiesResult;
        }

		/// <summary>
		/// Builds extras drawn beside the main entity. With the beam model on, it adds a black
		/// sphere (radius 0.02, 18 slices by 18 stacks, no edges). With internal forces on, it adds
		/// joint reference axes at the current LineThickness. With both flags off, the list is
		/// empty.
		/// </summary>
		public IList<IDrawEntity> PrepareAssociatedDrawEntities()
		{
			var associatedEntities = new List<IDrawEntity>();

			bool drawsBeamModel = connectionPresentSetup.DrawBeamModel;
			if (drawsBeamModel)
			{
				var entityForLine = new DrawEntity();
				var radius = 0.02;
				var slices = 18;
				var stacks = 18;
				var mesh = GraphicModelFactory.CreateSphere(radius, slices, stacks);
				mesh.EdgeStyle = MeshEdgeType.None;
				mesh.Color = staticModelColor;
				entityForLine.Entities.Add(mesh);
				// The mesh and its entity point at each other, and the entity is tagged with the
				// shared SphereDataElement marker.
				mesh.EntityData = entityForLine;
				entityForLine.DataElement = SphereDataElement;
				associatedEntities.Add(entityForLine);
			}

			bool drawsInternalForces = connectionPresentSetup.PresentsInternalForces;
			if (drawsInternalForces)
				Presenters.MemberAxisLines.AddJointReferenceAxis(associatedEntities, ReferenceLineGeometry, LineThickness);

			return associatedEntities;
		}

		public CI.Geometry3D.IPolyLine3D Polyline
		{ get; set; }

		/// <summary>
		/// No offset, no rotation, unit scales and zero end offsets, so the strategy draws each
		/// polyline exactly where the reference geometry lies.
		/// </summary>
		public Vector3D GetOffset(int index, bool begin)
		{
			return new Vector3D();
		}

		public double GetRotation(int index, bool begin)
		{
			return 0.0;
		}

        public double ScaleY
        {
            get { return 1.0; }
        }

        public double ScaleZ
        {
            get { return 1.0; }
        }

        public double OffsetBegin
        {
            get { return 0.0; }
        }

        public double OffsetEnd
        {
            get { return 0.0; }
        }

		/// <summary>
		/// Uses the palette's member color only when neither internal forces nor the beam model is
		/// drawn; otherwise it uses the member-axis color.
		/// </summary>
		public Color Color
		{
			get
			{
				bool presentsMemberCrossSections = connectionPresentSetup.PresentsInternalForces;
				bool drawsCrossSections = presentsMemberCrossSections || connectionPresentSetup.DrawBeamModel;
				if (!drawsCrossSections)
				{
					return connectionPresentSetup.PaletteSetting.Members;
				}
				return Presenters.MemberAxisLines.Color;
			}
		}

		/// <summary>
		/// Fixed to Arrow; both the strategy lookup and the arrow branch of
		/// LegacyReferenceLineGeometry depend on it.
		/// </summary>
		public Enum TypeStrategy
        {
            get { return PolylineStrategyTypes.Arrow; }
        }

        public string FontFamilyName
        {
            get { return "Tahoma"; }
        }

        public float FontSize
        {
            get
            {
                // Larger labels (15 instead of 10) when the setup is for a report.
                return connectionPresentSetup.Report ? 15 : 10;
            }
        }

        public string Label
        {
            get { return null; }
        }

        public bool FillLabelBackGround
        {
            get { return true; }
        }

        public Color LabelColor
        {
            get { return PresentersHelper.LabelColor; }
        }

        public Color LabelBackgroundColor
        {
            get { return PresentersHelper.LabelBackgroundColor; }
        }

        public int UniqueID
        {
            get { return this.GetHashCode(); }
        }

        public bool IsSelected { get; private set; }

        /// <summary>
        /// With internal forces on, the pattern comes from the member-axis rules for the current
        /// geometry. Otherwise it is solid for the beam model and dash-dot for everything else.
        /// </summary>
        public LinePattern LinePattern
        {
            get
            {
                bool presentsMemberAxis = connectionPresentSetup.PresentsInternalForces;
				if (presentsMemberAxis)
					return Presenters.MemberAxisLines.MemberAxisPattern(ReferenceLineGeometry);
				bool drawsBeamModel = connectionPresentSetup.DrawBeamModel;
				return drawsBeamModel ? LinePattern.Solid : LinePattern.DashDot;

			}
		}

		public float LineWeight
        {
            get
            {
				bool drawsBeamModel = connectionPresentSetup.DrawBeamModel;
                // Weight 1 only when the beam model is drawn, otherwise 0.
                return drawsBeamModel ? 1.0f: 0;
            }

        }

		public float LineThickness
        {
            get
            {
				bool presentsMemberCrossSections = connectionPresentSetup.PresentsInternalForces;
				if (!presentsMemberCrossSections)
					return LegacyLineThickness();
				return Presenters.MemberAxisLines.MemberAxisThickness(connectionPresentSetup, Beam);
			}

		}

		/// <summary>
		/// Beam model gives 2.0, and LCS display gives 0.5. Otherwise the line is 0.5 only when
		/// DrawLoad and DrawMemberAxis are both on and the beam is neither from another part nor a
		/// weld. For example, with both flags on, a weld beam gets 0, while a plain member without
		/// the AnotherPart bit gets 0.5.
		/// </summary>
		private float LegacyLineThickness()
		{
			bool drawsBeamModel = connectionPresentSetup.DrawBeamModel;
			if (drawsBeamModel)
				return 2.0f;
			bool drawsLCSAxis = connectionPresentSetup.DrawBeamLCS;
			if (drawsLCSAxis) return 0.5f;
			bool drawsBeamsDetails = connectionPresentSetup.DrawLoad;
			bool drawsMemberAxes = connectionPresentSetup.DrawMemberAxis;
			bool drawsDashedInterlocks = drawsBeamsDetails && drawsMemberAxes;
			// Bit test: any OperationId with the AnotherPart flag set counts, whatever other flags
			// it carries.
			bool beamIsFromAnotherPart = (Beam.OperationId & (int) OperationType.AnotherPart) > 0;
			bool beamIsWeld = Beam.BeamType == BeamType.Weld;
			bool showLineAsInterlock = beamIsFromAnotherPart || beamIsWeld || !drawsDashedInterlocks;
			return showLineAsInterlock ? 0 : 0.5f;
		}

		public bool IsHighlightLine
        {
            get
            {
                return false;
            }
        }

		public bool DrawNodeLabels
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// Returns 1 under the HighlightSelected transparency setting. Beams from another part get
		/// 1 when the plate color is translucent (alpha below 255) or the beam is a stub, and 2
		/// otherwise. Other beams get 1 when the member color is translucent and 2 otherwise; for
		/// example, a member alpha of 128 gives one node.
		/// </summary>
		public int NodesCount
        {
            get
            {
				var isAnotherPart = false;
				var isStub = false;
				var beam = Beam;
				if (beam != null)
				{
					isAnotherPart = (Beam.OperationId & (int)OperationType.AnotherPart) > 0;
					if (beam.BeamType == BeamType.Stub)
					{
						isStub = true;
					}
				}
				if (connectionPresentSetup.PaletteSetting.TransparencySetting == Transparency.HighlightSelected)
				{
					return 1;
				}
				if (isAnotherPart)
				{
					return (connectionPresentSetup.PaletteSetting.Plates.A < 255 || isStub) ? 1 : 2;
				}
				else
				{
					return connectionPresentSetup.PaletteSetting.Members.A < 255 ? 1 : 2;
				}
			}
        }

        /// <summary>
        /// The same label is returned for every node index. Welds get no label in the "smember"
        /// sub-application; otherwise the beam name is shown only when DrawMemberLabel is set.
        /// </summary>
        public string GetNodeLabel(int nodeIndex)
        {
            string nodeLabel = null;
            if (ApplicationBase.SubApp == "smember" && Beam.BeamType == BeamType.Weld)
				return null;
			bool drawsMemberLabel = connectionPresentSetup.DrawMemberLabel;
			if (drawsMemberLabel)
				nodeLabel = (Beam as IConnectionPart)?.Name;
			return nodeLabel;
        }

        /// <summary>
        /// Places the label nodes beside the beam. It takes the point at 0.4 on the first reference
        /// polyline and moves it to local coordinates. It then sets local Y to the left bound (node
        /// 0) or right bound (node 1) and moves it back to global; any other index gives null.
        /// </summary>
        public IPoint3D GetNode(int nodeIndex)
        {
			IPoint3D labelPosition = null;
			IPoint3D lcsPos = null;
			try
            {
				// Rect is a value type, so the inflations below change only this local copy.
				// Without a cross-section, the fallback bounds give Left -0.1 and Right 0.1.
				var labelBounds = Beam.CrossSection?.Bounds ?? new Rect(-0.1, -0.1, 0.2, 0.2);
                if (Beam.IsHollowSection() || Beam.IsTube())
				{
					// Inflate widens each side by the given size. For example, a hollow section
					// whose name has more than 7 characters moves Left from -0.1 to -0.22 and
					// Right to 0.22.
					labelBounds.Inflate(new Size() { Height = 0.02, Width = 0.02 });
				}
				if ((Beam as IConnectionPart)?.Name?.Length > 7)
				{
					labelBounds.Inflate(new Size() { Height = 0.1, Width = 0.1 });
				}
				labelPosition = GeomOperation.GetPointOnPolyLine(ReferenceLineGeometry.First(), 0.4);
				lcsPos = (Beam as ICompoundConnectionPart).LCS.TransformToLCS(labelPosition);
				if (nodeIndex == 0)
				{
					lcsPos.Y = labelBounds.Left;
					return (Beam as ICompoundConnectionPart).LCS.TransformToGCS(lcsPos);
				}
				else if (nodeIndex == 1)
				{
					lcsPos.Y = labelBounds.Right;
					return (Beam as ICompoundConnectionPart).LCS.TransformToGCS(lcsPos);
				}

				return null;
			}
            catch(Exception ex)
            {
				// Logs every input the label placement used, then rethrows the original exception
				// with its stack intact.
				ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: nodeIndex = {0}", nodeIndex));
				ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: Beam = {0}", Beam));
				if (Beam != null)
				{
					ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: Beam.Name = {0}", (Beam as IConnectionPart)?.Name));
					ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: Beam.CrossSection = {0}", Beam.CrossSection));
					ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: Beam.LCS = {0}", (Beam as ICompoundConnectionPart).LCS));
					ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: Beam.ReferenceLine = {0}", Beam.ReferenceLine));
					ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: connectionPresentSetup = {0}", connectionPresentSetup));
					if (Beam.CrossSection != null) 
					{
						ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: Beam.CrossSection.Bounds = {0}", Beam.CrossSection.Bounds));
					}					
					// Reading ReferenceLineGeometry here can itself rebuild the cached geometry.
					if (ReferenceLineGeometry != null) 
					{
						ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: Polyline = {0}", ReferenceLineGeometry));
						ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: Polyline.FirstOrDefault() = {0}", ReferenceLineGeometry.FirstOrDefault()));
						ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: labelPosition = {0}", labelPosition));
						ideaLogger.LogDebug(string.Format("ConnectedBeamPresenter.GetNode: lcsPos = {0}", lcsPos));
					}
				}
                ideaLogger.LogDebug("Error in ConnectedBeamPresenter.", ex);
				throw;
            }
        }

        /// <summary>
        /// Returns the local coordinate systems
        /// </summary>
        public IList<IMatrix44> LCS
        {
            // Yields at most one matrix, and an empty list when the beam has no LCS or its
            // reference line has no points. The origin is moved 0.3 from the line end so the axes
            // sit off the beam. The offset runs along +x from the last point for positions below
            // 0.5, along -x from the last point above 0.999, and along -x from the first point
            // otherwise.
            get
            {
                List<IMatrix44> list = new List<IMatrix44>();
                if ((Beam as ICompoundConnectionPart).LCS != null)
                {
                    double scale = 0.3;
                    var m = new Matrix44((Beam as ICompoundConnectionPart).LCS);
                    var points = GeomOperation.GetPolylinePoints(Beam.ReferenceLine);
                    if (points.Any())

                    {
                        if (Beam.PositionOnRefLine < 0.5)
                        {
                            m.Origin = points.Last();
                            IPoint3D axisPoint1 = new Point3D(scale, 0, 0);
                            // TransformToGCS already uses the origin just set, so the offset is
                            // measured from that end point.
                            m.Origin = m.TransformToGCS(axisPoint1);
                        }
                        else if (Beam.PositionOnRefLine > 0.999)
                        {
                            m.Origin = points.Last();
                            IPoint3D axisPoint1 = new Point3D(+-scale, 0, 0);
                            m.Origin = m.TransformToGCS(axisPoint1);
                        }
                        else
                        {
                            m.Origin = points.First();
                            IPoint3D axisPoint1 = new Point3D(+-scale, 0, 0);
                            m.Origin = m.TransformToGCS(axisPoint1);

                        }
                        list.Add(m);

                    }
                }
                return list;
            }
        }

        /// <summary>
        /// Axes are 0.1 long, and all three are shown together only when DrawBeamLCS is set,
        /// colored red, green and blue for X, Y and Z.
        /// </summary>
        public double AxisLength => 0.1;

        public bool DrawLCSAxisX => connectionPresentSetup.DrawBeamLCS;

        public bool DrawLCSAxisY => connectionPresentSetup.DrawBeamLCS;

        public bool DrawLCSAxisZ =>  connectionPresentSetup.DrawBeamLCS;

        public Color LCSAxisXColor => Colors.Red;

        public Color LCSAxisYColor => Colors.Green;

        public Color LCSAxisZColor => Colors.Blue;

        /// <summary>
        /// Runs at the start of PrepareDrawEntity, so every rebuilt entity starts unselected.
        /// </summary>
        private void InitializePropertiesAccToSetup()
        {
            IsSelected = false;
        }

        /// <summary>
        /// Number of web openings in the beam
        /// </summary>
        public int WebOpeningCount => 0;

        public void ReadWebOpeningsOnBeam()
        {
            
        }

        /// <summary>
        /// Returns the cross section at the element
        /// </summary>
        /// <param name="index"></param>
        /// <param name="begin"></param>
        /// <returns></returns>
        public ICrossSection GetCrossSectionAtElement(int index, bool begin)
        {
            // Returns the beam's single cross-section for every index and end, matching
            // IsTaperedElement reporting no taper.
            return Beam.CrossSection;
        }

        /// <summary>
        /// Returns wether the element is tapered
        /// </summary>
        /// <param name="index"></param>
        /// <returns></returns>
        public bool IsTaperedElement(int index)
        {
            return false;
        }

        public Color GetCrossSectionComponentColor(ICrossSection crossSection, ICssComponent crossSectionComponent)
        {
            // Every cross-section component gets the same aqua color.
            return Colors.Aqua;
        }
    }
}
