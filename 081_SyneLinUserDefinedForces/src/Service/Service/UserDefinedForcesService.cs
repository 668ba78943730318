namespace SyneLin.UserDefinedForces.Service.Service
{
    /// <summary>
    /// The service of the user-defined forces that the module registers (<see cref="Module.Registre"/>)
    /// and callers resolve. No caller calls a member of it yet.
    /// </summary>
    public interface IUserDefinedForcesService
    {
    }

    /// <summary>The service of the user-defined forces.</summary>
    public class UserDefinedForcesService : IUserDefinedForcesService
    {
    }
}
