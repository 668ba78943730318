/*
 * Three states for settings stores. Each wraps one settings object from the application settings
 * library and exposes it read-only. Each gives as its tag the RegistrationName reached through
 * that object's property, so the tag comes from the wrapped settings and not from the state class.
 */
using CI.ApplicationSettings.FireDesign;
using CI.ApplicationSettings.PreDesign;
using CI.ApplicationSettings.Solver;

namespace PrideZa.SettingsStore.States
{
    /// <summary>The state of the pre-design (Design) store.</summary>
    public class PDSettingsState : ISettingsState
    {
        public PDSettingsState(PDSettings pdSettings)
        {
            this.PDSettings = pdSettings;
        }

        public PDSettings PDSettings { get; }

        /// <summary>
        /// The property PDSettings shares its name with its type. C# resolves
        /// PDSettings.RegistrationName through either one, depending on whether RegistrationName is
        /// an instance member or a static member.
        /// </summary>
        public string GetSettingsTag() => PDSettings.RegistrationName;
    }

    /// <summary>The state of the solver store.</summary>
    public class SolverSettingsState : ISettingsState
    {
        public SolverSettingsState(SolverSettings solverSettings)
        {
            this.SolverSettings = solverSettings;
        }

        public SolverSettings SolverSettings { get; }

        public string GetSettingsTag() => SolverSettings.RegistrationName;
    }

    /// <summary>The state of the steel fire design store.</summary>
    public class SteelFireDesignSettingsState : ISettingsState
    {
        public SteelFireDesignSettingsState(SteelFireDesignSettings steelFireDesignSettings)
        {
            this.SteelFireDesignSettings = steelFireDesignSettings;
        }

        public SteelFireDesignSettings SteelFireDesignSettings { get; }

        public string GetSettingsTag() => SteelFireDesignSettings.RegistrationName;
    }
}
