namespace PrideZa.DataModel.Connection.Geometry;

public enum Location
{
    None,

    Left,

    Right,

    Top,

    Bottom,

    Bot,

    Both,

    Center,

    Middle,

    CentreCentre,

    Custom,

    Fill,

    Radial,

    Side,

    SideX,

    Up,

    OnTop,

    MidUp,

    LeftUp,

    RightUp,

    BottomLeft,

    BottomRight,

    TopRight,

    LeftOuter,

    RightOuter,

    CenterH,

    CenterV,

    BetweenFlanges,

    FlangeTop,

    FlangeBottom,

    Web,
}
