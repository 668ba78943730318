namespace PrideZa.Common.Renderer.Adapter;

/// <summary>The pattern a line is drawn with; <see cref="LineDashes.Of"/> gives its runs.</summary>
public enum LineDash
{
    /// <summary>Unbroken.</summary>
    Solid,

    /// <summary>Even dashes and gaps.</summary>
    Dashed,

    /// <summary>Dots.</summary>
    Dotted,

    /// <summary>A long dash and a dot in turn, as a centre line is drawn.</summary>
    DashDot,

    /// <summary>Short dashes.</summary>
    ShortDash,

    /// <summary>Long dashes.</summary>
    Long,

    /// <summary>A long dash and two short ones in turn.</summary>
    Phantom,

    /// <summary>The name the reference lines and the legacy viewport give <see cref="Dashed"/>.</summary>
    Dash = Dashed,

    /// <summary>The legacy viewport's centre line, <see cref="DashDot"/>.</summary>
    Centre = DashDot,

    /// <summary>An analytical reference line, drawn as a centre line, <see cref="DashDot"/>.</summary>
    Reference = DashDot,
}
