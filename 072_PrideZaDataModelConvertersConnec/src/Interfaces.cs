/*
 * Declares the contracts for converting connection models both ways: one namespace builds
 * Connection, Project and Operation objects from a ConnectionDataContract or IIdeaProjectModel,
 * the other turns a Project back into an IIdeaProjectModel. IProjectConverter and
 * IOperationConverter each appear twice, told apart only by namespace.
 */
using ConModeler.ConnectionPlugIn;
using PrideZa.ConnectionChecks.Models;
using PrideZa.ConnectionChecks.Service;
using PrideZa.DataModel.Connection;
using PrideZa.DataModel.Connection.Geometry;
using PrideZa.DataModel.Connection.Operations;
using System;
using System.Collections.Generic;
using CI.StructModel.CodeEditions;

namespace PrideZa.DataModel.Converters.Connection
{
    public interface IModelMemberMapProvider
    {
        /// <summary>
        /// Try pattern: the bool result says whether the beam id was found, and member is the out
        /// result.
        /// </summary>
        bool TryGetMember(int beamId, out MemberBase member);
    }
}

namespace PrideZa.DataModel.Converters.Connection.DataContract
{
    public interface IConnectionConverter
    {
        PrideZa.DataModel.Connection.Connection Convert(ConnectionDataContract dataContract);
    }

    public interface IProjectConverter
    {
        Project Convert(IIdeaProjectModel oldModel, IConnectionDataModelService connectionDataModelService);
    }

    public interface IOperationsConverter
    {
        /// <summary>
        /// Operations find their members through memberMap by int key.
        /// </summary>
        IEnumerable<Operation> Convert(ConnectionDataContract dataContract, IDictionary<int, MemberBase> memberMap);
    }

    internal interface IOperationConverter
    {
        Operation Convert();
    }
}

namespace PrideZa.DataModel.Converters.Connection.DataModel
{
    public interface IProjectConverter
    {
        /// <summary>
        /// codeEditions defaults to null, so callers may leave it out.
        /// </summary>
        IIdeaProjectModel Convert(Project newModel, IReadOnlySet<Guid> userAddedOperationIds, CodeEditionData codeEditions = null);
    }

    internal interface IOperationConverter
    {
        /// <summary>
        /// Unlike the data-contract IOperationConverter, this one takes the operation id as an
        /// argument.
        /// </summary>
        OpCommandData Convert(int operationId);
    }
}
