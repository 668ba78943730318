/*
 * Converts an open-model description of a structure, read from XML files or given as objects, into
 * the structural model of a project, adds analysis results to it, and builds connection data and
 * substructures from selected items. A file import stores the working path, library manager,
 * settings and project in fields. It then goes from the file path through an XML reader and
 * deserialization to the object conversion, which fills the model inside one write transaction,
 * and finally reads results from a sibling file. Later in-memory imports reuse those stored fields
 * when no project is passed. Three reference-counted disposable scopes share state with the model
 * conversion: reused library items, deferred commits and a design member index, each active until
 * its outermost scope is disposed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Linq;

using CI.Geometry3D;
using CI.StructModel;
using CI.StructModel.Loading;
using CI.StructModel.Loading.LoadForce;
using CI.StructModel.Loading.General;
using CI.StructModel.Shapes;
using CI.StructModel.Structure;
using CI.StructModel.Structure.StructureExtensions;
using CI.StructModel.Genetic;
using CI.StructModel.Materials;
using CI.StructModel.Libraries.CrossSection;
using CI.StructModel.Libraries.Material;
using CI.StructModel.ServicesInput;

using CI.ProjectData;
using CI.ServicesCommon.Connection;
using CI.StructModel.Conversion.ExpandedImport;
using CI.ServicesCommon;
using CI.ServicesCommon.CheckMember;
using CI.Common;
using CI.Common.CheckMember;
using CI.DataModel;

using SyneLin;
using SyneLin.OpenModel;
using PrideZa.Translation;

using CI.Imports;
using CI.Conversion;
using CI.StructuralElements;

using Diag = System.Diagnostics;
using System.Xml;
using System.Xml.Serialization;
using SyneLin.OpenModel.Message;
using CI.StructModel.StructureExtensions;
using CI.SM.Connections.BasicIntf;
using CI.CodeBackEnd.DataTransformations.Shapes;

using CI.Conversion.Common;
using CI.Services.Common;

using PrideZa.BasicTypes.CountryCode;
using CI.OpenModelImport.AbstractConversionParts;
using CI.StructModel.Mappings;
using ConnectionOptions = PrideZa.BasicTypes.CountryCode.ConnectionOptions;

using CI.StructModel.Force;
using CI.StructModel.Geometry;

using StructuralModelTools;
using Creator = StructuralModelTools.Creator;

namespace SyneLin.StucturalModelFromOpenModel
{
  /// <summary>
  /// This is the class to be interfaced for an Open Model Generator.
  /// </summary>
  public partial class IDEAOpenFormatModelGenerator : IStructModelGenerator, IIdeaOpenModelConverter
  {
    private readonly PrideZa.Diagnostics.IIdeaLogger ideaLogger = PrideZa.Diagnostics.IdeaDiagnostics.GetLogger(
      "synelin.stucturalmodelfromopenmodel.ideaopenformatmodelgenerator");
    /// <summary>
    /// With this constructor smFactory stays null, so a project that has to be created is opened
    /// from the working directory through IdeaProjectTools instead of a factory.
    /// </summary>
    public IDEAOpenFormatModelGenerator()
    {
      mre = new ManualResetEvent( false );
      showUI = false;
    }


    /// <summary>
    /// When a project must be created during conversion, the given factory builds it from the
    /// working path and library manager.
    /// </summary>
    public IDEAOpenFormatModelGenerator(CI.StructModel.IStructModelFactory smFactory)
    {
      this.smFactory = smFactory;
      mre = new ManualResetEvent(false);
      showUI = false;
    }

    /// <summary>
    /// The generator reports that it supports none of these operations: updating the origin,
    /// updating or recalculating the model, or editing modeler data.
    /// </summary>
    public bool CanUpdateOrigin { get { return false; } }

    public bool CanUpdateModel { get { return false; } }

    public bool CanRecalculateModel { get { return false; } }

    public bool CanEditModelerData { get { return false; } }

    /// <summary>
    /// Each Import overwrites this with the current thread's UI culture, so any value set from
    /// outside lasts only until the next import.
    /// </summary>
    public CultureInfo RequiredCulture { get; set; }

    /// <summary>
    /// Does nothing, so the generator needs no initialization before Import.
    /// </summary>
    public void Initialize( object param )
    {
    }

    /// <summary>
    /// Set by the file-based Import; the in-memory Import falls back on these when no project is
    /// passed in.
    /// </summary>
    private string workingPath;
    private SyneLin.MPRL.IMprlManager mprl;
    private string sourceFilePath;
    /// <summary>
    /// IStructModelGenerator implementation. Predefined engineering model input data may be parent of IImportResult.
    /// </summary>
    public IImportResult Import(string workingPath, MPRL.IMprlManager mprl, object importSettingParam, out IServiceInputParam serviceInputParam)
    {
      ideaLogger.LogWarning("public IImportResult Import(string workingPath, string sourceFilePath, SyneLin.MPRL.IMprlManager mprl, object importSettingParam, ref IServiceInputParam serviceInputParam) - NOT implemented method !!! - Remove it");
      serviceInputParam = null;
      return null;
    }



    /// <summary>
    /// Project that conversions write into, kept between calls; a null project passed to Import
    /// leaves the previous one in place.
    /// </summary>
    private IServiceInputParam serviceInputData;
    private ManualResetEvent mre;
    /// <summary>
    /// Error result left by DoImportWork for the file Import to return; null means the import
    /// succeeded.
    /// </summary>
    private ImportResult result;
    private bool showUI;
    public bool ShowUI { get { return showUI; } set { showUI = value; } }

    /// <summary>
    /// Null when built with the parameterless constructor.
    /// </summary>
    private IStructModelFactory smFactory;
    /// <summary>
    /// Shared by every conversion made while a ReuseLibraryItems scope is open; null otherwise.
    /// </summary>
    private Creator.ReusedLibraryItems libraryItems;
    private int libraryItemsScopes;
    /// <summary>
    /// Greater than zero while any DeferCommits scope is open; conversions then neither let the
    /// creator commit nor commit in their finally block.
    /// </summary>
    private int deferredCommitScopes;
    /// <summary>
    /// Index handed to the creator and to ConnectionDataSet; exists only while an
    /// IndexDesignMembers scope is open.
    /// </summary>
    private Creator.DesignMemberIndex designMembers;
    private int designMemberScopes;

    /// <summary>
    /// Set only by the file Import, through an "as" cast, so it is null when the settings object is
    /// of another type; the in-memory Import reuses whatever an earlier file import left here.
    /// </summary>
    private IIOMSettings IIOMSettings;

    /// <summary>
    /// Runs its end action on the first Dispose only, because the action is cleared afterwards;
    /// disposing twice cannot decrement a counter twice.
    /// </summary>
    private sealed class Scope : IDisposable
    {
      private Action end;
      public Scope(Action end) { this.end = end; }
      public void Dispose() { end?.Invoke(); end = null; }
    }

    /// <summary>
    /// IStructModelGenerator implementation
    /// </summary>
    public IImportResult Import(string workingPath, string sourceFilePath, MPRL.IMprlManager mprl, object importSettingParam, ref IServiceInputParam serviceInputParam)
    {
      ideaLogger.LogDebug("public IImportResult Import(string workingPath, string sourceFilePath, SyneLin.MPRL.IMprlManager mprl, object importSettingParam, ref IServiceInputParam serviceInputParam)");

      // These fields are kept after the call, so a later in-memory Import without a project still
      // knows where to open one.
      this.workingPath = workingPath;
      this.mprl = mprl;
      this.sourceFilePath = sourceFilePath;

      RequiredCulture = Thread.CurrentThread.CurrentUICulture;

      IIOMSettings = importSettingParam as SyneLin.OpenModel.Message.IIOMSettings;

      if (serviceInputParam != null)
        serviceInputData = serviceInputParam;

      // Cleared so that an Error result from a previous call cannot be returned for this one.
      result = null;
      // Runs synchronously on the calling thread; the null sender and event arguments are not read
      // by DoImportWork.
      DoImportWork(null, null);

      // A model file that could not be converted leaves an Error result from DoImportWork (the
      // cause shows only in the log); otherwise the import is Ok.
      IImportResult importResult = new ImportResult();
      importResult.IsStructModel = true;
      importResult.AreResults = true;
      importResult.Status = ImportStatus.Ok;

      // Hands back the project the conversion used, including one created during the import
      // because none was passed in.
      serviceInputParam = serviceInputData;
      return result ?? importResult;
    }

    public void ImportResults(OpenModel.Result.OpenModelResult ideaOpenModelResult, IServiceInputParam serviceInputParam)
    {
      // Converts a results object already in memory into the given project; the return value of
      // the conversion is dropped.
      AddResultsIntoIdeaProjectFromIdeaOpenModelResult(ideaOpenModelResult, serviceInputParam);
    }

    /// <summary>
    /// Reference counted: only the outermost call creates the shared library items, nested calls
    /// share them, and the items are dropped when the last returned scope is disposed. For example,
    /// two nested scopes give counts 1 and 2; disposing both brings the count back to 0 and sets
    /// libraryItems to null.
    /// </summary>
    public IDisposable ReuseLibraryItems()
    {
      if (libraryItemsScopes++ == 0)
      {
        libraryItems = new Creator.ReusedLibraryItems();
      }
      return new Scope(() => { if (--libraryItemsScopes == 0) { libraryItems = null; } });
    }

    /// <summary>
    /// While at least one returned scope is undisposed, conversions leave the model uncommitted so
    /// that the caller can commit several imports at once.
    /// </summary>
    public IDisposable DeferCommits()
    {
      deferredCommitScopes++;
      return new Scope(() => deferredCommitScopes--);
   }

    /// <summary>
    /// Same reference counting as ReuseLibraryItems: the first open scope creates the index and the
    /// last disposed scope clears it.
    /// </summary>
    public IDisposable IndexDesignMembers()
    {
      if (designMemberScopes++ == 0)
      {
        designMembers = new Creator.DesignMemberIndex();
      }
      return new Scope(() => { if (--designMemberScopes == 0) { designMembers = null; } });
    }

    /// <summary>
    /// IIdeaOpenModelConverter implementation
    /// </summary>
    public bool Import(OpenModel.OpenModel ideaOpenModel, OpenModel.Result.OpenModelResult ideaOpenModelResult,
      ref IServiceInputParam serviceInputParam, bool skipResults = false)
    {
      ideaLogger.LogDebug("public bool Import(OpenModel.OpenModel ideaOpenModel, OpenModel.Result.OpenModelResult ideaOpenModelResult, ref IServiceInputParam serviceInputParam)");

      // Without a project, the conversion opens a new one with the library of an earlier file
      // import; with neither it has nothing to work on.
      if (serviceInputParam == null && mprl == null)
      {
        ideaLogger.LogWarning("method:Import(); Invalid input arguments");
        return false;
      }


      // The culture is refreshed here too, so that it matches the thread that runs this import.
      RequiredCulture = Thread.CurrentThread.CurrentUICulture;

      if (serviceInputParam != null)
        serviceInputData = serviceInputParam;

      // The stored field is passed by reference, so a project created during conversion is kept
      // for later calls.
      return DoImporOpenModel(ideaOpenModel, ideaOpenModelResult, ref serviceInputData, skipResults);

    }

    /// <summary>
    /// Completion handler in BackgroundWorker form; an exception from the work becomes an Error
    /// result carrying its full text.
    /// </summary>
    private void RunWorkerCompleteds(object sender, RunWorkerCompletedEventArgs e)
    {
      if (e.Error != null)
      {
        result = new ImportResult()
        {
          Status = ImportStatus.Error,
          Error = ImportError.UnexpectedError,
          ErrorMessage = e.Error.ToString()
        };
        return;
      }
      if (e.Cancelled)
      {
        ImportResult temp = new ImportResult()
        {
          Status = ImportStatus.UserCancelled
        };
        return;
      }
      // The work's own result must be an ImportResult, or null, for this cast to succeed.
      result = (ImportResult)e.Result;
    }

    private bool DoImporOpenModel(OpenModel.OpenModel ideaOpenModel, OpenModel.Result.OpenModelResult ideaOpenModelResult,
      ref IServiceInputParam serviceInputData, bool skipResults = false)
    {
      ideaLogger.LogDebug("method:DoImporOpenModel()");

      //Convert OpenModel
      bool successOm = OpenIdeaProjectFromIdeaOpenModel(ideaOpenModel, null, ref serviceInputData, workingPath, mprl, CI.CountryCode.NONE);

      //Convert syneLin Results
      bool successRS;
      // With skipResults set, result conversion is skipped entirely and counts as success, so the
      // return value then reflects only the model conversion.
      if (skipResults)
      {
        successRS = true;
      }
      else
      {
        successRS = AddResultsIntoIdeaProjectFromIdeaOpenModelResult(ideaOpenModelResult, serviceInputData);
      }

      return successOm && successRS;
    }


    /// <summary>
    /// Reads the model from sourceFilePath and the results from the same path with "R" appended,
    /// e.g. "model.xml" gives "model.xmlR". It then records the generator as the model's origin and
    /// uses the full source path as the project name. If the model can not be converted, it stops
    /// there with an Error result.
    /// </summary>
    private void DoImportWork( object sender, DoWorkEventArgs e )
    {
      //Convert OpenModel
      if (!OpenIdeaProjectFromIdeaOpenModel( sourceFilePath, "", ref serviceInputData, workingPath, mprl ))
      {
        // The project is left without results or origin in this case, and the file Import returns
        // this result instead of Ok.
        result = new ImportResult() { Status = ImportStatus.Error, Error = ImportError.UnexpectedError, ErrorMessage = "Can not import model from IOM '" + sourceFilePath + "'" };
        return;
      }
      //Convert syneLin Results
      AddResultsIntoIdeaProjectFromIdeaOpenModelResult( sourceFilePath + "R", serviceInputData, workingPath, mprl );
      var namedInstanceMap = serviceInputData.StructuralModel.ContainerStorage.NamedInstanceMap;
      // Records which generator built the model and from which file, under the fixed key
      // "ModelGenerator" in the model's named instances.
      StructuralModelOrigin so = new StructuralModelOrigin( "SyneLin.StucturalModelFromOpenModel", "SyneLin.StucturalModelFromOpenModel.IDEAOpenFormatModelGenerator", sourceFilePath );
      namedInstanceMap.Add("ModelGenerator", so );
      
      //Prepare result
      IImportResult res = new ImportResult();
      res.IsStructModel = true;
      res.AreResults = true;
      res.Status = ImportStatus.Ok;

      serviceInputData.ProjectName = sourceFilePath;
    }

    #region AccesMethods

    /// <summary>
    /// IIdeaOpenModelConverter implementation
    /// </summary>
    /// <param name="ideaOpenModelProjectPath"></param>
    /// <param name="projectName"></param>
    /// <param name="serviceInputParam"></param>
    /// <param name="workingPath"></param>
    /// <param name="mprl"></param>
    /// <returns></returns>
    public bool OpenIdeaProjectFromIdeaOpenModel( string ideaOpenModelProjectPath, string projectName,
        ref IServiceInputParam serviceInputParam, string workingPath, SyneLin.MPRL.IMprlManager mprl)
    {
      // Any failure, such as a missing file, malformed XML or an exception during conversion, is
      // logged and reported as false rather than thrown.
      ideaLogger.LogDebug($"method:OpenIdeaProjectFromIdeaOpenModel; ideaOpenModelProjectPath = '{ideaOpenModelProjectPath}', projectName = '{projectName}', workingPath = '{workingPath}'");

      bool success = true;
      try
      {
        using (FileStream fs = new FileStream(ideaOpenModelProjectPath, FileMode.Open, FileAccess.Read))
        {
          XmlReaderSettings settings = new XmlReaderSettings();
          // The reader must not close the stream itself; the using block owns the stream and
          // closes it.
          settings.CloseInput = false;
          XmlReader reader = XmlReader.Create(fs, settings);
          success = OpenIdeaProjectFromXMLOpenModel(reader, projectName, ref serviceInputParam, workingPath, mprl);
        }
      }
      catch (Exception exc)
      {
        ideaLogger.LogWarning("Can not import model from IOM ideaOpenModelProjectPath = '" + ideaOpenModelProjectPath + "'", exc);
        success = false;
      }


      return success;
    }

    /// <summary>
    /// IIdeaOpenModelConverter implementation
    /// </summary>
    /// <param name="openModelXML"></param>
    /// <param name="projectName"></param>
    /// <param name="serviceInputParam"></param>
    /// <param name="workingPath"></param>
    /// <param name="mprl"></param>
    /// <returns></returns>
    public bool OpenIdeaProjectFromXMLOpenModel(XmlReader openModelXML, string projectName,
        ref IServiceInputParam serviceInputParam, string workingPath, SyneLin.MPRL.IMprlManager mprl)
    {
      // Deserialization errors are not caught here; the file-based overload catches them and
      // returns false.
      XmlSerializer deserializer = new XmlSerializer(typeof(SyneLin.OpenModel.OpenModel));
      SyneLin.OpenModel.OpenModel theModel = deserializer.Deserialize(openModelXML) as SyneLin.OpenModel.OpenModel;

      // No design code comes from settings here, so only the stored open-model settings can change
      // it.
      return OpenIdeaProjectFromIdeaOpenModel(theModel, projectName, ref serviceInputParam, workingPath, mprl, CI.CountryCode.NONE);
    }

    public bool OpenIdeaProjectFromIdeaOpenModel(OpenModel.OpenModel ideaOpenModel, string projectName,
        ref IServiceInputParam serviceInputParam, string workingPath, MPRL.IMprlManager mprl, CI.CountryCode ccFromSettings)
    {
      ideaLogger.LogDebug($"method:OpenIdeaProjectFromIdeaOpenModel(); projectName = '{projectName}', workingPath = '{workingPath}'");

      // A missing project is created from the working directory, through the factory if one was
      // given, and returned to the caller through the ref parameter.
      if (serviceInputParam == null)
      {
        if (smFactory == null)
          serviceInputParam = SyneLin.IdeaProject.IdeaProjectTools.OpenProjectFromDir(workingPath, mprl, null, null, false);
        else
          serviceInputParam = smFactory.Create(workingPath, mprl, false);
      }
        
      // Everything up to EndTransaction runs inside one write transaction; the finally block ends
      // it even when conversion throws.
      serviceInputParam.StructuralModel.ContainerStorage.BeginTransaction(CI.DataModel.TransactionType.Write);//to have consistent data that can be commited
      try
      {
      // Uses the first project data already in the model, or a new object from the factory when
      // the container is missing or empty.
      IProjectData projMetadata = null;
      CI.DataModel.IContainer<IProjectData> projectData;
      if (!serviceInputParam.StructuralModel.ContainerStorage.TryGetContainer<IProjectData>(out projectData)
          || ((projMetadata = projectData.FirstOrDefault()) == null))
        projMetadata = serviceInputParam.StructuralModel.ProjectDataClassFactory.CreateProjectData();

      // The stored open-model settings take precedence over the code passed in; with neither, the
      // model's design code is left unchanged.
      if(IIOMSettings != null)
      {
        if (IIOMSettings.CountryCode == SyneLin.OpenModel.CountryCode.None)
        {
          ideaLogger.LogWarning("method:OpenIdeaProjectFromIdeaOpenModel; design code must not be OpenModel.CountryCode.None");
          // A missing code in the settings falls back to the default design code instead of
          // failing the import.
          projMetadata.Code = CI.CountryCode.DEFAULT;
        }
        else
          // The two enumerations number the codes differently, so the code is taken by name; the
          // open model's national Eurocode variants (France, CEN, GB, NL_*, SE_EKS) have none of
          // their own and design by Eurocode.
          projMetadata.Code = Enum.TryParse(IIOMSettings.CountryCode.ToString(), out CI.CountryCode code) ? code : CI.CountryCode.ECEN;
        serviceInputParam.StructuralModel.SetDesignCode(projMetadata.Code, mprl, new CI.StructModel.CodeEditions.CodeEditionData());
      }
      else if (ccFromSettings != CI.CountryCode.NONE)
      {
        projMetadata.Code = ccFromSettings;
        serviceInputParam.StructuralModel.SetDesignCode(projMetadata.Code, mprl, new CI.StructModel.CodeEditions.CodeEditionData());
      }

      // libraryItems and designMembers are null unless their scopes are open, so each conversion
      // then works without shared library items or an index.
      var strModelCreator = new Creator.StructuralModelCreator(libraryItems);
      strModelCreator.CommitsModel = deferredCommitScopes == 0;
      strModelCreator.DesignMembers = designMembers;
      OpenMessages messages = null;
      // Conversion messages are collected by the creator but not used further here.
      strModelCreator.Create(serviceInputParam.StructuralModel, ideaOpenModel, out messages);

      if (serviceInputParam != null && !string.IsNullOrEmpty(projectName))
      {
        // A null or empty name keeps the project's current name.
        serviceInputParam.ProjectName = projectName;
      }
      }
      finally
      {
        // Commits only when no DeferCommits scope is open, matching the creator's CommitsModel
        // flag set above.
        if(deferredCommitScopes == 0)
          serviceInputParam.StructuralModel.Commit(); //to have consistent data that can be commited
        serviceInputParam.StructuralModel.ContainerStorage.EndTransaction();
      }

      // Always true when it returns; conversion failures reach the caller as exceptions.
      return true;
    }

    /// <param name="ideaOpenModelResultProjectPath"></param>
    /// <param name="serviceInputParam"></param>
    /// <param name="workingPath"></param>
    /// <param name="mprl"></param>
    /// <returns></returns>
    private bool AddResultsIntoIdeaProjectFromIdeaOpenModelResult(
        string ideaOpenModelResultProjectPath,
        IServiceInputParam serviceInputParam, string workingPath, MPRL.IMprlManager mprl)
    {
      ideaLogger.LogDebug($"method:AddResultsIntoIdeaProjectFromIdeaOpenModelResult(); ideaOpenModelResultProjectPath = '{ideaOpenModelResultProjectPath}', workingPath = '{workingPath}'");
      Stream fs = null; //A FileStream is needed to read the XML document.
      XmlReader reader = null;
      bool success = true;

      try
      {

        // A missing results file is not an error: the project instead gets an empty result
        // location for the standard K2D3D solver.
        if (File.Exists(ideaOpenModelResultProjectPath))
        {
          fs = new FileStream(ideaOpenModelResultProjectPath, FileMode.Open, FileAccess.Read);
          using (fs)
          {
            // DTD processing is prohibited, so a document carrying a DTD makes the read fail and
            // the method return false.
            reader = new XmlTextReader(fs) { DtdProcessing = DtdProcessing.Prohibit };

            success = AddResultsIntoIdeaProjectFromXMLOpenModelResult(reader, serviceInputParam);
          }
        }
        else
        {
          var modelMan = ((IAnalysisModelManagerProvider)serviceInputParam.StructuralModel).AnalysisModelManagerData;
          var prideZaD = new AnalysisModelDescriptor()
          {
            AnalysisSolverType = GALVENO.Results.SolverType.K2D3DStandard,
            RelativePath = DefaultFileNames.K2SolverRelativeResultLocation,
          };
          string analysisModelDataDir = Path.Combine(serviceInputParam.StructModelWorkingDirectory, DefaultFileNames.AnalysisModelDirectory, prideZaD.RelativePath);

          // Deletes any results already stored at that location, recursively, so the new
          // descriptor starts from an empty directory.
          if(Directory.Exists(analysisModelDataDir))
            Directory.Delete(analysisModelDataDir, true);
          modelMan.AddDescriptor(prideZaD);
        }

      }
      catch (Exception exc)
      {
        // Any failure while reading or registering results is logged and turned into false.
        ideaLogger.LogWarning("method:AddResultsIntoIdeaProjectFromIdeaOpenModelResult(); ERROR", exc);
        success = false;
      }
      finally
      {
        // Closing both is needed on every path, including the path where no file was opened and
        // both stay null.
        if (reader != null)
          reader.Close();
        if (fs != null)
          fs.Close();
      }

      return success;
    }

    /// <summary>
    /// IIdeaOpenModelConverter implementation
    /// </summary>
    public bool AddResultsIntoIdeaProjectFromXMLOpenModelResult(XmlReader openModelResultXML,
        IServiceInputParam serviceInputParam)
    {
      // Without a project there is nothing to write results into, so the XML is not even read.
      if (serviceInputParam == null)
        return false;

      XmlSerializer deserializer = new XmlSerializer(typeof(OpenModel.Result.OpenModelResult));
      // Deserialization exceptions propagate to the caller; the file-based overload catches them.
      OpenModel.Result.OpenModelResult theModelResult = deserializer.Deserialize(openModelResultXML) as OpenModel.Result.OpenModelResult;

      return AddResultsIntoIdeaProjectFromIdeaOpenModelResult(theModelResult, serviceInputParam);
    }

    /// <summary>
    /// IIdeaOpenModelConverter implementation
    /// </summary>
    /// <param name="openModelModelResult"></param>
    /// <param name="serviceInputParam"></param>
    /// <returns></returns>
    public bool AddResultsIntoIdeaProjectFromIdeaOpenModelResult(OpenModel.Result.OpenModelResult openModelModelResult,
        IServiceInputParam serviceInputParam)
    {
      ideaLogger.LogDebug("method:AddResultsIntoIdeaProjectFromIdeaOpenModelResult();");

      //Creat Results
      var successConverter = new Creator.ResultsToSMCreator(serviceInputParam.StructuralModel, serviceInputParam.StructModelWorkingDirectory) { ServiceInputParam = serviceInputParam };
      successConverter.CreateFromSimpleModel(openModelModelResult);

      // Always true when it returns; failures reach the caller as exceptions.
      return true;
    }
    #endregion

    #region ConnectionDataGenerator

    /// <summary>
    /// Update data for concrete item Selected in ApplicatonContainer.CurrentProject.SelectedItem
    /// </summary>
    /// <returns></returns>
    public IList<IConnectionPoint> ConnectionDataUpdate(List<PrideZa.Plugin.BIMItemId> items, IServiceInputParam serviceInputParam) {

      // Returns only the connection points that were found and updated; items of other types and
      // unknown ids are skipped.
      IList<IConnectionPoint> crList = new List<IConnectionPoint>();

      IContainer<IConnectionPoint> conPoints = serviceInputParam.StructuralModel.ContainerStorage.GetContainer<IConnectionPoint>();

      CheckMemberFactory cmf = new CheckMemberFactory(serviceInputParam.StructuralModel.ContainerStorage);

      IConnectionPoint crp;
      // A connection id listed twice is processed twice and appears twice in the returned list.
      foreach (var itm in items)
      {
          if(itm.Type == PrideZa.Plugin.BIMItemType.Connection) {
              conPoints.TryGetValue(itm.Id, out crp);
              if (crp != null) {
                  // Passes the current design member index, which is null unless an
                  // IndexDesignMembers scope is open.
                  this.ConnectionDataSet(serviceInputParam, cmf, crp, true, designMembers);
                  crList.Add(crp);
              }
          } 
      }

      return crList;
    }
    #endregion

    #region SubStructureGenerator

    public ISubStructure SubStructureGenerator(List<PrideZa.Plugin.BIMItemId> items, IServiceInputParam serviceInputParam, bool isStabilityProject) 
    {
      // Delegates with the project's structural model.
      return SubStructureGenerator(items, serviceInputParam.StructuralModel, isStabilityProject);
    }

    public ISubStructure SubStructureGenerator(List<PrideZa.Plugin.BIMItemId> items, IStructuralModel structModel, bool isStabilityProject) 
    {
        var cmf = new CheckMemberFactory( structModel.ContainerStorage );
        var modelMembers = structModel.ContainerStorage.GetContainer<IMember1D>();
        IList<IDesignMember> designMembers = new List<IDesignMember>( );
        IList<IDesignMember> nearDesignMembers = new List<IDesignMember>();
        IList<IConnectionPoint> nodes = new List<IConnectionPoint>( );

        var substContainter = structModel.ContainerStorage.GetContainer<ISubStructure>();
        var cpAll = structModel.ContainerStorage.GetContainer<IConnectionPoint>();

      // Member items become design members and connection items become nodes; items of any other
      // type are ignored.
      foreach (var item in items)
        {
          switch (item.Type)
          {
            case PrideZa.Plugin.BIMItemType.Member:
              {//create general design member
                IMember1D modelMember;
                modelMembers.GetElements().TryGetValue( item.Id, out modelMember );
                // Members that are missing, or that have no 1D elements, cannot form a design
                // member and are skipped.
                if (modelMember == null || modelMember.Elements1D.Count == 0)
                  continue;
                // Reuses the design member that already groups this model member; only when none
                // exists is a new one created with the member's id and name and given that member.
                var dm = MemberDesignGroupTools.GetDesignMemberSafe( structModel.ContainerStorage, modelMember );
                if (dm == null)
                {
                  dm = cmf.CreateDesignMember( modelMember.Id );
                  dm.Name = modelMember.Name;
                  dm.AddMember( modelMember, structModel.ContainerStorage );
                }
                // Keeps each design member once, even when several selected members belong to it.
                if (!designMembers.Contains( dm ))
                  designMembers.Add( dm );
              }
              break;
            case PrideZa.Plugin.BIMItemType.Connection:
              IConnectionPoint cp;
              cpAll.GetElements().TryGetValue( item.Id, out cp);
              if (cp != null && !nodes.Contains(cp))
                nodes.Add(cp);

              break;
          }
          //nothing to do with loads and settings
        }

        //create near design member
        foreach (var item in nodes)
        {
          foreach (var cm in item.ConnectedMembers)
          {
              if (cm.DesignMember is IDesignMember)
                  if (!(designMembers.Contains(cm.DesignMember as IDesignMember ) ) )
                      nearDesignMembers.Add(cm.DesignMember as IDesignMember);
          }
        }

        return AddSubStructure( substContainter, designMembers, nearDesignMembers, nodes, structModel, isStabilityProject);
    }

    /// <summary>
    /// Assigns member data only to design members made of concrete, judged by the material of the
    /// first component of the first element's start cross-section; all others end with null member
    /// data.
    /// </summary>
    private void CreateMemberData(IDesignMemberInSubStructure dmInSs, IStructuralModel structModel)
    {
      IContainer<IMemberData> memDatCont = structModel.ContainerStorage.GetContainer<IMemberData>();
      IMemberData md = null;
      try
      {
        if (dmInSs.DesignMember.Members[0] is IMember1D m1d && m1d.Elements1D[0].CrossSectionBegin.Components.Items[0].Material is IMatConcrete)
        {
          List<IMember1D> designMembers = dmInSs.DesignMember.Members.OfType<IMember1D>().ToList();
          // Orientation runs from the start of the first member's first segment to the end of the
          // last member's last segment, so the whole chain of members is treated as one straight
          // line.
          IPoint3D start = designMembers[0].Geometry[0].StartPoint;
          IPoint3D end = designMembers[designMembers.Count - 1].Geometry.Segments.Last().EndPoint;
          Member1DType member1DType = DetermineMember1DTypeByOrientation(start, end);

          // Every member of the design member gets the same type, so the switch below can read it
          // from the first member.
          foreach (var designMember in designMembers)
            designMember.Member1DType = member1DType;

          switch ((m1d as IMember1D).Member1DType)
          {
            case Member1DType.Horizontal:
              // All horizontal concrete design members share one beam member data entry; it is
              // created and added only when the model has none yet.
              md = memDatCont.FirstOrDefault(it => it.MemberType == MemberType.Beam);
              if (md == null)
              {
                md = structModel.MemberDataFactory.CreateBeamData();
                // The name is the resource text for beams followed by the factory's next id.
                md.Name = $"{Resources.Beam} {structModel.MemberDataFactory.GetNextId()}";
                structModel.MemberDataFactory.Add(md);
              }
              break;
            case Member1DType.Vertical:
              // Vertical ones share one column member data entry in the same way.
              md = memDatCont.FirstOrDefault(it => it.MemberType == MemberType.Column);
              if (md == null)
              {
                md = structModel.MemberDataFactory.CreateColumnData();
                md.Name = $"{Resources.Column} {structModel.MemberDataFactory.GetNextId()}";
                structModel.MemberDataFactory.Add(md);
              }
              break;
          }
        }
      }
      catch (NotSupportedException nse)
      {
        md = null;
      }
      catch (NotImplementedException nie)
      {
        md = null;
      }
      dmInSs.MemberData = md;
    }

    /// <summary>
    /// The unit direction is combined with the global Z axis into a scalar, the cosine of the angle
    /// to vertical, and an absolute value above 0.89 (about 27 degrees or less from vertical, in
    /// either direction) counts as vertical. For example, (0,0,0) to (0,0,3) gives 1, Vertical;
    /// (0,0,0) to (3,0,0) gives 0, Horizontal.
    /// </summary>
    private static Member1DType DetermineMember1DTypeByOrientation(IPoint3D start, IPoint3D end)
    {
      var direction = GeomOperation.Subtract(end, start).Normalize | new Vector3D(0, 0, 1);
      if (Math.Abs(direction) > 0.89)
        return Member1DType.Vertical;
      return Member1DType.Horizontal;
    }
    #endregion

  }

}
