using CSiAPIv1;
using CSiLink.Utils;
using PrideZa.BimApi;
using PrideZa.BimApiLink.BimApi;
using PrideZa.BimApiLink.Importers;
using PrideZa.Diagnostics;
using SyneLin.OpenModel.CrossSection;

namespace CSiLink.Importers
{
	/// <summary>
	/// Imports the frame sections of the ETABS model. A section the user drew of a shape the link knows (I,
	/// box, pipe, rectangle, circle) comes with its dimensions, in metres; a section taken from a section
	/// library, or of another shape, by its name, which the main application looks up in its library.
	/// </summary>
	public class CrossSectionImporter : StringIdentifierImporter<IIdeaCrossSection>
	{
		private static readonly IIdeaLogger Logger = IdeaDiagnostics.GetLogger("csiplugin.importers.crosssection");
		private readonly cSapModel _sapModel;
		private readonly UnitConverter _units;

		public CrossSectionImporter(cSapModel sapModel, UnitConverter units)
		{
			_sapModel = sapModel;
			_units = units;
		}

		public override IIdeaCrossSection Create(string id)
		{
			eFramePropType type = 0;
			string materialName = null;
			if (_sapModel.PropFrame.GetTypeOAPI(id, ref type) != 0 || _sapModel.PropFrame.GetMaterial(id, ref materialName) != 0)
			{
				Logger.LogInformation("Frame section {Section} is not in the model", id);
				return null;
			}

			IIdeaMaterial material = string.IsNullOrEmpty(materialName) ? null : Get<IIdeaMaterial>(materialName);
			var shape = new CrossSectionParameter();
			if (FillShape(id, type, shape))
			{
				var byParameters = new IdeaCrossSectionByParameters(id) { Name = id, Material = material, Type = shape.CrossSectionType };
				byParameters.Parameters.UnionWith(shape.Parameters);
				return byParameters;
			}

			Logger.LogDebug("Frame section {Section} ({Type}) is taken by its name", id, type);
			return new IdeaCrossSectionByName(id) { Name = id, Material = material };
		}

		/// <summary>False for a section from a library file, of a shape the link does not draw, or with a dimension that is not positive.</summary>
		private bool FillShape(string id, eFramePropType type, CrossSectionParameter shape)
		{
			string file = null, material = null, notes = null, guid = null;
			int color = 0;
			double t3 = 0, t2 = 0, tf = 0, tw = 0, t2b = 0, tfb = 0;
			switch (type)
			{
				case eFramePropType.I when _sapModel.PropFrame.GetISection(id, ref file, ref material, ref t3, ref t2, ref tf, ref tw, ref t2b, ref tfb, ref color, ref notes, ref guid) == 0
					&& Drawn(file, t3, t2, tf, tw, t2b, tfb) && t3 > tf + tfb:
					(t3, t2, tf, tw, t2b, tfb) = (L(t3), L(t2), L(tf), L(tw), L(t2b), L(tfb));
					if (t2 == t2b && tf == tfb)
					{
						CrossSectionFactory.FillWeldedI(shape, t2, t3 - 2 * tf, tw, tf);
					}
					else
					{
						CrossSectionFactory.FillWeldedAsymI(shape, t2, t2b, t3 - tf - tfb, tw, tf, tfb);
					}

					return true;
				case eFramePropType.Box when _sapModel.PropFrame.GetTube(id, ref file, ref material, ref t3, ref t2, ref tf, ref tw, ref color, ref notes, ref guid) == 0
					&& Drawn(file, t3, t2, tf, tw):
					CrossSectionFactory.FillCssRectangleHollow(shape, L(t2), L(t3), L(tw), L(tw), L(tf), L(tf));
					return true;
				case eFramePropType.Pipe when _sapModel.PropFrame.GetPipe(id, ref file, ref material, ref t3, ref tw, ref color, ref notes, ref guid) == 0
					&& Drawn(file, t3, tw):
					CrossSectionFactory.FillRolledCHS(shape, L(t3) / 2, L(tw));
					return true;
				case eFramePropType.Rectangular when _sapModel.PropFrame.GetRectangle(id, ref file, ref material, ref t3, ref t2, ref color, ref notes, ref guid) == 0
					&& Drawn(file, t3, t2):
					CrossSectionFactory.FillRectangle(shape, L(t2), L(t3));
					return true;
				case eFramePropType.Circle when _sapModel.PropFrame.GetCircle(id, ref file, ref material, ref t3, ref color, ref notes, ref guid) == 0
					&& Drawn(file, t3):
					CrossSectionFactory.FillCircle(shape, L(t3));
					return true;
				default:
					return false;
			}
		}

		private double L(double value) => _units.Length(value);

		private static bool Drawn(string file, params double[] dimensions) => string.IsNullOrEmpty(file) && dimensions.All(d => d > 0);
	}
}
