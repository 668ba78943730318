using System.Collections.Generic;
using Newtonsoft.Json;

namespace MidasNX.Contracts.Models
{
    // The tables of the Midas API's "db" routes. Each answer is an object holding one table, keyed
    // by the table's name ("NODE", "ELEM", ...), that maps the item ids (as text) to the items.

    public class NodeCoordinates
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
    }

    public class NodeResponse
    {
        [JsonProperty("NODE")]
        public Dictionary<string, NodeCoordinates>? Node { get; set; }
    }

    public class Element
    {
        /// <summary>Element type, for example "BEAM" or "TRUSS".</summary>
        public string? TYPE { get; set; }
        public int MATL { get; set; }
        public int SECT { get; set; }
        /// <summary>Node ids; a beam or truss uses the first two.</summary>
        public List<int> NODE { get; set; } = [];
        public double ANGLE { get; set; }
    }

    public class ElementResponse
    {
        [JsonProperty("ELEM")]
        public Dictionary<string, Element>? Elem { get; set; }
    }

    public class Material
    {
        /// <summary>Material type, for example "STEEL" or "CONC".</summary>
        public string? TYPE { get; set; }
        public string? NAME { get; set; }
    }

    public class MaterialResponse
    {
        [JsonProperty("MATL")]
        public Dictionary<string, Material>? Matl { get; set; }
    }

    public class Section
    {
        /// <summary>How the section is defined, for example "DBUSER".</summary>
        public string? SECTTYPE { get; set; }
        public string? SECT_NAME { get; set; }
        public SectionShape? SECT_BEFORE { get; set; }
    }

    public class SectionShape
    {
        /// <summary>Shape code, for example "H", "B", "P", "SB" or "SR".</summary>
        public string? SHAPE { get; set; }
        public SectionDimensions? SECT_I { get; set; }
    }

    public class SectionDimensions
    {
        /// <summary>Name of the section database for a database section, else null.</summary>
        public string? DB_NAME { get; set; }
        public string? SECT_NAME { get; set; }
        /// <summary>Dimensions of a user section in the order its shape defines.</summary>
        public List<double> vSIZE { get; set; } = [];
    }

    public class SectionResponse
    {
        [JsonProperty("SECT")]
        public Dictionary<string, Section>? Sect { get; set; }
    }

    public class StaticLoadCase
    {
        public string NAME { get; set; } = string.Empty;
        public string? TYPE { get; set; }
        public string? DESC { get; set; }
    }

    public class StaticLoadCaseResponse
    {
        public Dictionary<string, StaticLoadCase>? STLD { get; set; }
    }

    public class CombinationDetail
    {
        public string NAME { get; set; } = string.Empty;
        /// <summary>0 adds the parts, 1 makes an envelope of them.</summary>
        public int iTYPE { get; set; }
        public List<CombinationItem> vCOMB { get; set; } = [];
    }

    public class CombinationItem
    {
        /// <summary>What the part is: "ST" a static load case, "CB" a general and "CBS" a steel combination.</summary>
        public string ANAL { get; set; } = string.Empty;
        public string LCNAME { get; set; } = string.Empty;
        public double FACTOR { get; set; }
    }

    public class CombinationResponse
    {
        [JsonProperty("LCOM-GEN")]
        public Dictionary<string, CombinationDetail>? GeneralCombinations { get; set; }

        [JsonProperty("LCOM-STEEL")]
        public Dictionary<string, CombinationDetail>? SteelCombinations { get; set; }
    }

    public class MidasNxUnit
    {
        public string? FORCE { get; set; }
        public string? DIST { get; set; }
        public string? HEAT { get; set; }
        public string? TEMPER { get; set; }
    }

    public class MidasNxUnitResponse
    {
        [JsonProperty("UNIT")]
        public Dictionary<string, MidasNxUnit>? Unit { get; set; }
    }

    public class SelectResponseObject
    {
        [JsonProperty("SELECT")]
        public SelectedItems? Select { get; set; }
    }

    public class SelectedItems
    {
        public List<int> NODE_LIST { get; set; } = [];
        public List<int> ELEM_LIST { get; set; } = [];
    }

    public class OpenProjectRequest
    {
        /// <summary>Full path of the project file to open.</summary>
        public string? Argument { get; set; }
    }

    public class OpenProjectResponse
    {
        [JsonProperty("message")]
        public string? Message { get; set; }
    }
}
