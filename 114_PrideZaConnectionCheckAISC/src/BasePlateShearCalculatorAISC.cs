/*
 * Checks the shear resistance of a base plate for one load case and writes inputs and results into
 * the shared result object ctx. The constructor picks LRFD or ASD checks through the factory.
 * Initialize copies the plate name, load case, shear magnitude, normal force and shear transfer
 * method from the anchor grid and concrete stress data, then lets the subcode object set its
 * coefficients. ExecuteChecks has the subcode compute Vr, then derives the unity check and pass
 * flag from it. Initialize must run first, because the checks read V from ctx.
 */
using CI.Geometry3D;
using CI.StructModel.CodeEditions;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;
using PrideZa.ConnectionCheckAISC;
using System;
using System.Collections.Generic;

namespace PrideZa.ConnectionCheckAISC
{
	public class BasePlateShearCalculatorAISC
	{
        private readonly BasePlateShearCheckResDataExt ctx;
        private readonly SteelCodeEdition steelCodeEdition;
        private readonly SteelUS steelSettings;
        private readonly IBasePlateShearSubcodeChecksAISC baseShearPlateSubcodeCalculatorAISC;

        public BasePlateShearCalculatorAISC(BasePlateShearCheckResDataExt ctx, SteelCodeEdition steelCodeEdition, SteelUS steelSettings)
        {
            ArgumentNullException.ThrowIfNull(ctx);
            ArgumentNullException.ThrowIfNull(steelSettings);

            this.ctx = ctx;
            this.steelCodeEdition = steelCodeEdition;
            this.steelSettings = steelSettings;
            baseShearPlateSubcodeCalculatorAISC = AiscSubcodeChecksFactory.GetChecks<IBasePlateShearSubcodeChecksAISC>(steelCodeEdition);
        }

        public void Initialize(IOpenAnchorGrid anchorGrid, ConcreteBlockStressData concreteStressData, Vector3D basePlateShearForceVector, KeyValuePair<int, string> loadCase)
        {
            ctx.Name = anchorGrid.BasePlate.Name;
            ctx.LoadCaseId = loadCase.Key;
            ctx.LoadCase = loadCase.Value;
            // Only the magnitude of the shear vector is kept, so its direction plays no part in
            // the check.
            ctx.V = basePlateShearForceVector.Magnitude;
            ctx.Nsd = concreteStressData.NormalForceResultant;
            ctx.ShearForceTransferMethod = anchorGrid.ShearForceTransfer;
            GetSetupCoefficients();
        }

        public void GetSetupCoefficients()
        {
            baseShearPlateSubcodeCalculatorAISC.GetCoefficient(ctx, steelSettings);
        }

        public void ExecuteChecks()
        {
            // Must precede the unity check, because it is the step that places Vr in ctx.
            BasePlateShearResistanceCheck();
            UnityCheckBasePlate();
            MaxUnityCheckExt();
            CheckStatusExt();
        }

        public void BasePlateShearResistanceCheck()
        {
            baseShearPlateSubcodeCalculatorAISC.BasePlateShearResistanceCheck(ctx, steelCodeEdition);
        }

        public virtual void UnityCheckBasePlate()
        {
            // Example: V = 40 and Vr = 50 give 0.8. A zero Vr gives an infinite or NaN double
            // rather than an exception.
            ctx.UnityCheck = ctx.V / ctx.Vr;
        }

        public void MaxUnityCheckExt()
        {
            // This is the only check for a base plate, so its unity check is also the maximum.
            ctx.MaxUnityCheck = ctx.UnityCheck;
        }

        public void CheckStatusExt()
        {
            // A unity check of exactly 1 still passes.
            ctx.CheckStatus = !(ctx.MaxUnityCheck > 1);
        }
    }
}
