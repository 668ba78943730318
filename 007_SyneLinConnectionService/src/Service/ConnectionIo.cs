/*
 * Connects a ConDataProviderService to the solver's input and output interfaces. Each call parses
 * the item id string as a Guid and passes it to the service, and only input-file creation receives
 * the cancellation token given at construction.
 */
namespace SyneLin.ConnectionService.Service
{
    using global::ConModeler.DataProviderService;
    using PrideZa.Diagnostics.Checks;
    using PrideZa.FemSolverAbstraction.Model;
    using PrideZa.FemSolverAbstraction.Service;
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// Provides InputFiles and OutputFiles directly
    /// </summary>
    internal class ConnectionIO : ICalculationInput, ICalculationOutput
    {
        private readonly ConDataProviderService service;

        /// <summary>
        /// Used only when creating input files; output evaluation is not cancellable through this
        /// object.
        /// </summary>
        private readonly CancellationToken cancellationToken;

        internal ConnectionIO(ConDataProviderService service, CancellationToken cancellationToken)
        {
            this.cancellationToken = cancellationToken;
            this.service = service;
        }

        void ICalculationOutput.EvaluateOutputFiles(string calcItemId, IEnumerable<CalculationOutput> outputFiles)
        {
            // Guid.Parse throws on a null or non-Guid id, before the service is reached.
            Guid inputFilesId = Guid.Parse(calcItemId);
            service.EvaluateOutputFiles(inputFilesId, outputFiles);
        }

        IEnumerable<CalculationInput> ICalculationInput.GetInputFiles(string calcItemId)
        {
            Guid workId = Guid.Parse(calcItemId);
            
            return service.CreateNasFilesAsync(workId, this.cancellationToken).GetResultOnNonUiThread(false);
        }
    }
}
