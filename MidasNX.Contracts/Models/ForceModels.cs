using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Newtonsoft.Json;

namespace MidasNX.Contracts.Models
{
    /// <summary>
    /// Result tables that "post/table" gives. Beam tables come before TrussForce: the client reads
    /// every type below TrussForce as a beam force table.
    /// </summary>
    [JsonConverter(typeof(TableTypeJsonConverter))]
    public enum TableTypeEnum
    {
        BEAM_ELEMENT = 0,
        TRUSS_ELEMENT = 1,
        TrussForce = TRUSS_ELEMENT,
    }

    /// <summary>Writes a table type the way the API names it ("BEAMFORCE", "TRUSSFORCE").</summary>
    internal sealed class TableTypeJsonConverter : JsonConverter<TableTypeEnum>
    {
        public override bool CanRead => false;

        public override void WriteJson(JsonWriter writer, TableTypeEnum value, JsonSerializer serializer)
        {
            writer.WriteValue(ForceRequestOverview.ApiTableType(value));
        }

        public override TableTypeEnum ReadJson(JsonReader reader, Type objectType, TableTypeEnum existingValue, bool hasExistingValue, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }

    public class ForceRequest
    {
        public ForceRequestOverview Argument { get; set; } = new ForceRequestOverview(TableTypeEnum.BEAM_ELEMENT);
    }

    public class ForceRequestOverview
    {
        public ForceRequestOverview(TableTypeEnum tableType)
        {
            TABLE_TYPE = tableType;
            // The answer holds the table under this name, which BeamForceResponse and
            // TrussForceResponse read.
            TABLE_NAME = tableType == TableTypeEnum.TrussForce ? TrussForceResponse.TableName : BeamForceResponse.TableName;
        }

        public string TABLE_NAME { get; set; }

        public TableTypeEnum TABLE_TYPE { get; set; }

        /// <summary>Units of the answer; without them the API answers in the model's units.</summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public ForceUnit? UNIT { get; set; }

        public NodeElems? NODE_ELEMS { get; set; }

        /// <summary>"NAME(ST)" for a static load case, "NAME(CB)" for a combination and "NAME(CB:all)" for an envelope.</summary>
        public List<string> LOAD_CASE_NAMES { get; set; } = [];

        internal static string ApiTableType(TableTypeEnum type) => type switch
        {
            TableTypeEnum.BEAM_ELEMENT => "BEAMFORCE",
            TableTypeEnum.TrussForce => "TRUSSFORCE",
            _ => throw new ArgumentOutOfRangeException(nameof(type), type, null),
        };
    }

    public class ForceUnit
    {
        public string? FORCE { get; set; }
        public string? DIST { get; set; }
    }

    /// <summary>The elements a table is asked for.</summary>
    public class NodeElems
    {
        public NodeElems(string[] elementIds)
        {
            KEYS = elementIds.Select(id => int.Parse(id, CultureInfo.InvariantCulture)).ToList();
        }

        public List<int> KEYS { get; set; }
    }

    /// <summary>A result table: its units, its column names and its rows of text cells.</summary>
    public class ForceOverView
    {
        [JsonProperty("FORCE")]
        public string Force { get; set; } = string.Empty;

        [JsonProperty("DIST")]
        public string Dist { get; set; } = string.Empty;

        [JsonProperty("HEAD")]
        public List<string> Head { get; set; } = [];

        [JsonProperty("DATA")]
        public List<List<string>> Data { get; set; } = [];

        /// <summary>
        /// Rows grouped by element and load case, in table order, each row keyed by the given column
        /// names (taken by position, so a table headed in another language reads the same). The
        /// names must include "Elem" and "Load".
        /// </summary>
        public Dictionary<(string, string), List<Dictionary<string, string>>> GetForcesDictionary(string[] columns)
        {
            var result = new Dictionary<(string, string), List<Dictionary<string, string>>>();
            foreach (List<string> row in Data)
            {
                var cells = new Dictionary<string, string>();
                for (int i = 0; i < columns.Length && i < row.Count; i++)
                {
                    cells[columns[i]] = row[i];
                }

                var key = (cells["Elem"], cells["Load"]);
                if (!result.TryGetValue(key, out List<Dictionary<string, string>>? rows))
                {
                    rows = [];
                    result[key] = rows;
                }
                rows.Add(cells);
            }
            return result;
        }
    }

    /// <summary>Answer of "post/table": the table under its name, or a message when there is none.</summary>
    public abstract class ForceResponse
    {
        [JsonIgnore]
        public abstract ForceOverView? Table { get; }

        [JsonProperty("message")]
        public string? Message { get; set; }

        public string GetErrorMessage() => string.IsNullOrEmpty(Message) ? "no message" : Message;
    }

    public class BeamForceResponse : ForceResponse
    {
        public const string TableName = "BeamForce";

        [JsonProperty(TableName)]
        public ForceOverView? BeamForce { get; set; }

        public override ForceOverView? Table => BeamForce;
    }

    public class TrussForceResponse : ForceResponse
    {
        public const string TableName = "TrussForce";

        [JsonProperty(TableName)]
        public ForceOverView? TrussForce { get; set; }

        public override ForceOverView? Table => TrussForce;
    }
}
