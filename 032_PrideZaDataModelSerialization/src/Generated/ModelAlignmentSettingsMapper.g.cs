#nullable enable
using System;
using PrideZa.DataModel.Serialization;
using PrideZa.DataModel.Serialization.Dto.Checkbot;

namespace PrideZa.DataModel.Serialization.Generated
{
    /// <summary>
    /// Generated value-codec mapper for <c>ModelAlignmentSettings</c> /
    /// <see cref="ModelAlignmentSettingsDto_v1"/> (<c>model-alignment-settings</c> v1).
    /// </summary>
    internal sealed class ModelAlignmentSettingsMapper : IValueDtoMapper<PrideZa.DataModel.Checkbot.ModelAlignmentSettings, ModelAlignmentSettingsDto_v1>
    {
        /// <summary>Type identifier this mapper handles.</summary>
        public string TypeId { get { return "model-alignment-settings"; } }

        /// <summary>The version emitted on write / handled directly on read.</summary>
        public int Version { get { return 1; } }

        /// <inheritdoc/>
        public Type ValueType { get { return typeof(PrideZa.DataModel.Checkbot.ModelAlignmentSettings); } }

        /// <inheritdoc/>
        public Type DtoType { get { return typeof(ModelAlignmentSettingsDto_v1); } }

        /// <inheritdoc/>
        public ModelAlignmentSettingsDto_v1 ToDto(PrideZa.DataModel.Checkbot.ModelAlignmentSettings source, IDtoCaptureContext context)
        {
            return new ModelAlignmentSettingsDto_v1
            {
                TranslationX = source.TranslationX,
                TranslationY = source.TranslationY,
                TranslationZ = source.TranslationZ,
                RotationZ = source.RotationZ,
            };
        }

        /// <inheritdoc/>
        public PrideZa.DataModel.Checkbot.ModelAlignmentSettings ToDomain(ModelAlignmentSettingsDto_v1 source, IDtoRestoreContext context)
        {
            return new PrideZa.DataModel.Checkbot.ModelAlignmentSettings
            {
                TranslationX = source.TranslationX,
                TranslationY = source.TranslationY,
                TranslationZ = source.TranslationZ,
                RotationZ = source.RotationZ,
            };
        }
    }
}
