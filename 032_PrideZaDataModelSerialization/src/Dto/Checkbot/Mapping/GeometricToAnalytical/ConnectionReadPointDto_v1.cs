/*
 * Value record, version 1, for where a connection reads the analytical forces of a member. The
 * connection is a plain id, not a reference.
 */
#nullable enable

using System;
using System.Collections.Generic;
using PrideZa.DataModel.Checkbot.Mapping.GeometricToAnalytical;

namespace PrideZa.DataModel.Serialization.Dto.Checkbot.Mapping.GeometricToAnalytical;

public sealed class ConnectionReadPointDto_v1 : ValueDto
{
    public override string TypeId => "connection-read-point";

    public override int Version => 1;

    public Guid Connection { get; set; }

    public string? ConnectionName { get; set; }

    public double TCad { get; set; }

    public double TFea { get; set; }

    public string? Node { get; set; }

    public double Delta { get; set; }

    public ConnectionReadPointSource Source { get; set; }
}
