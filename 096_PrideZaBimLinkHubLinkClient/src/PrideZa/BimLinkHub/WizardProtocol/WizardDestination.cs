namespace PrideZa.BimLinkHub.WizardProtocol
{
    /// <summary>
    /// Where the setup wizard sends the user. None, the default, is a cancelled wizard or a host
    /// that is already linked.
    /// </summary>
    public enum WizardDestination
    {
        None = 0,

        /// <summary>Checkbot, without the hub.</summary>
        Checkbot,

        /// <summary>The Model Coordinator named by <see cref="WizardDecision.ModelCoordinatorId"/>.</summary>
        ModelCoordinator,

        /// <summary>The Model Coordinator workflow, with a Model Coordinator started for it.</summary>
        ModelCoordinatorWorkflow,
    }
} // end namespace PrideZa.BimLinkHub.WizardProtocol
