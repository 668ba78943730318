/*
 * Turns one imported bolt grid operation into a fastener grid command: it copies the shared
 * fastener-grid defaults, marks the fastener as a bolt, then lets the connected-items, bolt-grid,
 * editor and local-coordinate converters write into the same library data in that order. The three
 * id maps given at construction resolve references to members, work planes and operations.
 */
using ConModeler.ConnectionPlugIn;
using SyneLin.Connections;
using SyneLin.Connections.Data;
using SyneLin.WsLib;
using PrideZa.ConnectionChecks.ConnectionPlugIn.LibCommand;
using PrideZa.DataModel.Connection.Operations;
using System;
using System.Collections.Generic;

namespace PrideZa.DataModel.Converters.Connection.DataModel;

/// <summary>
/// Converter for converting an imported  BoltGridOperation back to (extended) FastenerGridEditor    
/// </summary>
internal class BoltGridOperationConverter : IOperationConverter
{
  /// <summary>
  /// Set only by the constructor and read by Convert.
  /// </summary>
  private BoltGridOperation _boltGridOperation_;
  private IDictionary<Guid, int> _memberIdMap_;
  private IDictionary<Guid, int> _workPlaneIdMap_;
  private IDictionary<Guid, int> _operationIdMap_;
  private readonly IDataContractFastenerProvider _fastenerProvider_;

  public BoltGridOperationConverter(BoltGridOperation boltGridOperation, IDictionary<Guid,int> memberIdMap, IDictionary<Guid, int> workPlaneIdMap, IDictionary<Guid, int> operationIdMap, IDataContractFastenerProvider fastenerProvider)
  {
    _boltGridOperation_ = boltGridOperation;
    _memberIdMap_ = memberIdMap;
    _workPlaneIdMap_ = workPlaneIdMap;
    _operationIdMap_ = operationIdMap;
    _fastenerProvider_ = fastenerProvider;
  }

  public OpCommandData Convert(int operationId)
  {
    // Imported is set to true here, and the bolt grid below is always written with FromOrigin, so
    // its orthogonal rows and columns take the Center origin.
    var command = new OpCommandData
    {
      Id = operationId,
      Data = CommandDefaults.FastenerGrid.Copy(),
      CommandId = ConnectionCmdTypes.FastenerGridCommandGuid,
      Name = _boltGridOperation_.Name,
      IsActive = _boltGridOperation_.IsActive ,
      Imported = true
    };
    var libData = command.Data;
    // Sets the grid's fastener kind to Bolt before the other converters add their ids.
    libData.WriteEnum(10000, Fastener.Bolt, TypeValue.Enum);

    //Convert connected items
    ConnectedItemsConverter.ConvertToLibData(_boltGridOperation_.ConnectedItems, libData, _memberIdMap_, _workPlaneIdMap_, _operationIdMap_);

    //Convert bolt grid
    BoltGridConverter.ConvertToLibData(_boltGridOperation_.BoltGrid, libData, _fastenerProvider_, OriginDimensions.FromOrigin);
    //Convert editors
    FastenerEditorConverter.ConvertBoltEditorToLibData(_boltGridOperation_.BoltGrid, libData);

    //Convert Local Coordinate system
    LocalCoordinateSystemConverter.WriteDefinedBy(_boltGridOperation_.DefinedBy, _boltGridOperation_.CoordinateSystem, libData);
    
    return command;
  }
}
