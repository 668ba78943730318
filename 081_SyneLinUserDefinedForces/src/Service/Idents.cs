namespace SyneLin.UserDefinedForces.Service
{
    /// <summary>The kinds of records of the user-defined forces; their names are the record keys of <see cref="TypeTable"/>.</summary>
    public enum TypeIdent
    {
        /// <summary>The load cases the forces are given for.</summary>
        LoadCases,

        /// <summary>The forces given by the user.</summary>
        UserForces,
    }

    /// <summary>The tasks a transaction of the user-defined forces belongs to (<see cref="TaskTable.TransactionID"/>).</summary>
    public enum TaskIdent
    {
        /// <summary>Editing the load cases.</summary>
        LoadCases,

        /// <summary>Editing the user forces.</summary>
        UserForces,
    }
}
