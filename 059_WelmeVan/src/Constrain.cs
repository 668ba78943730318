/// <summary>
/// Holds an X, a Y, an angle and three flags that choose whether X, Y and Rz are constrained. Every
/// value is set once by the constructor and can only be read, so an instance never changes.
/// </summary>
public class Constrain
{
    private double x;
    private double y;
    private double angle;
    private bool constrainX;
    private bool constrainY;
    private bool constrainRz;

    public Constrain(double x, double y, double angle, bool constrainX, bool constrainY, bool constrainRz)
    {
        this.x = x;
        this.y = y;
        this.angle = angle;
        this.constrainX = constrainX;
        this.constrainY = constrainY;
        this.constrainRz = constrainRz;
    }

    public double X
    {
        get { return x; }
    }

    public double Y
    {
        get { return y; }
    }

    public double Angle
    {
        get { return angle; }
    }

    public bool ConstrainX
    {
        get { return constrainX; }
    }

    public bool ConstrainY
    {
        get { return constrainY; }
    }

    public bool ConstrainRz
    {
        get { return constrainRz; }
    }
}
