// Stand-in for the ETABS API (CSiAPIv1): the interfaces and enums of the members the ETABS link calls,
// with the names, signatures and return codes (0 = done, anything else = failed) of the real API.
namespace CSiAPIv1
{
    public enum eUnits
    {
        lb_in_F = 1,
        lb_ft_F = 2,
        kip_in_F = 3,
        kip_ft_F = 4,
        kN_mm_C = 5,
        kN_m_C = 6,
        kgf_mm_C = 7,
        kgf_m_C = 8,
        N_mm_C = 9,
        N_m_C = 10,
        Ton_mm_C = 11,
        Ton_m_C = 12,
        kN_cm_C = 13,
        kgf_cm_C = 14,
        N_cm_C = 15,
        Ton_cm_C = 16,
    }

    public enum eMatType
    {
        Steel = 1,
        Concrete = 2,
        NoDesign = 3,
        Aluminum = 4,
        ColdFormed = 5,
        Rebar = 6,
        Tendon = 7,
    }

    /// <summary>
    /// ETABS's own enum has further shapes after General, which this stub leaves out, so those
    /// shapes can't be told apart here.
    /// </summary>
    public enum eFramePropType
    {
        I = 1,
        Channel = 2,
        T = 3,
        Angle = 4,
        DblAngle = 5,
        Box = 6,
        Pipe = 7,
        Rectangular = 8,
        Circle = 9,
        General = 10,
    }

    /// <summary>
    /// The ETABS enum has more pattern types than these, including the numbers skipped between
    /// Other and Rooflive.
    /// </summary>
    public enum eLoadPatternType
    {
        Dead = 1,
        SuperDead = 2,
        Live = 3,
        ReduceLive = 4,
        Quake = 5,
        Wind = 6,
        Snow = 7,
        Other = 8,
        Rooflive = 11,
        Prestress = 34,
    }

    /// <summary>
    /// The ETABS enum goes on past NonlinearHistory with further case types, such as buckling,
    /// moving load and hyperstatic cases, which this stub lacks.
    /// </summary>
    public enum eLoadCaseType
    {
        LinearStatic = 1,
        NonlinearStatic = 2,
        Modal = 3,
        ResponseSpectrum = 4,
        LinearHistory = 5,
        NonlinearHistory = 6,
    }

    public enum eCNameType
    {
        LoadCase = 0,
        LoadCombo = 1,
    }

    public enum eItemType
    {
        Objects = 0,
        Group = 1,
        SelectedObjects = 2,
    }

    public enum eItemTypeElm
    {
        ObjectElm = 0,
        Element = 1,
        GroupElm = 2,
        SelectionElm = 3,
    }

    /// <summary>Attaches to a running ETABS.</summary>
    public interface cHelper
    {
        double GetOAPIVersionNumber();

        /// <summary>Any running instance registered under the ProgID.</summary>
        cOAPI GetObject(string typeName);

        /// <summary>The running instance of the process registered under the ProgID.</summary>
        cOAPI GetObjectProcess(string typeName, int pid);
    }

    public interface cOAPI
    {
        cSapModel SapModel { get; }
    }

    public interface cSapModel
    {
        cFrameObj FrameObj { get; }

        cPointObj PointObj { get; }

        cAreaObj AreaObj { get; }

        cPropFrame PropFrame { get; }

        cPropMaterial PropMaterial { get; }

        cLoadCases LoadCases { get; }

        cCombo RespCombo { get; }

        cAnalysisResults Results { get; }

        cSelect SelectObj { get; }

        string GetModelFilename(bool IncludePath = true);

        int GetProgramInfo(ref string ProgramName, ref string ProgramVersion, ref string ProgramLevel);

        eUnits GetPresentUnits();
    }

    public interface cFrameObj
    {
        int GetNameList(ref int NumberNames, ref string[] MyName);

        int GetPoints(string Name, ref string Point1, ref string Point2);

        int GetSection(string Name, ref string PropName, ref string SAuto);

        int GetLocalAxes(string Name, ref double Ang, ref bool Advanced);

        int GetInsertionPoint(string Name, ref int CardinalPoint, ref bool Mirror2, ref bool StiffTransform, ref double[] Offset1, ref double[] Offset2, ref string CSys);

        int SetSelected(string Name, bool Selected, eItemType ItemType = eItemType.Objects);
    }

    public interface cPointObj
    {
        int GetCoordCartesian(string Name, ref double X, ref double Y, ref double Z, string CSys = "Global");

        int SetSelected(string Name, bool Selected, eItemType ItemType = eItemType.Objects);
    }

    public interface cAreaObj
    {
        int GetNameList(ref int NumberNames, ref string[] MyName);

        int GetPoints(string Name, ref int NumberPoints, ref string[] Point);
    }

    public interface cPropFrame
    {
        int GetTypeOAPI(string Name, ref eFramePropType PropType);

        int GetMaterial(string Name, ref string MatProp);

        int GetISection(string Name, ref string FileName, ref string MatProp, ref double T3, ref double T2, ref double Tf, ref double Tw, ref double T2b, ref double Tfb, ref int Color, ref string Notes, ref string GUID);

        int GetTube(string Name, ref string FileName, ref string MatProp, ref double T3, ref double T2, ref double Tf, ref double Tw, ref int Color, ref string Notes, ref string GUID);

        int GetPipe(string Name, ref string FileName, ref string MatProp, ref double T3, ref double TW, ref int Color, ref string Notes, ref string GUID);

        int GetRectangle(string Name, ref string FileName, ref string MatProp, ref double T3, ref double T2, ref int Color, ref string Notes, ref string GUID);

        int GetCircle(string Name, ref string FileName, ref string MatProp, ref double T3, ref int Color, ref string Notes, ref string GUID);
    }

    public interface cPropMaterial
    {
        int GetMaterial(string Name, ref eMatType MatType, ref int Color, ref string Notes, ref string GUID);
    }

    public interface cLoadCases
    {
        int GetNameList(ref int NumberNames, ref string[] MyName);

        int GetTypeOAPI(string Name, ref eLoadCaseType CaseType, ref int SubType, ref eLoadPatternType DesignType, ref int DesignTypeOption, ref int Auto);
    }

    public interface cCombo
    {
        int GetNameList(ref int NumberNames, ref string[] MyName);

        /// <summary>0 linear additive, 1 envelope, 2 absolute additive, 3 SRSS, 4 range additive.</summary>
        int GetTypeOAPI(string Name, ref int ComboType);

        int GetCaseList(string Name, ref int NumberItems, ref eCNameType[] CNameType, ref string[] CName, ref double[] SF);
    }

    public interface cAnalysisResultsSetup
    {
        int DeselectAllCasesAndCombosForOutput();

        int SetCaseSelectedForOutput(string Name, bool Selected = true);
    }

    public interface cAnalysisResults
    {
        cAnalysisResultsSetup Setup { get; }

        int FrameForce(string Name, eItemTypeElm ItemTypeElm, ref int NumberResults, ref string[] Obj, ref double[] ObjSta, ref string[] Elm, ref double[] ElmSta, ref string[] LoadCase, ref string[] StepType, ref double[] StepNum, ref double[] P, ref double[] V2, ref double[] V3, ref double[] T, ref double[] M2, ref double[] M3);

        int AreaJointForceShell(string Name, eItemTypeElm ItemTypeElm, ref int NumberResults, ref string[] Obj, ref string[] Elm, ref string[] PointElm, ref string[] LoadCase, ref string[] StepType, ref double[] StepNum, ref double[] F1, ref double[] F2, ref double[] F3, ref double[] M1, ref double[] M2, ref double[] M3);
    }

    public interface cSelect
    {
        /// <summary>ObjectType: 1 point, 2 frame, 3 cable, 4 tendon, 5 area, 6 solid, 7 link.</summary>
        int GetSelected(ref int NumberItems, ref int[] ObjectType, ref string[] ObjectName);

        int ClearSelection();
    }

    /// <summary>What a plug-in reports to ETABS when it ends.</summary>
    public interface cPluginCallback
    {
        void Finish(int iVal);
    }
}
