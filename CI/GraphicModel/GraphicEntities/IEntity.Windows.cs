/*
 * Declares the contract every graphic entity shares: WPF Media colours, selection, highlight and
 * visibility flags, line weight and pattern, layer and group index, plus calls to regenerate, draw
 * highlighted or selected, and scale, rotate or translate. ICurve adds a dash pattern and an
 * offset flag.
 */
using CI.Geometry3D;
using Color = System.Windows.Media.Color;

namespace CI.GraphicModel.GraphicEntities
{
    /// <summary>An entity of the graphic model: its colours, flags and rigid movements.</summary>
    public interface IEntity
    {
        Color Color { get; set; }
        Color Color3DMode { get; set; }
        Color EntityColor { get; set; }
        object EntityData { get; set; }
        bool EntityHighlighted { get; set; }
        bool EntitySelected { get; set; }
        bool Selected { get; set; }
        bool Selectable { get; set; }
        bool Visible { get; set; }
        float LineWeight { get; set; }
        bool CanFlick { get; set; }
        LayerType Layer { get; set; }
        float[] LineTypePattern { get; set; }
        int GroupIndex { get; set; }
        void SetRegenMode(RegenType mode);
        void DrawEntityHighlighted();
        void DrawEntitySelected();
        void Regen(double chordalErr);
        /// <summary>
        /// Gives back an entity made by sweeping this one through theta about the axis through
        /// center, in the given number of slices.
        /// </summary>
        IEntity Revolve(double theta, Vector3D axis, IPoint3D center, int slices);
        void Scale(double sx, double sy, double sz);
        void Rotate(double angle, IPoint3D axisStart, IPoint3D axisEnd);
        void Translate(double dx, double dy, double dz);
    }

    /// <summary>A curve entity: its dash pattern and whether it is drawn offset.</summary>
    public interface ICurve : IEntity
    {
        LinePattern LineStyle { get; set; }
        bool IsOffsetLine { get; set; }
    }
}
