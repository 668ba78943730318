namespace SyneLin.UserDefinedForces.Client.Data
{
    /// <summary>Which extremes of the user forces are shown.</summary>
    public enum ResultsExtremeUserForces
    {
        /// <summary>The extremes along each member.</summary>
        MemberExtreme,

        /// <summary>The extremes over all members.</summary>
        GlobalExtreme,
    }

    /// <summary>Which members' user forces are shown.</summary>
    public enum TypeSelectionUserForces
    {
        AllMembers,
        SelectedMembers,
    }

    /// <summary>The component of the user forces on 1D members that is shown.</summary>
    public enum Member1DUserForcesForces
    {
        N,
        Vy,
        Vz,
        Mx,
        My,
        Mz,
    }

    /// <summary>Whether the user forces are drawn in the 2D or the 3D scene.</summary>
    public enum Type2DScene3DSceneUserForces
    {
        Scene2D,
        Scene3D,
    }
}
