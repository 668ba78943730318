/*
 * Holds the four model providers given at construction and passes them to each converter it
 * creates; every Create call returns a new converter instance.
 */
using PrideZa.DataModel;
using PrideZa.DataModel.Connection;
using Connection = PrideZa.DataModel.Connection.Connection;

namespace PrideZa.DataModel.Converters.Connection.DataContract;

/// <summary>
/// Factory class to generate objects to convert data contract objects into  PrideZa objects.
/// </summary>
public class ConvertersFactory
{
    /// <summary>
    /// Set once in the constructor and shared by every converter this factory creates.
    /// </summary>
    private IModelCrossSectionProvider _crossSectionProvider;
    private IModelMaterialProvider _materialProvider;
    private IModelFastenerProvider _fastenerProvider;
    private IModelMemberMapProvider _memberMapProvider;

    public ConvertersFactory(
        IModelCrossSectionProvider crossSectionProvider,
        IModelMaterialProvider materialProvider,
        IModelFastenerProvider fastenerProvider,
        IModelMemberMapProvider memberMapProvider)
    {
        _crossSectionProvider = crossSectionProvider;
        _materialProvider = materialProvider;
        _fastenerProvider = fastenerProvider;
        _memberMapProvider = memberMapProvider;
    }

    /// <summary>
    /// Creates the operations converter.
    /// </summary>
    /// <returns>Operations converter.</returns>
    public IOperationsConverter CreateOperationsConverter()
    {
        // The operations converter receives only the material, fastener and cross-section
        // providers, in that order, and no member map provider.
        return new OperationsConverter(_materialProvider, _fastenerProvider, _crossSectionProvider);
    }

    /// <summary>
    /// Creates the connection converter.
    /// </summary>
    /// <returns>Connection converter.</returns>
    public IConnectionConverter CreateConnectionConverter()
    {
        // Argument order here starts with the cross-section provider, matching
        // ConnectionConverter's constructor.
        return new ConnectionConverter(_crossSectionProvider, _materialProvider, _fastenerProvider, _memberMapProvider);
    }

    /// <summary>
    /// Creates project converter.
    /// </summary>
    /// <returns>Project converter.</returns>
    public IProjectConverter CreateProjectConverter()
    {
        // Receives the same four providers as the connection converter, so both resolve members,
        // materials and fasteners through the same sources.
        return new ProjectConverter(_crossSectionProvider, _materialProvider, _fastenerProvider, _memberMapProvider);
    }
}
