/*
 * Checks bearing stress in a concrete block for one load case and stores every input and result in
 * the result object given to the constructor. Initialize copies the block's id, name and concrete
 * strength, plus the normal force, stress area and added bearing width, and keeps the stress data
 * for its supporting area. ExecuteChecks then computes the design bearing strength, the average
 * stress and their ratio before setting the status.
 */
using SyneLin.Connections.Model;
using SyneLin.ConnectionCalculator.Rules;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.Check.Helpers;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckEN.Calculators
{
    public class ConcreteBlockCalculatorEN
    {
        private readonly ConcreteBlockCheckResDataExt ctx;

        private readonly SteelEN steelSettings;

        private ConcreteBlockStressData concreteBlockStressData;

        public ConcreteBlockCalculatorEN(
            ConcreteBlockCheckResDataExt ctx,
            SteelEN steelSettings)
        {
            ArgumentNullException.ThrowIfNull(ctx, nameof(ctx));
            ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));

            this.ctx = ctx;
            this.steelSettings = steelSettings;
        }

        public void Initialize(IConcreteBlock concreteBlock, ConcreteBlockStressData concreteBlockStressData, KeyValuePair<int, string> loadCase)
        {
            ctx.Id = concreteBlock.UniqueId;
            ctx.Name = concreteBlock.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            this.concreteBlockStressData = concreteBlockStressData;
            ctx.Nsd = concreteBlockStressData.NormalForceResultant;
            ctx.Aeff = concreteBlockStressData.StressArea;
            ctx.Fck = concreteBlock.Material.Fc;
            ctx.AddBearingWidth = this.concreteBlockStressData.AdditionalBearingWidth;
        }

        /// <summary>
        /// With zero stress areas no ratio is computed, and the status uses whatever MaxUnityCheck
        /// the result already holds.
        /// </summary>
        public void ExecuteChecks()
        {
            // Skip simple concrete block check if the stress areas are zero
            if (!ConcreteBlockCheckResultsHelper.HasConcreteBlockZeroStressAreas(ctx))
            {
                ConcreteBlockCompressiveResistance();
                AverageStressInConcreteBlock();
                UnityCheckStressExt();
                MaxUnityCheckExt();
            }

            CheckStatusExt();
        }

        #region Check methods

        /// <summary>
        /// The design strength combines alpha_cc, beta_j, fck and gamma_c from the settings with a
        /// concentration factor computed from the effective and supporting areas.
        /// </summary>
        private void ConcreteBlockCompressiveResistance()
        {
            ctx.Betaj = steelSettings.Calculation.Analysis.ConcreteBlock.JointCoefficientBettaj;
            ctx.GammaC = steelSettings.Calculation.Analysis.CodeFactors.GammaC;
            ctx.AlphaCC = steelSettings.Calculation.Analysis.ConcreteBlock.AlphaCc;
            ctx.Kj = GenericCalculatorEN.ConcentrationFactor(ctx.Aeff, concreteBlockStressData.SupportingArea);
            ctx.Fjd = GenericCalculatorEN.ConcreteBlockCompressiveResistance(
                ctx.AlphaCC,
                ctx.Betaj,
                ctx.Kj,
                ctx.Fck,
                ctx.GammaC);
        }

        private void AverageStressInConcreteBlock()
        {
            // Example: Nsd 500 over Aeff 0.05 gives an average stress of 10000.
            ctx.AverageStress = ctx.Nsd / ctx.Aeff;
        }

        private void UnityCheckStressExt()
        {
            ctx.UnityCheckStress = ctx.AverageStress / ctx.Fjd;
        }

        private void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheckStress;
        }

        private void CheckStatusExt()
        {
            // Passes when the stress ratio is at most 1.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1;
        }

        #endregion Check methods

    }
}
