/*
 * Turns a source anchor assembly into a connection-model anchor assembly. ConvertInternal copies
 * the shank geometry into an intermediate BoltAssembly and imports the bolt grade through the
 * converter context. It then passes both, with the two depths, to FromShank, which builds the
 * result. FromShank is internal, so other code can also build an anchor from an existing bolt
 * shank.
 */
using PrideZa.DataModel.Source.Physical.Entities.Fasteners;
using PrideZa.DataModel.Materials.BoltGrade;
using PrideZa.DataModel;
using System;
using System.Linq;
using AnchorAssembly = PrideZa.DataModel.Connection.Fasteners.AnchorAssembly;
using BoltAssembly = PrideZa.DataModel.Connection.Fasteners.BoltAssembly;

namespace PrideZa.DataModel.Converters.Geometric.Fastener
{
    /// <summary>
    /// Converter for anchor assemblies (source -> digital)
    /// </summary>
    public sealed class AnchorAssemblyConverter : ModelItemConverter<AnchorAssemblyBase, Entity, AnchorAssembly, Entity>
    {
        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public AnchorAssemblyConverter()
        {
        }

        /// <summary>
        /// Creates an AnchorAssembly from a BoltAssembly (shank data) and a material grade.
        /// </summary>
        internal static AnchorAssembly FromShank(BoltAssembly shank, MaterialBoltGrade grade, double projectedDepth, double embedmentDepth)
        {
            // Every geometry field comes from the shank, but the grade comes from the argument, so
            // any BoltGrade already set on the shank is ignored.
            return new AnchorAssembly()
            {
                Name = shank.Name,
                BoltGrade = grade,
                Diameter = shank.Diameter,
                Borehole = shank.Borehole,
                HeadDiameter = shank.HeadDiameter,
                DiagonalHeadDiameter = shank.DiagonalHeadDiameter,
                HeadHeight = shank.HeadHeight,
                GrossArea = shank.GrossArea,
                TensileStressArea = shank.TensileStressArea,
                NutThickness = shank.NutThickness,
                WasherThickness = shank.WasherThickness,
                WasherAtHead = shank.WasherAtHead,
                WasherAtNut = shank.WasherAtNut,
                ProjectedDepth = projectedDepth,
                EmbedmentDepth = embedmentDepth
            };
        }


        #endregion Constructors

        /// <summary>
        /// Convert from source to digital
        /// </summary>
        protected override Entity ConvertInternal(IConverterContext<Entity, Entity> ctx, Entity obj, object? additionalData = null)
        {
            // A non-null object of another type fails this cast with InvalidCastException, so only
            // a null obj reaches the null check below.
            AnchorAssemblyBase? source = (AnchorAssemblyBase)obj;
            if (source == null)
            {
                throw new ArgumentNullException(nameof(source));
            }

            // The shank is built without a grade; the grade is imported separately and attached in
            // FromShank.
            BoltAssembly shank = new BoltAssembly()
            {
                Name = source.Name,
                Diameter = source.Diameter,
                Borehole = source.Borehole,
                HeadDiameter = source.HeadDiameter,
                DiagonalHeadDiameter = source.DiagonalHeadDiameter,
                HeadHeight = source.HeadHeight,
                GrossArea = source.GrossArea,
                TensileStressArea = source.TensileStressArea,
                NutThickness = source.NutThickness,
                WasherThickness = source.WasherThickness,
                WasherAtHead = source.WasherAtHead,
                WasherAtNut = source.WasherAtNut
            };

            // The source grade is not copied as is: it goes through ctx.Import, which returns the
            // MaterialBoltGrade that the anchor stores.
            MaterialBoltGrade grade = ctx.Import<MaterialBoltGrade>(source.BoltGrade);

            // The projected and embedment depths pass through unchanged; they are the only
            // anchor-specific values and are not part of the shank.
            return FromShank(shank, grade, source.ProjectedDepth, source.EmbedmentDepth);
        }
    }
}
