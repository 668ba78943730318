// Stand-in for the ETABS API objects (cOAPI, cSapModel and what hangs off it) over the model the running
// ETABS stand-in holds: they read the model and its analysis results, keep the user's selection, and give
// results only for the load cases selected for output, as ETABS does.
namespace CSiAPIv1
{
    internal sealed class EtabsObject(EtabsModel model) : cOAPI
    {
        public cSapModel SapModel { get; } = new SapModel(model);
    }

    internal sealed class SapModel : cSapModel, cFrameObj, cPointObj, cAreaObj, cPropFrame, cPropMaterial, cLoadCases, cCombo,
        cAnalysisResults, cAnalysisResultsSetup, cSelect
    {
        private readonly EtabsModel _model;
        private readonly HashSet<string> _casesForOutput = [];
        private readonly HashSet<(int Type, string Name)> _selected;

        public SapModel(EtabsModel model)
        {
            _model = model;
            _selected =
            [
                .. model.Selection.Points.Select(p => (1, p)),
                .. model.Selection.Frames.Select(f => (2, f)),
                .. model.Selection.Areas.Select(a => (5, a)),
            ];
        }

        public cFrameObj FrameObj => this;

        public cPointObj PointObj => this;

        public cAreaObj AreaObj => this;

        public cPropFrame PropFrame => this;

        public cPropMaterial PropMaterial => this;

        public cLoadCases LoadCases => this;

        public cCombo RespCombo => this;

        public cAnalysisResults Results => this;

        public cAnalysisResultsSetup Setup => this;

        public cSelect SelectObj => this;

        public string GetModelFilename(bool IncludePath = true) =>
            IncludePath ? _model.File : Path.GetFileName(_model.File);

        public int GetProgramInfo(ref string ProgramName, ref string ProgramVersion, ref string ProgramLevel)
        {
            (ProgramName, ProgramVersion, ProgramLevel) = (_model.Program.Name, _model.Program.Version, _model.Program.Level);
            return 0;
        }

        public eUnits GetPresentUnits() => _model.Units;

        int cFrameObj.GetNameList(ref int NumberNames, ref string[] MyName) => Names(_model.Frames.Select(f => f.Name), ref NumberNames, ref MyName);

        public int GetPoints(string Name, ref string Point1, ref string Point2)
        {
            if (Frame(Name) is not { } frame)
            {
                return 1;
            }

            (Point1, Point2) = (frame.Points[0], frame.Points[1]);
            return 0;
        }

        /// <summary>
        /// SAuto is always empty here, where ETABS gives the name of the frame's auto select list
        /// when it has one.
        /// </summary>
        public int GetSection(string Name, ref string PropName, ref string SAuto)
        {
            if (Frame(Name) is not { } frame)
            {
                return 1;
            }

            (PropName, SAuto) = (frame.Section, "");
            return 0;
        }

        /// <summary>
        /// Advanced is always false here, where ETABS reports true for a frame given advanced local
        /// axes.
        /// </summary>
        public int GetLocalAxes(string Name, ref double Ang, ref bool Advanced)
        {
            if (Frame(Name) is not { } frame)
            {
                return 1;
            }

            (Ang, Advanced) = (frame.Angle, false);
            return 0;
        }

        /// <summary>
        /// StiffTransform is always false here, where ETABS gives the frame's own setting.
        /// </summary>
        public int GetInsertionPoint(string Name, ref int CardinalPoint, ref bool Mirror2, ref bool StiffTransform, ref double[] Offset1, ref double[] Offset2, ref string CSys)
        {
            if (Frame(Name) is not { } frame)
            {
                return 1;
            }

            (CardinalPoint, Mirror2, StiffTransform) = (frame.CardinalPoint, frame.Mirror2, false);
            (Offset1, Offset2, CSys) = ([.. frame.Offset1], [.. frame.Offset2], frame.OffsetSystem);
            return 0;
        }

        int cFrameObj.SetSelected(string Name, bool Selected, eItemType ItemType) => Select(2, Name, Frame(Name) != null, Selected, ItemType);

        /// <summary>
        /// Only the Global system is read here and any other name fails, where ETABS converts the
        /// coordinates to any coordinate system the model defines.
        /// </summary>
        public int GetCoordCartesian(string Name, ref double X, ref double Y, ref double Z, string CSys = "Global")
        {
            if (CSys != "Global" || !_model.Points.TryGetValue(Name, out var xyz))
            {
                return 1;
            }

            (X, Y, Z) = (xyz[0], xyz[1], xyz[2]);
            return 0;
        }

        int cPointObj.SetSelected(string Name, bool Selected, eItemType ItemType) => Select(1, Name, _model.Points.ContainsKey(Name), Selected, ItemType);

        int cAreaObj.GetNameList(ref int NumberNames, ref string[] MyName) => Names(_model.Areas.Select(a => a.Name), ref NumberNames, ref MyName);

        int cAreaObj.GetPoints(string Name, ref int NumberPoints, ref string[] Point)
        {
            if (_model.Areas.FirstOrDefault(a => a.Name == Name) is not { } area)
            {
                return 1;
            }

            return Names(area.Points, ref NumberPoints, ref Point);
        }

        public int GetTypeOAPI(string Name, ref eFramePropType PropType)
        {
            if (Section(Name) is not { } section)
            {
                return 1;
            }

            PropType = section.Type;
            return 0;
        }

        int cPropFrame.GetMaterial(string Name, ref string MatProp)
        {
            if (Section(Name) is not { } section)
            {
                return 1;
            }

            MatProp = section.Material;
            return 0;
        }

        /// <summary>
        /// Color, Notes and GUID are left as passed in this and the other section getters, where
        /// ETABS fills them from the section.
        /// </summary>
        public int GetISection(string Name, ref string FileName, ref string MatProp, ref double T3, ref double T2, ref double Tf, ref double Tw, ref double T2b, ref double Tfb, ref int Color, ref string Notes, ref string GUID)
        {
            if (Section(Name, eFramePropType.I) is not { } s)
            {
                return 1;
            }

            (FileName, MatProp, T3, T2, Tf, Tw, T2b, Tfb) = (s.File, s.Material, s.T3, s.T2, s.Tf, s.Tw, s.T2b, s.Tfb);
            return 0;
        }

        public int GetTube(string Name, ref string FileName, ref string MatProp, ref double T3, ref double T2, ref double Tf, ref double Tw, ref int Color, ref string Notes, ref string GUID)
        {
            if (Section(Name, eFramePropType.Box) is not { } s)
            {
                return 1;
            }

            (FileName, MatProp, T3, T2, Tf, Tw) = (s.File, s.Material, s.T3, s.T2, s.Tf, s.Tw);
            return 0;
        }

        public int GetPipe(string Name, ref string FileName, ref string MatProp, ref double T3, ref double TW, ref int Color, ref string Notes, ref string GUID)
        {
            if (Section(Name, eFramePropType.Pipe) is not { } s)
            {
                return 1;
            }

            (FileName, MatProp, T3, TW) = (s.File, s.Material, s.T3, s.Tw);
            return 0;
        }

        public int GetRectangle(string Name, ref string FileName, ref string MatProp, ref double T3, ref double T2, ref int Color, ref string Notes, ref string GUID)
        {
            if (Section(Name, eFramePropType.Rectangular) is not { } s)
            {
                return 1;
            }

            (FileName, MatProp, T3, T2) = (s.File, s.Material, s.T3, s.T2);
            return 0;
        }

        public int GetCircle(string Name, ref string FileName, ref string MatProp, ref double T3, ref int Color, ref string Notes, ref string GUID)
        {
            if (Section(Name, eFramePropType.Circle) is not { } s)
            {
                return 1;
            }

            (FileName, MatProp, T3) = (s.File, s.Material, s.T3);
            return 0;
        }

        /// <summary>
        /// Color, Notes and GUID are left as passed, unlike ETABS, which fills them from the
        /// material.
        /// </summary>
        int cPropMaterial.GetMaterial(string Name, ref eMatType MatType, ref int Color, ref string Notes, ref string GUID)
        {
            if (_model.Materials.FirstOrDefault(m => m.Name == Name) is not { } material)
            {
                return 1;
            }

            MatType = material.Type;
            return 0;
        }

        int cLoadCases.GetNameList(ref int NumberNames, ref string[] MyName) => Names(_model.LoadCases.Select(c => c.Name), ref NumberNames, ref MyName);

        /// <summary>
        /// SubType, DesignTypeOption and Auto are fixed at 0 here whatever the case, where ETABS
        /// reports them for each case.
        /// </summary>
        public int GetTypeOAPI(string Name, ref eLoadCaseType CaseType, ref int SubType, ref eLoadPatternType DesignType, ref int DesignTypeOption, ref int Auto)
        {
            if (_model.LoadCases.FirstOrDefault(c => c.Name == Name) is not { } loadCase)
            {
                return 1;
            }

            (CaseType, SubType, DesignType, DesignTypeOption, Auto) = (loadCase.Type, 0, loadCase.DesignType, 0, 0);
            return 0;
        }

        int cCombo.GetNameList(ref int NumberNames, ref string[] MyName) => Names(_model.Combos.Select(c => c.Name), ref NumberNames, ref MyName);

        public int GetTypeOAPI(string Name, ref int ComboType)
        {
            if (Combo(Name) is not { } combo)
            {
                return 1;
            }

            ComboType = combo.Type;
            return 0;
        }

        public int GetCaseList(string Name, ref int NumberItems, ref eCNameType[] CNameType, ref string[] CName, ref double[] SF)
        {
            if (Combo(Name) is not { } combo)
            {
                return 1;
            }

            NumberItems = combo.Items.Count;
            CNameType = [.. combo.Items.Select(i => i.Combo != null ? eCNameType.LoadCombo : eCNameType.LoadCase)];
            CName = [.. combo.Items.Select(i => i.Combo ?? i.Case)];
            SF = [.. combo.Items.Select(i => i.Factor)];
            return 0;
        }

        public int DeselectAllCasesAndCombosForOutput()
        {
            _casesForOutput.Clear();
            return 0;
        }

        public int SetCaseSelectedForOutput(string Name, bool Selected = true)
        {
            if (_model.LoadCases.All(c => c.Name != Name))
            {
                return 1;
            }

            if (Selected)
            {
                _casesForOutput.Add(Name);
            }
            else
            {
                _casesForOutput.Remove(Name);
            }

            return 0;
        }

        /// <summary>
        /// Only ObjectElm is served, where ETABS also takes an element, a group or the selection.
        /// Each frame is one element of the same name and stations here, and StepType and StepNum
        /// stay empty and zero, where ETABS gives the analysis elements and the step of each
        /// result.
        /// </summary>
        public int FrameForce(string Name, eItemTypeElm ItemTypeElm, ref int NumberResults, ref string[] Obj, ref double[] ObjSta, ref string[] Elm, ref double[] ElmSta, ref string[] LoadCase, ref string[] StepType, ref double[] StepNum, ref double[] P, ref double[] V2, ref double[] V3, ref double[] T, ref double[] M2, ref double[] M3)
        {
            if (ItemTypeElm != eItemTypeElm.ObjectElm || Frame(Name) == null)
            {
                return 1;
            }

            var rows = (_model.FrameForces.GetValueOrDefault(Name) ?? [])
                .Where(c => _casesForOutput.Contains(c.Key))
                .SelectMany(c => c.Value.Select(r => (Case: c.Key, Row: r)))
                .ToList();
            NumberResults = rows.Count;
            Obj = [.. rows.Select(_ => Name)];
            Elm = [.. rows.Select(_ => Name)];
            ObjSta = [.. rows.Select(r => r.Row[0])];
            ElmSta = [.. ObjSta];
            LoadCase = [.. rows.Select(r => r.Case)];
            StepType = [.. rows.Select(_ => "")];
            StepNum = new double[rows.Count];
            P = Column(rows, 1);
            V2 = Column(rows, 2);
            V3 = Column(rows, 3);
            T = Column(rows, 4);
            M2 = Column(rows, 5);
            M3 = Column(rows, 6);
            return 0;
        }

        /// <summary>
        /// As in FrameForce, only ObjectElm is served, and the element and step columns hold the
        /// area's own name, empty text and zero instead of what ETABS reports.
        /// </summary>
        public int AreaJointForceShell(string Name, eItemTypeElm ItemTypeElm, ref int NumberResults, ref string[] Obj, ref string[] Elm, ref string[] PointElm, ref string[] LoadCase, ref string[] StepType, ref double[] StepNum, ref double[] F1, ref double[] F2, ref double[] F3, ref double[] M1, ref double[] M2, ref double[] M3)
        {
            if (ItemTypeElm != eItemTypeElm.ObjectElm || _model.Areas.All(a => a.Name != Name))
            {
                return 1;
            }

            var rows = (_model.AreaJointForces.GetValueOrDefault(Name) ?? [])
                .Where(c => _casesForOutput.Contains(c.Key))
                .SelectMany(c => c.Value.Select(p => (Case: c.Key, Point: p.Key, Row: p.Value)))
                .ToList();
            NumberResults = rows.Count;
            Obj = [.. rows.Select(_ => Name)];
            Elm = [.. rows.Select(_ => Name)];
            PointElm = [.. rows.Select(r => r.Point)];
            LoadCase = [.. rows.Select(r => r.Case)];
            StepType = [.. rows.Select(_ => "")];
            StepNum = new double[rows.Count];
            F1 = [.. rows.Select(r => r.Row[0])];
            F2 = [.. rows.Select(r => r.Row[1])];
            F3 = [.. rows.Select(r => r.Row[2])];
            M1 = [.. rows.Select(r => r.Row[3])];
            M2 = [.. rows.Select(r => r.Row[4])];
            M3 = [.. rows.Select(r => r.Row[5])];
            return 0;
        }

        public int GetSelected(ref int NumberItems, ref int[] ObjectType, ref string[] ObjectName)
        {
            var selected = _selected.OrderBy(s => s.Type).ThenBy(s => s.Name, StringComparer.Ordinal).ToList();
            NumberItems = selected.Count;
            ObjectType = [.. selected.Select(s => s.Type)];
            ObjectName = [.. selected.Select(s => s.Name)];
            return 0;
        }

        public int ClearSelection()
        {
            _selected.Clear();
            return 0;
        }

        /// <summary>
        /// Only eItemType.Objects is accepted, where ETABS also selects by group or through the
        /// present selection.
        /// </summary>
        private int Select(int type, string name, bool exists, bool selected, eItemType itemType)
        {
            if (!exists || itemType != eItemType.Objects)
            {
                return 1;
            }

            if (selected)
            {
                _selected.Add((type, name));
            }
            else
            {
                _selected.Remove((type, name));
            }

            return 0;
        }

        private EtabsModel.FrameData Frame(string name) => _model.Frames.FirstOrDefault(f => f.Name == name);

        private EtabsModel.FrameSectionData Section(string name) => _model.FrameSections.FirstOrDefault(s => s.Name == name);

        /// <summary>The section when it is of the shape asked for; a getter of another shape fails on it.</summary>
        private EtabsModel.FrameSectionData Section(string name, eFramePropType type) => Section(name) is { } s && s.Type == type ? s : null;

        private EtabsModel.ComboData Combo(string name) => _model.Combos.FirstOrDefault(c => c.Name == name);

        private static double[] Column(List<(string Case, double[] Row)> rows, int column) => [.. rows.Select(r => r.Row[column])];

        private static int Names(IEnumerable<string> names, ref int number, ref string[] list)
        {
            list = [.. names];
            number = list.Length;
            return 0;
        }
    }
}
