/*
 * View model for one cross-section library item. It shows two property grids: one for the
 * section's characteristics and one for its geometry. When the geometry grid changes, the edited
 * shape model is converted into a structural cross-section using the item's materials, written
 * back into the item's entry in the CSS wrapper collection, and followed by AfterModify. Material
 * commands open add and edit dialogs that change the CSectionIsl collection inside an undo
 * transaction and then refresh the shared materials data feed. The library item is created lazily
 * and is closed, and later reopened, when the library id or the wrapped data changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using CI.Geometry2D;
using SyneLin.GcssModeler;
using CI.StructModel.Libraries.CrossSection;
using SyneLin.WsBasicTypes.WS;
using SyneLin.WsLibCssClient;
using SyneLin.WsBasicTypes.Common;
using SyneLin.WsLibCssService;
using SyneLin.WsBase;
using SyneLin.WsLibCssClient.EditCrossSection;
using PrideZa.PropertyGrid.Common;
using PrideZa.PropertyGrid.DataFeeds;
using PrideZa.PropertyGrid.WsLib;
using PrideZa.SharedSettings.Providers;
using PrideZa.LibItemsInProjectEditor.WsAdapter.Controls;
using SyneLin.WsLibCssService.Service;
using System.Collections.Concurrent;
using CI;
using CI.Common;
using CI.Measuring;
using CI.Measuring.CommonUnits;
using CI.Setting;
using CI.StructModel.Libraries.Material;
using CI.UI;
using CI.UI.Common.Services;
using ConModeler.ConnectionPlugIn;
using SyneLin.Common;
using SyneLin.Common.Object.Optional;
using SyneLin.Common.UndoRedo;
using SyneLin.Connections.Data;
using SyneLin.Controls;
using SyneLin.CssClient;
using SyneLin.GcssModeler.DataStore;
using SyneLin.GcssModeler.Data;
using SyneLin.GcssModeler.Data.GcssComponents;
using SyneLin.MPRL;
using SyneLin.WsLibCssClient.Controls;
using SyneLin.WsLibCssService.DataContract;
using SyneLin.WsLibCssService.DataElements;
using SyneLin.WsLibCssService.DataElements.DataStore;
using SyneLin.WsLibCssService.DataElements.XmlStore;
using SyneLin.WsLibCssService.Gcss.Service;
using SyneLin.WsLibCssService.ThinWalledCs;
using SyneLin.WsLibCssService.XmlStore;
using PrideZa.CssData;
using PrideZa.CssData.Data;
using PrideZa.CssData.Materials;
using PrideZa.IoC;
using PrideZa.CssDialogService;
using PrideZa.ItemAcquisition.ItemsAcquisitionControl;
using PrideZa.LibItemsInProjectEditor;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.CssCrossSectionMigration.Normalization;
using PrideZa.LibItemsInProjectEditor.CssDialogAdapter;
using PrideZa.LibItemsInProjectEditor.CssDialogAdapter.CssMaterial;
using PrideZa.LibItemsInProjectEditor.LibraryWpfControls.LibCssWs2;
using PrideZa.LibItemsInProjectEditor.Models;
using PrideZa.LibItemsInProjectEditor.Services;
using PrideZa.PropertyGrid;
using PrideZa.PropertyGrid.Creator;
using PrideZa.PropertyGrid.DataAccess;
using PrideZa.PropertyGrid.Events;
using PrideZa.PropertyGrid.Presentation;
using PrideZa.PropertyGrid.UnitTools;
using PrideZa.PropertyGrid.WsLib.Controls;
using PrideZa.PropertyGridFramework.Converters;
using PrideZa.UserMprl;
using PrideZa.UserMprl.StructModelAdapter.Conversion;
using PrideZa.UserMprl.StructModelAdapter.Services;
using PrideZa.CssShapes.Models;
using PrideZa.FrameworkUI.CommonViewModels.Validation;
using Utils.ComponentModels;
using SyneLin.WsLibCssClient._older;
using SyneLin.WsLibCssService.MaterialWS.WsAdapters;
using PrideZa.PropertyGrid.FrameworkExtensions.Values;
using PrideZa.PropertyGrid.Mutators;
using PrideZa.PropertyGrid.WsLib;
using PrideZa.PropertyGridFramework.LibContainers;
using CI.StructModel.Services;
using SyneLin.Api.Cbfem._1_1_0;
using SyneLin.Api.Cbfem._1_1_0.DataModel.Exchange;
using SyneLin.WsLibCssService.DataElements.Validation;
using SyneLin.WsLibCssService.LibItemService;
using PrideZa.CssData.MaterialBase;
using PrideZa.LibItemsInProjectEditor.LibraryWpfControls;
using PrideZa.Models.Connection;
using PrideZa.UnitTools;
using PrideZa.PropertyGridFramework.Helper;
using SyneLin.Contracts.ContractsLib;
using SyneLin.Contracts.Mprl;
using SyneLin.Contracts.LibraryUserModel;
using SyneLin.Contracts.LibraryUserModel.Gcss;
using SyneLin.Contracts.LibraryUserModel.CssThin;
using PrideZa.CssData.Shapes;
using PrideZa.CssShapes.Services;
using PrideZa.LibItemsInProjectEditor.Parameters;
using PrideZa.LibItemsInProjectEditor.Commands;

namespace SyneLin.WsLibCssClient2
{
	public class CssVM3 : DiViewModel<CssDiWrapper2>, IElementWithName, IRefreshable
	{
		/// <summary>
		/// Holds the open library item, or null when none is open. InitializeLibItem creates it and
		/// CloseLibItem disposes it and sets it back to null.
		/// </summary>
		LibCssItemVM2 myLibItem;
		#region Fields

		/// <summary>
		/// Shows CssChars. The geometry grid below it shows the editable model and is the only grid
		/// whose changes are handled.
		/// </summary>
		private readonly IPropertyGrid myCharsPG;
		private readonly IPropertyGrid myGeometryPG;

		private readonly ILibraryUiService libraryUiService;

		private readonly CssDialogShapesLibrary cssDialogShapesLibrary;
		private readonly IUserMprlDatabaseService mprlService;

		private readonly ISharedSettingsProvider sharedSettingsProvider;
		/// <summary>
		/// Created in Initialize. SetGeometryObjects and the material dialogs replace its value
		/// later, and AddMaterial changes its dictionary in place.
		/// </summary>
		private CssMyMaterialDataDataFeed materialsDataFeed;

		/// <summary>
		/// Set in Initialize. The mutator and weld-option lambdas read this field when they run,
		/// not when they are registered, so they see its current value.
		/// </summary>
		private CountryCode countryCode;

		private readonly ICssRefResolver _cssRefResolver;
		private readonly ICssShapeDialogService _cssShapeDialogService;
		private readonly IGetMprlElement _getMprlElement;

		#endregion

		#region Constructor

		/// <summary>
		/// Initialize runs last because it registers commands and the data feed on myGeometryPG,
		/// which must already exist at that point.
		/// </summary>
		public CssVM3(IIdeaContainer container, IDiWrapper dataInput)
			: base(container, dataInput)
		{
			libraryUiService = container.Resolve<ILibraryUiService>();
			mprlService = container.Resolve<IUserMprlDatabaseService>();
			sharedSettingsProvider = container.Resolve<ISharedSettingsProvider>();

			cssDialogShapesLibrary = new CssDialogShapesLibrary(mprlService);
			_cssShapeDialogService = new CssShapeDialogService();

			_getMprlElement = container.Resolve<IGetMprlElement>();
			_cssRefResolver = new CssRefResolver(_getMprlElement, mprlService);

			IPropertyGridCreator factory = container.Resolve<IPropertyGridCreator>();
			myCharsPG = factory.Create();
			myGeometryPG = factory.Create();
			myGeometryPG.DataChanged += OnPGDataChanged;
			myGeometryPG.ValidationFailed += MyGeometryPG_ValidationFailed;

			// Both mutators get delegates rather than values, so the settings provider and code
			// type are read each time the grid asks for them.
			myGeometryPG.RegisterPropertyMutator(new DelegateMutator(GetParametersForRegistration));
			myGeometryPG.RegisterPropertyMutator(
				new WeldSettingsMutator(
					() => sharedSettingsProvider,
					() => countryCode.GetCodeType()));

			
			Initialize();
		}

		private void MyGeometryPG_ValidationFailed(ValidationFailedArgs obj)
		{
			// All validation messages are joined with newlines and shown in one error dialog.
			MessageDialog.Error(string.Join("\n", obj.GetAllErrors().Select(e => e.Message)));
		}

		private void OnPGDataChanged(DataChangedArgs args)
		{
			List<MaterialData> data1 = GetMaterialData();
			_ = data1.Select(WsSMMaterialConverter.CreateSMFromWS).ToList();
			args.Context.Objects.ForEach(obj =>
			{
				// Only ICssModel objects are handled; any other object in the change context is
				// ignored.
				if (obj is PrideZa.CssShapes.Models.ICssModel shapeData)
				{
					// Materials are reloaded for each object and converted to structural
					// materials. ToDictionary throws if two materials share an Id.
					List<MaterialData> data = GetMaterialData();
					IEnumerable<IMaterial> materials = data.Select(WsSMMaterialConverter.CreateSMFromWS);
					ICrossSection crossSection = libraryUiService.Convert(shapeData, materials.ToList());

					var wsComponents = GetCrossSectionData(data.ToDictionary(x => x.Id, x => x), crossSection, Id);

					_ = Wrapper.Context.Resolve<IDiWrapperCollection>(CWrDataID.CSectionIsl.ToString());
					// The entry for this item's Id in the CSS collection is overwritten with the
					// new WS components and marked updatable. AfterModify then rebuilds the grids
					// and the library item.
					IDiWrapperCollection coll = Wrapper.Context.Resolve<IDiWrapperCollection>(TypeIdent.CSS.ToString());
					coll[Id].RewriteFrom(wsComponents);
					coll.CanUpdate(Id);

					AfterModify();
				}
			});
		}

		/// <summary>
		/// Returns one parameter pair. Its delegate builds the weld options on demand from the
		/// current code type and drops the last default weld. For example, four defaults yield
		/// three options.
		/// </summary>
		protected IEnumerable<(IParameter, object)> GetParametersForRegistration()
		{
			return new List<(IParameter, object)>()
			{
				(LibItemParameters.WeldTypeOptions, new Func<IEnumerable<WeldTypeCode>?>(()=>WeldTypeCodeImageProvider.GetDefaultWelds(countryCode.GetCodeType()).SkipLast(1).ToList())),
			};
		}

		public void RefreshSettings()
		{
			myGeometryPG.RefreshSettings();
		}

		/// <summary>
		/// Thin pass-through to the WS converter; newId becomes the id of the produced
		/// cross-section data.
		/// </summary>
		internal static CrossSectionData GetCrossSectionData(Dictionary<int, MaterialData> materialDict, ICrossSection css,
			int newId)
		{
			return WsSMMaterialCSSConverter.CreateCrossSectionData(materialDict, css, newId);
		}

		/// <summary>
		/// The country code comes from the MPRL id of the first material. With no materials it
		/// falls back to CZ_CS.
		/// </summary>
		public override void Initialize()
		{
			List<MaterialData> initialData = GetMaterialData();

			countryCode =
				(CountryCode)(initialData.FirstOrDefault()?.IdMprl.CountryCode.GetCountryCode() ?? CountryCode.CZ_CS);

			// Seeded with the initial materials. SetGeometryObjects later replaces its value with
			// the WS material references.
			materialsDataFeed = new CssMyMaterialDataDataFeed(initialData);
			myGeometryPG.DelegateCommandHandler.Register<MaterialSlotType, Action<int>>(
				MaterialHandlerHelpers.AddMaterialCommand,
				ShowAddMaterialDialog);
			myGeometryPG.DelegateCommandHandler.Register<MaterialSlotType, int, Action<int>>(
				MaterialHandlerHelpers.EditMaterialCommand,
				ShowEditMaterialDialog);
			myGeometryPG.DelegateCommandHandler.Register<ShapeControlValue, ShapeControlValue>(
				LibItemsInProjectEditorCommands.OpenSelectCssShapeDialog,
				OpenCssShapeDialog);
			myGeometryPG.DelegateCommandHandler.Register<GcssShapeControlValue, GcssShapeControlValue>(
				LibItemsInProjectEditorCommands.OpenSelectGcssShapeDialog,
				OpenSelectGcssShapeDialog);
			myGeometryPG.DelegateCommandHandler.Register<EditButtonPropertyValue, EditButtonPropertyValue>(
				LibItemsInProjectEditorCommands.OpenGcssEditDialog,
				OpenGcssDialog);

            myGeometryPG.DelegateCommandHandler.Register<ShapeControlValue, bool>(
                    LibItemsInProjectEditorCommands.InitializeShapeControl,
                    cssDialogShapesLibrary.InitializeShapeDialogValues);



            myGeometryPG.RegisterDataFeed(
				MaterialHandlerHelpers.MaterialsFeed,
				materialsDataFeed);
		}

		public ShapeControlValue OpenCssShapeDialog(ShapeControlValue shape)
		{
			return _cssShapeDialogService.SelectShape(cssDialogShapesLibrary, shape);
		}

		/// <summary>
		/// Returns null in three cases: the shapes library cannot open the dialog, nothing is
		/// chosen, or the resolved shape is not a GCSS steel shape.
		/// </summary>
		private GcssShapeControlValue OpenSelectGcssShapeDialog(GcssShapeControlValue shape)
		{
			GcssShapeControlValue result = null;

			if (!cssDialogShapesLibrary.CanOpenShapeDialog)
			{
				return result;
			}

			// The dialog is modal: the choice is kept when it closes and resolved afterwards, so the
			// result is set before this method returns. The resolver runs off the UI thread, as waiting
			// on it here would otherwise block its continuations.
			CssRefNamed selectedValueRef = null;
			_cssShapeDialogService.ShowShapeDialog(
				cssDialogShapesLibrary,
				shape.Value,
				selected =>
				{
					selectedValueRef = selected;
					return Task.CompletedTask;
				});

			if (selectedValueRef != null)
			{
				var commonShape = Task.Run(() => _cssRefResolver.ResolveAsync(selectedValueRef.Ref)).GetAwaiter().GetResult();

				// The resolver returns an optional value. Both an empty value and a non-GCSS shape
				// leave the result null.
				if (commonShape.HasValue
					&& commonShape.Value.Shape is ShapeSteelGcss gcssShape)
				{
					// Keeps the incoming dialog inputs and uses the default steel material's id as
					// the material for the new shape.
					result = new GcssShapeControlValue
					{
						DialogInputs = shape.DialogInputs,
						Value = selectedValueRef,
						ShapeData = gcssShape.Data,
						DefaultMaterialId = GetDefaultMaterial(MaterialType.cmmSteel).Id
					};
				}
			}

			return result;
		}

		/// <summary>
		/// Builds GCSS WS data from the current shape and opens the steel editor. It returns
		/// whatever result the editor callback has set by the time OpenSteel returns, or null if
		/// the callback gave no data.
		/// </summary>
		private EditButtonPropertyValue OpenGcssDialog(EditButtonPropertyValue data)
		{
			List<MaterialData> materialData = GetMaterialData();
			var converter = new ConversionTableAdapter(materialData.ToDictionary(k => k.Id));
			// The code type is read from the first material; with no materials it is the one Initialize
			// chose.
			var materialsWithCodeType = new MaterialsWithCodeType(materialData, materialData.FirstOrDefault()?.IdMprl.CountryCode ?? countryCode.GetCodeType());
			WsDataService wsService = new(converter);
			EditButtonPropertyValue? result = null;

			var gcssDialogService = SmLibraryUiService.CreateGcssDialogService(materialsWithCodeType);

			GeneralCssWsData? wsGeneralCss = null;

			var smMaterials = new List<IMaterial>();
			// Produces one entry per element of data.Materials, in the same order, for the
			// cross-section conversion below.
			foreach (var mat in data.Materials)
			{
				converter.TryGetSMMaterial(mat, out IMaterial material);
				smMaterials.Add(material);
			}

			// A shape with no components starts the editor from empty GCSS data instead of
			// converting through the structural model.
			if (data.Shape.Data.Components.Count == 0)
			{
				wsGeneralCss = new()
				{
					CssCharacteristics = new GcssModeler.CssCharactData(),
					CssComponents = new(),
					StressPoints = new(),
					DesignDataEN1993 = new()
				};
			}
			else
			{
				// The shape is wrapped without material slots and converted to a structural
				// cross-section. Its WS library data is then read back as GeneralCssWsData for the
				// editor.
				ICrossSection crossSection = ((CssInfo)new CssInfoGeneral(
					new ShapeSteelGcss(data.Shape.Data),
					Array.Empty<MaterialSlot>(),
					null,
					null,
					0)).ToSM(smMaterials, "", _getMprlElement);
				wsGeneralCss = wsService.CreateCrossSectionDataFromSm(crossSection).LibData
					.ReadObject<GeneralCssWsData>();
			}

			gcssDialogService.OpenSteel(wsGeneralCss, (wsData, materials) =>
			{
				if (wsData == null)
				{
					return;
				}

				result = new EditButtonPropertyValue
				{
					Shape = new ShapeSteelGcss(wsData.ToShapeData(wsService)),
					Materials = materials
				};
			});

			return result;
		}

		/// <summary>
		/// Maps steel, concrete and bolt types to the context's default materials. Any other type
		/// throws NotSupportedException.
		/// </summary>
		private MaterialMprlData GetDefaultMaterial(MaterialType type)
		{
			IDefaultMaterial defaultMaterial = Wrapper.Context.Resolve<IDefaultMaterial>();

			switch (type)
			{
				case MaterialType.cmmSteel: return defaultMaterial.Steel;
				case MaterialType.cmmConcrete: return defaultMaterial.Concrete;
				case MaterialType.cmmBolt: return defaultMaterial.BoltGrade;
				default: throw new NotSupportedException($"Material type {type} is not supported for conversion.");
			}
		}

		/// <summary>
		/// Does nothing if the edit service cannot be resolved or no material has currentId.
		/// Otherwise the callback reports back the same id after the edit.
		/// </summary>
		public void ShowEditMaterialDialog(MaterialSlotType type, int currentId, Action<int> materialEdited)
		{
			IWsMaterialEditService? service = Wrapper.Context?.TryResolve<IWsMaterialEditService>();
			MaterialData? currentMaterial = GetMaterialData().FirstOrDefault(m => m.Id == currentId);

			if (service == null || currentMaterial == null)
			{
				return;
			}

			service.ShowEditDialog(currentMaterial, (updated) =>
			{
				// Without a transactional undo service, the rewrite still happens, just outside a
				// transaction. The null-conditional commit then skips evaluating id.Value.
				ITransactionalUrService? transaction = Wrapper.Context?.Resolve<IUrService>() as ITransactionalUrService;
				Guid? id = transaction?.BeginTransaction("Change material data of the " + GetType().Name);
				IDiWrapperCollection _ = Wrapper.Context.Resolve<IDiWrapperCollection>(CWrDataID.CSectionIsl.ToString());
				_[currentId].RewriteFrom(updated);
				_.CanUpdate(currentId);
				transaction?.CommitTransaction(id.Value);

				// The feed is rebuilt from the freshly reloaded materials and the current country
				// code, so the grid shows the edited name.
				materialsDataFeed.SetValue(
					CssMyMaterialDataDataFeed.GetWsMaterials(GetMaterialData(), countryCode),
					true);
				materialEdited(currentId);
			});
		}

		/// <summary>
		/// A null choice from the MPRL dialog is ignored. Otherwise the material is added to the
		/// CSectionIsl collection inside a transaction, and AddMaterial then assigns it a slot id.
		/// </summary>
		public void ShowAddMaterialDialog(MaterialSlotType type, Action<int> materialAdded)
		{
			MprlNavigator.MaterialTypeDialog(type.ToMaterialType(), (material) =>
			{
				if (material != null)
				{
					ITransactionalUrService? transaction = Wrapper.Context?.Resolve<IUrService>() as ITransactionalUrService;
					Guid? id = transaction?.BeginTransaction("Change material data of the " + GetType().Name);
					CrossSectionHelper2.MaterialTestAndAdd(Wrapper.Context.Resolve<IDiWrapperCollection>(CWrDataID.CSectionIsl.ToString()), material);
					transaction?.CommitTransaction(id.Value);

					AddMaterial(material, materialAdded);
				}
			}, countryCode.GetCodeType());
		}

		/// <summary>
		/// Stops without calling the callback when the material type has no slot type. A material
		/// with the same name and slot type reuses its existing id; otherwise it gets a new one.
		/// </summary>
		public void AddMaterial(MaterialMprlData mat, Action<int> selectedMprlIdCallback)
		{
			MaterialSlotType? slotType = mat.Type.TryToMaterialSlotType();
			if (!slotType.HasValue)
			{
				return;
			}

			int id;

			Dictionary<int, MaterialRef> materialDict = materialsDataFeed.GetValue();

			// The new id is one past the highest key: keys {1, 3} give newId 4, and an empty
			// dictionary gives newId 1.
			int firstId = materialDict.Count > 0 ? materialDict.Keys.Max() : 0;
			int newId = firstId + 1;
			// FirstOrDefault yields 0 when nothing matches, so 0 means no existing entry.
			int foundId = materialDict
				.Where(x => x.Value.Name == mat.Name && x.Value.Type == slotType)
				.Select(x => x.Key)
				.FirstOrDefault();

			if (foundId != 0)
			{
				id = foundId;
			}
			else
			{
				int idUsed = materialDict
				.Where(x => x.Key > firstId && x.Value.Type == slotType)
				.Select(x => x.Key)
				.FirstOrDefault();
				if (idUsed != 0)
				{
					materialDict.Remove(idUsed);
				}

				//2. or use new Id
				mat.Id = newId;
				materialDict.Add(newId, new MaterialRef(newId, slotType.Value, mat.Name, null));

				id = newId;
			}

			// The dictionary was changed in place, so the feed must be told explicitly to notify
			// the grid.
			materialsDataFeed.Notify();

			selectedMprlIdCallback(id);
		}

		/// <summary>
		/// Clears the cached characteristics before reloading the characteristics grid so CssChars
		/// recomputes from the library item. It reopens the item if Refresh closed it, then raises
		/// change notifications for the controllers.
		/// </summary>
		public override void AfterModify()
		{
			cssDialogShapesLibrary.SetUninitialized();
			RaisePropertyChanged(nameof(Name));
			Refresh();
			cssChars = null;
			myCharsPG.SetObjects(CssChars);
			InitializeLibItem();
			AllPropertyRefresh();
			RaisePropertyChanged(nameof(GeometryController));
			RaisePropertyChanged(nameof(CharsController));
		}

		/// <summary>
		/// Converts the wrapper's CSS data to a structural cross-section through the material
		/// conversion table. It builds the geometry model from it, refreshes the material feed and
		/// hands the model to the geometry grid.
		/// </summary>
		private void SetGeometryObjects()
		{
			List<MaterialData> data = GetMaterialData();
			var converter = new ConversionTableAdapter(data.ToDictionary(k => k.Id));
			// The code type is read from the first material; with no materials it is the one Initialize
			// chose.
			CodeType countryCode = data.FirstOrDefault()?.IdMprl.CountryCode ?? this.countryCode.GetCodeType();
			var materialsWithCodeType = new MaterialsWithCodeType(data, countryCode);

			var css = WsSMMaterialCSSConverter.ConvertCrossSectionWsToSM(Wrapper.CssData, converter);
			var model = libraryUiService.CreateModel(materialsWithCodeType, css);
			Dictionary<int, MaterialRef> materials = CssMyMaterialDataDataFeed.GetWsMaterials(data, countryCode.ToCountryCode());
			materialsDataFeed.SetValue(materials, true);
			myGeometryPG.SetObjects(model);
		}

		private List<MaterialData> GetMaterialData()
		{
			// The fallback delegate ignores its arguments and always supplies the context's
			// default steel.
			var materials = CssDiWrapper2.PrepareDbMaterial(Wrapper.Context.Resolve<IDiWrapperCollection>(CWrDataID.CSectionIsl.ToString()),
				(type, currSteel) => Wrapper.Context.Resolve<IDefaultMaterial>().Steel);
			return materials;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Only affects library items created afterwards, since the value is passed when
		/// InitializeLibItem opens one.
		/// </summary>
		public bool IsDrawing2DPicture
		{
			get { return myIsDrawing; }
			set
			{
				myIsDrawing = value;
			}
		}
		protected bool myIsDrawing = true;
		/// <summary>
		/// Cache for CssChars; setting it to null forces the next read to query the library item
		/// again.
		/// </summary>
		private ICssCharacteristics cssChars;

		/// <summary>
		/// Does nothing while an item is open. myLibItem is assigned before CssChars is read,
		/// because CssChars goes through LibItem, which calls this method again.
		/// </summary>
		private void InitializeLibItem()
		{
			if (myLibItem != null)
			{
				return;
			}

			myLibItem = Wrapper.CreateLibItem(PictureSize, myIsDrawing);

			myCharsPG.SetObjects(CssChars);
			SetGeometryObjects();
			RaisePropertyChanged(nameof(CharsController));
			RaisePropertyChanged(nameof(GeometryController));
			RaisePropertyChanged(nameof(LibItem));
		}
		/// <summary>
		/// Close library item item its open
		/// </summary>
		/// <param name="callback">callback with next process after close (is save may reopen library item with changes) </param>
		public void CloseLibItem(Action callback = null)
		{
			if (myLibItem != null)
			{
				myLibItem.Close(() =>
				{
					myLibItem.Dispose();
					myLibItem = null;
					callback?.Invoke();
				});
			}
			else
			{
				if (callback != null)
				{
					callback?.Invoke();
				}
			}
		}
		public System.Windows.Size PictureSize { get; set; }
		public string Name
		{
			get { return Wrapper.Name; }
			// Assignments are ignored; the name always comes from the wrapper.
			set {; }
		}
		/// <summary>
		/// Setting the same id does nothing. A new id closes the open item and then raises the
		/// change notification; the next LibItem read opens a fresh item.
		/// </summary>
		public Guid LibraryId
		{
			get { return Wrapper.LibraryId; }
			set
			{
				if (Wrapper.LibraryId == value) { return; }
				Wrapper.LibraryId = value;
				// reopen with closing library item
				CloseLibItem(() =>
				{
					DiNotifyPropertyChanged(nameof(LibraryId));
				}
				);
			}
		}


		/// <summary>
		/// Reading this property can open the library item and populate both grids as a side
		/// effect.
		/// </summary>
		public LibCssItemVM2 LibItem
		{
			get
			{
				InitializeLibItem();
				return myLibItem;
			}
		}

		/// <summary>
		/// Computed once from the library item and cached until AfterModify clears it.
		/// </summary>
		public ICssCharacteristics CssChars
		{
			get
			{
				return cssChars ?? (cssChars = LibItem.GetCssCharacteristics());
			}
		}

		public IPropertyGridController CharsController => myCharsPG.Controller;
		public IPropertyGridController GeometryController => myGeometryPG.Controller;
		#endregion

		#region ModelItem members

		public override string ToString()
		{
			return Name;
		}
		#endregion
		#region IRefreshable Members

		/// <summary>
		/// Does nothing while no item is open. If the item's data differs from the wrapper's data,
		/// the item is closed and a LibraryId change is raised; otherwise the item refreshes in
		/// place.
		/// </summary>
		public void Refresh()
		{
			if (myLibItem != null)
			{
				if (myLibItem.ActualData != Wrapper.Data)
				{
					CloseLibItem(() =>
					{
						// reopen with closing library item besause of changed data
						DiNotifyPropertyChanged(nameof(LibraryId));
					}
					);
				}
				else
				{
					myLibItem?.Refresh();
				}
				RaisePropertyChanged(nameof(GeometryController));
			}
		}
		#endregion
	}
}
