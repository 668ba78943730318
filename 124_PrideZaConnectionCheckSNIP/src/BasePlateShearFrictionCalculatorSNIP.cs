using System;
using System.Collections.Generic;
using CI.Geometry3D;
using SyneLin.Connections.Model;
using PrideZa.ConnectionBasicTypes;
using PrideZa.ConnectionBasicTypes.SharedSettings.Models;

namespace PrideZa.ConnectionCheckSNIP
{
	/// <summary>
	/// Class for BasePlateShearFriction check and its extended calculations 
	/// </summary>
	public class BasePlateShearFrictionCalculatorSNIP
	{
		/// <summary>
		/// Ctx  for BasePlateShearFriction check results
		/// </summary>
		private readonly BasePlateShearCheckResDataExt ctx;

        /// <summary>
        /// SteelRU settings for calculation of BasePlateShearFriction check
        /// </summary>
        private readonly SteelRU steelSettings;

		/// <summary>
		/// Shear force vector of base plate
		/// </summary>
		private Vector3D basePlateShearForceVector { get; set; }

        /// <summary>
		/// Initializes a new instance of the <see cref="BasePlateShearFrictionCalculatorSNIP" /> class.
		/// </summary>
		public BasePlateShearFrictionCalculatorSNIP(BasePlateShearCheckResDataExt ctx, SteelRU steelSettings)
        {
            System.ArgumentNullException.ThrowIfNull(ctx, nameof(ctx));
            System.ArgumentNullException.ThrowIfNull(steelSettings, nameof(steelSettings));

            this.ctx = ctx;
            this.steelSettings = steelSettings;
        }
 
        /// <summary>
        /// Initializes all required data
        /// </summary>
        public void Initialize(IOpenAnchorGrid anchorGrid, KeyValuePair<int, string> lc, ConcreteBlockStressData concreteStressData, Vector3D basePlateShearForceVector)
        {
			ctx.Id          = anchorGrid.BasePlate.UniqueId;
			ctx.Name        = anchorGrid.BasePlate.Name;
			ctx.LoadCaseId  = lc.Key;
			ctx.LoadCase    = lc.Value;

			// Reads the friction coefficient from the shared concrete block settings; it must be
			// set before ExecuteChecks, because the resistance is the coefficient times Nsd.
			GetFactors();

			this.basePlateShearForceVector = basePlateShearForceVector;

			// The normal force resultant from the concrete block stress data is the force that
			// produces friction, so the same block data drives both checks.
			ctx.Nsd = concreteStressData.NormalForceResultant;
			ctx.ShearForceTransferMethod = anchorGrid.ShearForceTransfer;
        }

        /// <summary>
        /// Gets the Frinction factor
        /// </summary>
        public void GetFactors()
        {
            // Friction factor from the settings
            ctx.FrictionCoefficient = steelSettings.CalculationCommon.Analysis.ConcreteBlock.FrictionCoefficientConcrete;
        }

        protected void GetShearResultant()
        {
            // Only the magnitude is used, so the direction of shear on the plate is ignored. For
            // example, a vector (3, 4, 0) gives V = 5.
            ctx.V = basePlateShearForceVector.Magnitude;
        }

        /// <summary>
        /// Executes all required calculations for base plate shear friction check
        /// </summary>
        public void ExecuteChecks()
		{
			// This must run first, because UnityCheckExt reads V and the vector is only set in
			// Initialize.
			GetShearResultant();

            BasePlateShearResistanceCheck();
			UnityCheckExt();
			MaxUnityCheckExt();
            CheckStatusExt();
        }

        /// <summary>
        /// Calculates the design base plate shear friction resistance
        /// </summary>
        public void BasePlateShearResistanceCheck()
        {
            // For example, a coefficient of 0.4 and Nsd = 150 give Vr = 60. With Nsd at zero, Vr
            // is zero and the unity check becomes infinite, or NaN when V is also zero.
            ctx.Vr = ctx.FrictionCoefficient * ctx.Nsd;
        }

        /// <summary>
        /// Calculates the unity check of base plate shear friction
        /// </summary>
        public void UnityCheckExt()
        {
            ctx.UnityCheck = ctx.V / ctx.Vr;
        }

        /// <summary>
        /// Sets the max unity check
        /// </summary>
        public void MaxUnityCheckExt()
        {
            ctx.MaxUnityCheck = ctx.UnityCheck;
        }

        /// <summary>
        /// Sets the check status (Success/Fail)
        /// </summary>
        public void CheckStatusExt()
        {
            // A unity of exactly 1.0 passes. NaN or infinity fails, because the comparison is
            // false.
            ctx.CheckStatus = ctx.MaxUnityCheck <= 1.0;
        }
    }
}
