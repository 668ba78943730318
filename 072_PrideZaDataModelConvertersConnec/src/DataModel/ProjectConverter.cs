/*
 * Builds a calculation-engine project from a design-side Project. Convert starts from a default
 * data contract for the design code of the first connection and carries over the original model's
 * material, cross-section, bolt-assembly and pin data. It then converts every connection in order,
 * each with a fresh ConnectionConverter, while one IdGenerator and one member counter are shared
 * across the whole project. The filled contract is handed to IdeaProjectModelManager, which
 * produces the returned model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ConModeler;
using ConModeler.Data;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLibCssService;
using PrideZa.ConnectionChecks;
using PrideZa.ConnectionChecks.IdeaProject.Models;
using PrideZa.ConnectionChecks.IdeaProject.Services;
using PrideZa.ConnectionChecks.Models;
using PrideZa.DataModel.Connection;
using CI.StructModel.CodeEditions;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

internal class ProjectConverter : IProjectConverter
{
    /// <summary>
    /// Source of the material, cross-section, bolt-assembly and pin data reused in each converted
    /// project; the four providers below are handed to every ConnectionConverter.
    /// </summary>
    private IIdeaProjectModel originalModel;
    private IDataContractCrossSectionProvider crossSectionProvider;
    private IDataContractMaterialProvider materialProvider;
    private IDataContractFastenerProvider fastenerProvider;
    private IDataContractMemberMapProvider memberMapProvider;

    public ProjectConverter(
        IIdeaProjectModel originalModel,
        IDataContractCrossSectionProvider crossSectionProvider,
        IDataContractMaterialProvider materialProvider,
        IDataContractFastenerProvider fastenerProvider,
        IDataContractMemberMapProvider memberMapProvider)
    {
        this.originalModel = originalModel;
        this.crossSectionProvider = crossSectionProvider;
        this.materialProvider = materialProvider;
        this.fastenerProvider = fastenerProvider;
        this.memberMapProvider = memberMapProvider;
    }

    public IIdeaProjectModel Convert(Project newModel, IReadOnlySet<Guid> userAddedOperationIds, CodeEditionData codeEditions = null)
    {
        // Null when the project has no connections; the code type then falls back to EN1993 and
        // the loop below adds nothing, so the result holds only the reused library data.
        PrideZa.DataModel.Connection.Connection firstConnection = newModel.Connections.FirstOrDefault();
        // ConModeler's CreateDefault has default value for designCode set to AISC10 and we need to get data contract for given design code
        // in case that the new model has other design code set as default and there is no connection in it.
        ConDataContract dataContract = ConDataContract.CreateDefault(firstConnection == null ? (CodeType)CISCAD.CodeType.EN1993 : DesignCodeMap.ToCodeType(firstConnection.DesignCode));
        // A null default contract stops conversion before any data is copied.
        if (dataContract == null)
            throw new ArgumentNullException("dataContract");

        dataContract.Material = originalModel.DataContract.Material;
        dataContract.CrossSection = originalModel.DataContract.CrossSection;
        dataContract.BoltAssembly = originalModel.DataContract.BoltAssembly;
        dataContract.Pin = originalModel.DataContract.Pin;

        // Created once per Convert call, not per connection, so every ConnectionConverter in the
        // loop draws ids from the same generator.
        IdGenerator newIdGenerator = new IdGenerator();

        // Shared member counter across all connections so multi-connection
        // projects with separate beams per connection get disambiguated mids.
        IDictionary<Guid, int> memberIdCounter = new Dictionary<Guid, int>();

        foreach (PrideZa.DataModel.Connection.Connection newConnection in newModel.Connections)
        {
            ConnectionConverter connectionConverter = new ConnectionConverter(crossSectionProvider, materialProvider, fastenerProvider, memberMapProvider);
            ConnData conData = connectionConverter.Convert(newConnection, newIdGenerator, memberIdCounter, userAddedOperationIds, codeEditions);

            dataContract.Connections.Add(conData.Id, conData);
        }

        // The model is created with an empty name; all of its content comes from dataContract.
        IdeaProjectModelManager idaProjManager = new IdeaProjectModelManager(new IdeaProjectModelFactory());
        return idaProjManager.CreateModel(string.Empty, dataContract);
    }
}
