// Stand-in for an ETABS model file: the model the running ETABS stand-in holds, read from JSON. Values are
// in the model's present units ("units"). Frame forces are given per frame and load case as rows
// [station, P, V2, V3, T, M2, M3] (station from the I end), the shell forces of an area per load case and
// point as [F1, F2, F3, M1, M2, M3].
using System.Text.Json;
using System.Text.Json.Serialization;

namespace CSiAPIv1
{
    internal sealed class EtabsModel
    {
        private static readonly JsonSerializerOptions Options = new()
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter() },
        };

        /// <summary>The model file this model was read from.</summary>
        [JsonIgnore]
        public string File { get; private set; }

        public ProgramInfo Program { get; set; } = new();

        public eUnits Units { get; set; } = eUnits.kN_m_C;

        public List<MaterialData> Materials { get; set; } = [];

        public List<FrameSectionData> FrameSections { get; set; } = [];

        public Dictionary<string, double[]> Points { get; set; } = [];

        public List<FrameData> Frames { get; set; } = [];

        public List<AreaData> Areas { get; set; } = [];

        public List<LoadCaseData> LoadCases { get; set; } = [];

        public List<ComboData> Combos { get; set; } = [];

        public Dictionary<string, Dictionary<string, double[][]>> FrameForces { get; set; } = [];

        public Dictionary<string, Dictionary<string, Dictionary<string, double[]>>> AreaJointForces { get; set; } = [];

        public SelectionData Selection { get; set; } = new();

        public static EtabsModel Read(string file)
        {
            var model = JsonSerializer.Deserialize<EtabsModel>(System.IO.File.ReadAllText(file), Options)
                ?? throw new InvalidDataException($"'{file}' holds no model.");
            model.File = Path.GetFullPath(file);
            return model;
        }

        public sealed class ProgramInfo
        {
            public string Name { get; set; } = "ETABS";

            public string Version { get; set; } = "22.0.0";

            public string Level { get; set; } = "Ultimate";
        }

        public sealed class MaterialData
        {
            public string Name { get; set; }

            public eMatType Type { get; set; }
        }

        public sealed class FrameSectionData
        {
            public string Name { get; set; }

            public eFramePropType Type { get; set; }

            /// <summary>The section library file the section was taken from; empty for a section the user drew.</summary>
            public string File { get; set; } = "";

            public string Material { get; set; }

            public double T3 { get; set; }

            public double T2 { get; set; }

            public double Tf { get; set; }

            public double Tw { get; set; }

            public double T2b { get; set; }

            public double Tfb { get; set; }
        }

        public sealed class FrameData
        {
            public string Name { get; set; }

            public string[] Points { get; set; }

            public string Section { get; set; }

            /// <summary>The rotation of the local axes 2 and 3 about axis 1, in degrees.</summary>
            public double Angle { get; set; }

            public int CardinalPoint { get; set; } = 10;

            public bool Mirror2 { get; set; }

            public double[] Offset1 { get; set; } = [0, 0, 0];

            public double[] Offset2 { get; set; } = [0, 0, 0];

            /// <summary>The system the offsets are given in: Local or Global.</summary>
            public string OffsetSystem { get; set; } = "Local";
        }

        public sealed class AreaData
        {
            public string Name { get; set; }

            public string[] Points { get; set; }
        }

        public sealed class LoadCaseData
        {
            public string Name { get; set; }

            public eLoadCaseType Type { get; set; }

            public eLoadPatternType DesignType { get; set; }
        }

        public sealed class ComboData
        {
            public string Name { get; set; }

            public int Type { get; set; }

            public List<ComboItemData> Items { get; set; } = [];
        }

        public sealed class ComboItemData
        {
            /// <summary>A load case, or another combination when <see cref="Combo"/> is set.</summary>
            public string Case { get; set; }

            public string Combo { get; set; }

            public double Factor { get; set; }
        }

        public sealed class SelectionData
        {
            public List<string> Points { get; set; } = [];

            public List<string> Frames { get; set; } = [];

            public List<string> Areas { get; set; } = [];
        }
    }
}
