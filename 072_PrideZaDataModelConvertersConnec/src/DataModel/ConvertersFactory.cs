/*
 * Holds the original project model and the four data-contract providers and passes them unchanged
 * to each ProjectConverter it creates. Every project converter made by one factory therefore
 * shares the same provider instances.
 */
using PrideZa.ConnectionChecks.Models;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

public class ConvertersFactory
{
    private IIdeaProjectModel originalModel;
    private IDataContractCrossSectionProvider crossSectionProvider;
    private IDataContractMaterialProvider materialProvider;
    private IDataContractFastenerProvider fastenerProvider;
    private IDataContractMemberMapProvider memberMapProvider;

    public ConvertersFactory(IIdeaProjectModel originalModel, IDataContractCrossSectionProvider crossSectionProvider, IDataContractMaterialProvider materialProvider,
        IDataContractFastenerProvider fastenerProvider, IDataContractMemberMapProvider memberMapProvider)
    {
        this.originalModel = originalModel;
        this.crossSectionProvider = crossSectionProvider;
        this.materialProvider = materialProvider;
        this.fastenerProvider = fastenerProvider;
        this.memberMapProvider = memberMapProvider;
    }

    /// <summary>
    /// Each call returns a new ProjectConverter; nothing is cached between calls.
    /// </summary>
    public IProjectConverter CreateProjectConverter()
    {
        return new ProjectConverter(originalModel, crossSectionProvider, materialProvider, fastenerProvider, memberMapProvider);
    }
}
