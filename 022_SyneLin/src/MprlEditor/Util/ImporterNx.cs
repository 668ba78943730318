/*
 * Imports cross-section tables from a container (.con) text file into a storage, together with
 * each table's item-list .txt file and binary .bin data file. ImportTableGroup asks for the
 * container and hands it to ImportTableGroupFromFile, which calls ImportTableFromFile once per
 * listed table. ImportTableFromFile reads fixed lines from the .txt file and fixed-size blocks of
 * doubles from the .bin file. For each item it builds an element through CreateMprlCrossSection
 * and MprlElementConverterXml, makes the element header table and a header, and adds the element
 * to the storage. Only XAML-backed storage is handled; other storage makes the helpers return
 * null, Guid.Empty or do nothing. The file also declares a layout descriptor for version 3.0 CSV
 * tables and a result object for CSV imports.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using SyneLin.MprlModel;
using SyneLin.MprlModel.CrossSections;
using SyneLin.MprlModel.CrossSections.Characteristics;
using SyneLin.MprlModel.Tables.Access.Xml;
using SyneLin.MprlModel.Tables;
using SyneLin.MprlModel.StorageManager;
using SyneLin.MprlClient.Editor.Util;

namespace SyneLin.MprlEditor.Util
{

	public class ImporterNx
	{
		#region IMPORT
		/// <summary>
		/// Returns false when the dialog is cancelled, otherwise the result of importing the chosen
		/// container.
		/// </summary>
		public static bool ImportTableGroup(IStorage storage)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog()
			{
				Filter = "Container file|*.con",
				CheckFileExists = true,
				CheckPathExists = true,
				Multiselect = false
			};
			bool? showDialog = openFileDialog.ShowDialog();
			if (showDialog == null || showDialog == false) return false;
			return ImportTableGroupFromFile(storage, openFileDialog.FileName);
		}

		public static bool ImportTableGroupFromFile(IStorage storage, string fileName)
		{
			if (!File.Exists(fileName))
				return false;
			string fileDataName = Path.Combine(
				Path.GetDirectoryName(fileName),
				Path.GetFileNameWithoutExtension(fileName));
			string[] names = File.ReadAllLines(fileName);
			if (names[0] != "MPRL v2.0")
				throw new Exception("GetContainerFromFile: Wrong container file format.");
			string tableGroupName = names[2];
			// Stops at the first table that fails; tables imported before it stay in the storage.
			for (int i = 6; i < names.Count(); i++)
				if (!ImportTableFromFile(
					storage,
					fileDataName + "." + names[i] + ".txt",
					fileDataName + "." + names[i] + ".bin",
					tableGroupName))
					return false;
			return true;
		}

		/// <summary>
		/// Item-list layout by zero-based line: 0 is the format marker, 2 the table name, 4 a
		/// TableContainerType name, 6 a CssType name, 8 the table GUID, and every line from 10 on
		/// names one item. Enum.Parse and Guid.Parse throw on text they cannot read.
		/// </summary>
		public static bool ImportTableFromFile(
			IStorage storage, 
			string tableItemNamesFileName, 
			string tableDataFileName,
			string tableGroupName)
		{
			if (String.IsNullOrEmpty(tableItemNamesFileName))
			{
				OpenFileDialog openFileDialog = new OpenFileDialog()
				{
					Filter = "Table items list file|*.txt",
					CheckFileExists = true,
					CheckPathExists = true,
					Multiselect = false
				};
				bool? showDialog = openFileDialog.ShowDialog();
				if (showDialog == null || showDialog == false) return false;
				tableItemNamesFileName = openFileDialog.FileName;
				// With the dialog path, the data file is the .bin file with the same base name
				// beside the chosen .txt file.
				tableDataFileName = Path.Combine(
					Path.GetDirectoryName(tableItemNamesFileName),
					Path.GetFileNameWithoutExtension(tableItemNamesFileName)) + ".bin";
			}
			string[] names = File.ReadAllLines(tableItemNamesFileName);
			if (names[0] != "MPRL table v2.0")
				throw new Exception("GetTableFromFile: Wrong mprl table file format. " + tableItemNamesFileName);
			string tableName = names[2];
			string cssName = names[6];
			TableContainerType containerType = (TableContainerType)Enum.Parse(typeof(TableContainerType), names[4]);
			Guid tableUniqueId = Guid.Parse(names[8]);

			// Records are read in sequence, so the order of item names must match the order of
			// records in the data file.
			using (BinaryReader reader = new BinaryReader(File.Open(tableDataFileName, FileMode.Open, FileAccess.Read, FileShare.Read)))
			{
				// Each Css item consumes 55 doubles (35 + 20), or 440 bytes, so three items need
				// 1320 bytes; a shorter file throws EndOfStreamException. For other container
				// types the loop reads nothing and the method returns true.
				if (names.Count() > 10)
					for (int i = 10; i < names.Count(); i++)
					{
						string cssName1 = names[i];
						if (containerType ==
							TableContainerType.Css)
						{
							// p holds 35 section properties and pG 20 geometry values; the
							// converters pick fixed indices from each.
							double[] data = new double[35];
							double[] ggg = new double[20];
							for (int j = 0; j < 35; j++)
								data[j] = reader.ReadDouble();
							for (int j = 0; j < 20; j++)
								ggg[j] = reader.ReadDouble();
							// Returns false when the CssType has no converter or the storage is
							// not XAML; items already added stay.
							IMprlElement cssItem = ImporterNx.CreateMprlCrossSection(cssName1, data, ggg, storage, (CssType)Enum.Parse(typeof(CssType), cssName));
							if (cssItem == null) return false;

							// Once replaced by the CssType name, the group name is kept for every
							// later item as well.
							if (String.IsNullOrEmpty(tableGroupName))
								tableGroupName = cssName;
							// Called for every item with the same arguments.
							Guid tableId = ImporterNx.CreateMprlElementHeaderTable(storage, containerType, tableGroupName, tableName, tableUniqueId);
							IMprlElementHeader header = ImporterNx.CreateElementHeader(storage);
							// Makes the same assignments as the CreateElementHeader overload that
							// takes an element; header is not null here because a non-null cssItem
							// already implies XAML storage.
							header.ElementTableType = TableContainerType.Css;
							header.DatabaseTableUniqueId = tableId;
							cssItem.DatabaseTableUniqueId = header.DatabaseTableUniqueId;
							header.UniqueElementId = cssItem.UniqueElementId;
							header.Name = cssItem.Name;
							ImporterNx.AddCrossSectionToDB(storage, cssItem, header);
						}
					}
			}
			return true;
		}
		#endregion

		#region HELPERS

		#region MPRL ELEMENT AND TABLE CREATORS
		/// <summary>
		/// Each call gets a new random element ID. Returns null for non-XAML storage and for
		/// CssType values without a case below.
		/// </summary>
		public static IMprlElement CreateMprlCrossSection(string cssName, double[] p, double[] pG, IStorage storage, CssType cssType)
		{
			IMprlElement css = null;
			Guid uniqueElementId = Guid.NewGuid();
			{
				if (StorageTypeHelper.IsStorageXamlOrUserXaml(storage))
				{
					switch (cssType)
					{
						case CssType.ANGLE:
							css = MprlElementConverterXml.ConvertCssAngle(cssName, uniqueElementId, p, pG);
							break;
						case CssType.CHS:
							css = MprlElementConverterXml.ConvertCssCHS(cssName, uniqueElementId, p, pG);
							break;
						case CssType.CHX:
							css = MprlElementConverterXml.ConvertCssChannel(cssName, uniqueElementId, p, pG);
							break;
						case CssType.I:
							css = MprlElementConverterXml.ConvertCssI(cssName, uniqueElementId, p, pG);
							break;
						case CssType.RHS:
							css = MprlElementConverterXml.ConvertCssRHS(cssName, uniqueElementId, p, pG);
							break;
						case CssType.CHH:
							css = MprlElementConverterXml.ConvertCssCircularBar(cssName, uniqueElementId, p, pG);
							break;
						case CssType.SHS:
							css = MprlElementConverterXml.ConvertCssSHS(cssName, uniqueElementId, p, pG);
							break;
						case CssType.PLAT:
							css = MprlElementConverterXml.ConvertWideFlatPlate(cssName, uniqueElementId, p, pG);
							break;
						default:
							return null;
					}
				}
				else
				{
					return null;
				}
			}
			return css;
		}

		/// <summary>
		/// Returns Guid.Empty for non-XAML storage. Otherwise the group name is resolved from the
		/// container type, and the ID returned by the factory is what elements and headers must
		/// carry.
		/// </summary>
		public static Guid CreateMprlElementHeaderTable(IStorage storage, TableContainerType containerType, string tableGroupName, string tableName, Guid tableUniqueID)
		{
			if (StorageTypeHelper.IsStorageXamlOrUserXaml(storage))
			{
				var groupName = GroupName.GetGroupName(containerType, tableGroupName);
				Guid tableId = MprlDBFactory.CreateElementHeaderTable(((XamlStorage) storage).StorageData, containerType, groupName, tableName, tableUniqueID);
				return tableId;
			}
			return Guid.Empty;
		}

		/// <summary>
		/// Returns a new empty header for XAML storage and null otherwise, so callers must check
		/// for null.
		/// </summary>
		public static IMprlElementHeader CreateElementHeader(IStorage storage)
		{
			if (StorageTypeHelper.IsStorageXamlOrUserXaml(storage))
			{
				var header = new MprlElementHeader();
				return header;
			}
			return null;
		}

		/// <summary>
		/// Links header and element to one table: both get tableId, and the header copies the
		/// element's ID and name. For non-XAML storage it returns null and leaves the element
		/// unchanged.
		/// </summary>
		public static IMprlElementHeader CreateElementHeader(IStorage storage, IMprlElement element, TableContainerType containerType, Guid tableId)
		{
			IMprlElementHeader header = CreateElementHeader(storage);
			if (header == null)
				return null;
			header.ElementTableType = containerType;
			header.DatabaseTableUniqueId = tableId;
			header.UniqueElementId = element.UniqueElementId;
			header.Name = element.Name;
			element.DatabaseTableUniqueId = tableId;
			return header;
		}

		public static void AddCrossSectionToDB(IStorage storage, IMprlElement element, IMprlElementHeader header)
		{
			// For non-XAML storage the element is not stored and no error is raised.
			if (StorageTypeHelper.IsStorageXamlOrUserXaml(storage))
				QueryTools.AddMprlElement(((XamlStorage)storage).StorageData, element, header);
		}
		#endregion

		#endregion

	}
	sealed class MprlCsvTableDescriptor
	{
		public const string Magic = "MPRL table v3.0";
		public const int MagicLine = 0;
		public const int TableNameLine = 1;
		public const int TableIdLine = 2;
		public const int TableTypeLine = 3;
		public const int GroupLine = 4;
		public const int TableParam1Line = 5;
		public const int TableParam2Line = 6;
		public const int TableParam3Line = 7;

		public const int HeaderLine = 9;
		public const int UnitCoeffLine = 11;
		public const int DataLine = 12;
		public const int DataStartLine = DataLine + 1;

		public string TableName { get; set; }
		public Guid TableId { get; set; }
		public TableContainerType ContainerType { get; set; }
		public string Group { get; set; }
		public string TableParam1 { get; set; }
		public string TableParam2 { get; set; }
		public string TableParam3 { get; set; }
		public string[] Header { get; set; }
		public double[] UnitCoeff { get; set; }
	}

	/// <summary>
	/// Each converter builds one typed cross-section, names it, sets its dimensions from pG, and
	/// copies the shared section properties from p through SetCharacteristics. In most converters
	/// pG[0] goes to D and pG[1] to B.
	/// </summary>
	public class MprlElementConverterXml
	{
		public static IMprlElement ConvertCssAngle(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssAngle css = new CssAngle();

			// Relies on the new section already holding a dimension and characteristics object of
			// these types; if not, the "as" casts give null and the first assignment throws
			// NullReferenceException.
			CssDimensionAngle cssDimension = css.Dimension as CssDimensionAngle;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.B = pG[1];
			cssDimension.D = pG[0];
			// Unlike the other converters, the angle takes the centroid Cx and Cy from p[3] and
			// p[4].
			cssDimension.Cx = p[3];
			cssDimension.Cy = p[4];
			cssDimension.r2 = pG[3];
			cssDimension.rw = pG[4];
			cssDimension.t = pG[2];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		public static IMprlElement ConvertCssCircularBar(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssCircularBar css = new CssCircularBar();

			CssDimensionCircularBar cssDimension = css.Dimension as CssDimensionCircularBar;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.D = pG[0];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		public static IMprlElement ConvertCssCHS(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssCircularHollow css = new CssCircularHollow();

			CssDimensionCircularHollow cssDimension = css.Dimension as CssDimensionCircularHollow;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.D = pG[0];
			cssDimension.t = pG[1];
			// The fabrication value is stored as a double and truncated by the int cast before it
			// becomes an enum, so 1.0 gives 1.
			css.Fabrication = (CI.StructModel.Libraries.CrossSection.FabricationType)(int)pG[2];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		public static IMprlElement ConvertCssChannel(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssChannel css = new CssChannel();

			CssDimensionChannel cssDimension = css.Dimension as CssDimensionChannel;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.B = pG[1];
			cssDimension.D = pG[0];
			cssDimension.tf = pG[2];
			cssDimension.tw = pG[3];
			cssDimension.rw = pG[4];
			cssDimension.r1 = pG[5];
			cssDimension.tapperF = pG[6];
			// Only the channel converter also takes a centroid position from p, from p[4].
			cssDimension.CentroidPosition = p[4];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		public static IMprlElement ConvertCssI(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssIProfile css = new CssIProfile();

			CssISectionDimension cssDimension = css.Dimension as CssISectionDimension;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.B = pG[1];
			cssDimension.D = pG[0];
			cssDimension.tf = pG[2];
			cssDimension.rw = pG[4];
			cssDimension.tw = pG[3];
			cssDimension.r1 = pG[5];
			cssDimension.tapperF = pG[6];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		public static IMprlElement ConvertCssRHS(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssRectangularHollow css = new CssRectangularHollow();

			CssDimensionRectangularHollow cssDimension = css.Dimension as CssDimensionRectangularHollow;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.B = pG[1];
			cssDimension.D = pG[0];
			cssDimension.r1 = pG[3]; // strict r1 - strict corner
			// r2 adds the thickness to r1: pG[3] = 5 and pG[2] = 4 give r1 = 5, r2 = 9, t = 4.
			cssDimension.r2 = pG[3] + pG[2];
			cssDimension.t = pG[2];
			// pG[4] is truncated to int and cast to FabricationType, as for circular hollow
			// sections.
			css.Fabrication = (CI.StructModel.Libraries.CrossSection.FabricationType)(int)pG[4];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		public static IMprlElement ConvertCssSHS(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssSquareHollow css = new CssSquareHollow();

			CssDimensionSquareHollow cssDimension = css.Dimension as CssDimensionSquareHollow;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.B = pG[1];
			cssDimension.D = pG[0];
			cssDimension.r1 = pG[3]; // strict r1 - strict corner
			// Same corner radius rule as for rectangular hollow sections: r2 = r1 + t.
			cssDimension.r2 = pG[3] + pG[2];
			cssDimension.t = pG[2];
			css.Fabrication = (CI.StructModel.Libraries.CrossSection.FabricationType)(int)pG[4];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		/// <summary>
		/// Reads pG[0] to pG[4] only: depth, width, flange and web thickness, and root radius.
		/// </summary>
		public static IMprlElement ConvertCssT(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssTSection css = new CssTSection();

			CssTSectionDimension cssDimension = css.Dimension as CssTSectionDimension;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.B = pG[1];
			cssDimension.D = pG[0];
			cssDimension.tf = pG[2];
			cssDimension.tw = pG[3];
			cssDimension.rw = pG[4];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		public static IMprlElement ConvertWideFlatPlate(string cssName, Guid uniqElementID, double[] p, double[] pG)
		{
			CssWideFlatPlate css = new CssWideFlatPlate();

			CssWideFlatPlateDimension cssDimension = css.Dimension as CssWideFlatPlateDimension;
			MprlCssCharacteristics cssCharacteristics = css.Characteristics as MprlCssCharacteristics;

			css.Name = cssName;
			css.UniqueElementId = uniqElementID;

			cssDimension.B = pG[1];
			cssDimension.D = pG[0];

			css.Characteristics = SetCharacteristics(p, cssCharacteristics);

			return css;
		}

		/// <summary>
		/// Fills the object passed in and returns that same object. Wpl1 and Wpl2 are p[18] and
		/// p[19] divided by the constant 2.4e8, so 4.8e5 becomes 0.002. Level is set to Design
		/// every time.
		/// </summary>
		public static MprlCssCharacteristics SetCharacteristics(double[] p, MprlCssCharacteristics cssCharacteristics)
		{
			cssCharacteristics.A = p[0];
			cssCharacteristics.Av1 = p[21];
			cssCharacteristics.Av2 = p[22];
			cssCharacteristics.Iy = p[7];
			cssCharacteristics.Iz = p[8];
			cssCharacteristics.Iyz = p[11];
			cssCharacteristics.Wel1 = p[9];
			cssCharacteristics.Wel2 = p[10];
			cssCharacteristics.It = p[13];
			cssCharacteristics.Wpl1 = p[18] / 2.4e8;
			cssCharacteristics.Wpl2 = p[19] / 2.4e8;
			cssCharacteristics.Iw = p[20];
			cssCharacteristics.y0 = p[16];
			cssCharacteristics.z0 = p[17];
			cssCharacteristics.Level = CharacteristicsLevel.Design;
			return cssCharacteristics;
		}
	}

	/// <summary>
	/// Outcome of a CSV table import.
	/// </summary>
	public sealed class MprlTableCsvImportResult
	{
		/// <summary>
		/// Records what a CSV table import did: the table and group it wrote to, whether each was
		/// created, and how many rows were replaced or added.
		/// </summary>
		public string TableName { get; set; }
		public Guid TableId { get; set; }
		public TableContainerType ContainerType { get; set; }
		public string GroupName { get; set; }
		public Guid GroupId { get; set; }
		public bool GroupCreated { get; set; }
		public bool TableCreated { get; set; }
		public int Replaced { get; set; }
		public int Added { get; set; }
		/// <summary>
		/// Skipped and Notes are created empty and cannot be reassigned, so they are never null and
		/// callers add to them.
		/// </summary>
		public IList<string> Skipped { get; } = new List<string>();
		public IList<string> Notes { get; } = new List<string>();
	}
}
