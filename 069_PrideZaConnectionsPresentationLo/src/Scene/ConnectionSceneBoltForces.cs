/*
 * Collects fastener axial forces for drawing. From returns null when bolt forces are not
 * requested. Otherwise it sets up the Reactions result provider with every member created from the
 * analysis model, reads the results, and gathers per-member maximum forces. DrawnForces turns
 * those forces into labelled records, skipping pin-grid fastener ids and small forces, places each
 * at its member's start frame turned half a turn about Z, and adds a unity check from the saved
 * check results. MaxFx reports the largest magnitude among the kept forces.
 */
namespace PrideZa.Connections.PresentationLogic.Scene
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AnalysisModelCreatorConnection;
    using CI.Geometry3D;
    using GALVENO.Results;
    using GALVENO.Results.Presenter;
    using CI.StructModel.Structure;
    using ConModeler.ConnectionPlugIn;
    using SyneLin.Connections.Model;
    using SyneLin.ResultsConnection;
    using PrideZa.ConnectionBasicTypes;

    /// <summary>
    /// Values drawn at connection fastener global positions.
    /// </summary>
    /// <param name="Label">Displayed fastener label.</param>
    /// <param name="Fx">Axial force.</param>
    /// <param name="Frame">Fastener global axis used to place the value.</param>
    /// <param name="UnityCheck">Unity check ratio for color classification.</param>
    public sealed record ConnectionBoltForce(
        string Label,
        double Fx,
        IMatrix44 Frame,
        double? UnityCheck);

    /// <summary>
    /// Fastener axial forces drawn in the connection scene.
    /// </summary>
    /// <param name="Forces">Values drawn in the scene.</param>
    /// <param name="Limits">Limits matching the displayed force values.</param>
    public sealed record ConnectionSceneBoltForces(
        IReadOnlyList<ConnectionBoltForce> Forces,
        ConnectionCheckLimits Limits)
    {
        /// <summary>
        /// Forces whose magnitude is at or below this are dropped, for example 10.0 and -9.5 are
        /// skipped and -10.5 is kept.
        /// </summary>
        private const double SmallestDrawnForce = 10.0;

        /// <summary>
        /// Gets the largest absolute axial force.
        /// </summary>
        public double MaxFx => Forces.Count == 0 ? 0.0 : Forces.Max(force => Math.Abs(force.Fx));

        /// <summary>
        /// Builds fastener force values from the connection data repository. Returns null
        /// when the drawing setup does not request bolt forces.
        /// </summary>
        public static ConnectionSceneBoltForces From(
            IConnectionDataRepository repository,
            ConnectionDrawingSetup setup,
            CheckSetupData checkSetup,
            IResultsData resultsData,
            IResultsSettingsGlobal resultsSettingsGlobal)
        {
            // Null means bolt forces were not requested, whereas an empty list below means they
            // were requested but no reactions provider exists.
            if (!setup.BoltForces)
            {
                return null;
            }

            // The limits are built before the provider check, so the empty result also carries
            // them.
            var limits = ConnectionCheckLimits.From(resultsData);
            var analysisModel = repository.AnalysisModel;
            var resultProvider = repository.ResultManagerFEM.GetResultProvider(null, TypeResults.Reactions);
            if (resultProvider == null)
            {
                return new ConnectionSceneBoltForces(
                    Array.Empty<ConnectionBoltForce>(),
                    limits);
            }

            // Results are requested as Reactions under the global settings passed in.
            var settings = new ResultsSettings
            {
                TypeResults = TypeResults.Reactions,
                ResultsSettingsGlobal = resultsSettingsGlobal,
            };
            var members = AnalysisModelCreatorOperations.CreateMembersFromAm(analysisModel);
            // Every created member is added to the selection, so results are read for all of them.
            foreach (var member in members.Values)
            {
                settings.SelectionItemList.AddItemToSelectionUI(member);
            }

            // The provider is reconfigured in place: settings are assigned, temporary results are
            // cleared, and then results are read with these settings.
            resultProvider.ResultsSettings = settings;
            resultProvider.ClearTemporaryResultsInProvider();
            resultProvider.ReadResultsConnection(settings, analysisModel, repository.ResultManagerFEM);

            // BeamMaxForces fills this, keyed by member id, and DrawnForces reads the first value
            // of the first row as the axial force.
            var memberForces = new Dictionary<int, IList<float[]>>();
            ResultsBeamDataCreator.BeamMaxForces(
                analysisModel,
                members,
                new ResultsData(settings),
                resultProvider,
                memberForces);

            var forces = DrawnForces(
                memberForces,
                members,
                repository.ConnectionOperations.ConnectionModel,
                repository.GetCheckResultsDataSaved(checkSetup));
            return new ConnectionSceneBoltForces(forces, limits);
        }

        // AnalysisModelCreatorOperations.CreateMembersFromAm makes one member for
        // each bolt, and member ids equal the fastener model ids.
        internal static IReadOnlyList<ConnectionBoltForce> DrawnForces(
            IDictionary<int, IList<float[]>> memberForces,
            IDictionary<int, IMember1D> members,
            IConnectionModel model,
            CheckResultsData checkResults)
        {
            // Pin-grid fastener ids exclude a member from drawing; anchor-grid ids only choose the
            // label.
            var boltIds = FastenerIds<IPinGrid>(model);
            var anchorIds = FastenerIds<IAnchorGrid>(model);
            var forces = new List<ConnectionBoltForce>();
            foreach (var (id, result) in memberForces)
            {
                if (boltIds.Contains(id))
                {
                    continue;
                }

                double fx = result[0][0];
                if (Math.Abs(fx) <= SmallestDrawnForce)
                {
                    continue;
                }

                // The member's local system at the start position is turned by pi about its own Z
                // axis, which reverses its X and Y axes.
                var frame = new Matrix44(members[id].GetLcsOnPosition(0.0));
                frame.Rotate(Math.PI, frame.AxisZ);
                string label = anchorIds.Contains(id)
                    ? ConnectionBasicConstants.AnchorLabel
                    : ConnectionBasicConstants.BoltLabel;
                // The label is the anchor or bolt prefix followed by the id passed through
                // MaskNodeId.
                forces.Add(new ConnectionBoltForce(
                    $"{label}{ConnectionModelTools.MaskNodeId(id)}",
                    fx,
                    frame,
                    ReadUnityCheck(id, checkResults)));
            }

            return forces;
        }

        private static HashSet<int> FastenerIds<T>(IConnectionModel model)
            where T : IFastenerGrid
        {
            // The collection expression builds a HashSet, so duplicate fastener ids collapse.
            return [.. model.ConnectorGrids.Values
                .OfType<T>()
                .SelectMany(grid => grid.Fasteners)
                .Select(fastener => fastener.UniqueId)];
        }

        // Lookup of a displayed id's ratio through the summary dictionaries
        private static double? ReadUnityCheck(int id, CheckResultsData checkResults)
        {
            // Without saved check results, every force carries a null unity check.
            if (checkResults == null)
            {
                return null;
            }

            // Lookup order is bolts, pre-bolts, timber bolts, anchors, then anchor compression;
            // the first match wins, and an id in none of them gives null.
            if (checkResults.Bolts.TryGetValue(id, out var bolt)
                || checkResults.PreBolts.TryGetValue(id, out bolt))
            {
                return UnityCheck(bolt.CheckStatus, bolt.MaxUnityCheck);
            }

            if (checkResults.BoltCheckResDataTimbers.TryGetValue(id, out var timberBolt))
            {
                return UnityCheck(timberBolt.CheckStatus, timberBolt.MaxUnityCheck);
            }

            if (checkResults.BoltsAnchor.TryGetValue(id, out var anchor)
                || checkResults.BoltsAnchorCompression.TryGetValue(id, out anchor))
            {
                return UnityCheck(anchor.CheckStatus, anchor.MaxUnityCheck);
            }

            return null;
        }

        // Failed check uses a ratio of 1.0 regardless of its recorded ratio
        private static double UnityCheck(bool checkStatus, double maxUnityCheck)
        {
            // For example, a failed check with a recorded 0.6 gives 1.0, and a passed check with
            // 0.6 gives 0.6.
            return checkStatus
                ? maxUnityCheck
                : 1.0;
        }
    }
}
