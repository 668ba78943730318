// Stand-in for Tekla.Structures.Catalogs of the Tekla Open API: the profile catalog (library
// profiles of the model file, parametric plates "PL<thickness>*<width>") and the material catalog.
using System;
using System.Collections;
using Tekla.Structures.StandIn;

namespace Tekla.Structures.Catalogs
{
	public class ProfileItemParameter
	{
		public string Symbol { get; set; }

		public double Value { get; set; }
	}

	public abstract class ProfileItem
	{
		public enum ProfileItemTypeEnum
		{
			PROFILE_UNKNOWN,
			PROFILE_I,
			PROFILE_L,
			PROFILE_U,
			PROFILE_PL,
			PROFILE_P,
			PROFILE_PD,
			PROFILE_D,
		}

		public ProfileItemTypeEnum ProfileItemType { get; set; }

		/// <summary>The profile's dimensions, each a <see cref="ProfileItemParameter"/> in millimetres.</summary>
		public ArrayList aProfileItemParameters { get; set; } = new ArrayList();

		/// <summary>False when the catalog has no such profile; the item is then left as it was.</summary>
		public abstract bool Select(string name);
	}

	public class LibraryProfileItem : ProfileItem
	{
		public override bool Select(string name)
		{
			var state = TeklaHost.Current();
			if (state == null || name == null || !state.Profiles.TryGetValue(name, out var entry))
			{
				return false;
			}

			ProfileItemType = Enum.TryParse<ProfileItemTypeEnum>("PROFILE_" + entry.Type, out var type) ? type : ProfileItemTypeEnum.PROFILE_UNKNOWN;
			aProfileItemParameters = new ArrayList();
			foreach (var parameter in entry.Parameters)
			{
				aProfileItemParameters.Add(new ProfileItemParameter { Symbol = parameter.Key, Value = parameter.Value });
			}

			return true;
		}
	}

	public class ParametricProfileItem : ProfileItem
	{
		public override bool Select(string name)
		{
			var plate = ProfileShapes.ParametricPlate(name);
			if (plate == null)
			{
				return false;
			}

			ProfileItemType = ProfileItemTypeEnum.PROFILE_PL;
			aProfileItemParameters = new ArrayList
			{
				new ProfileItemParameter { Symbol = "t", Value = plate.Value.Thickness },
				new ProfileItemParameter { Symbol = "b", Value = plate.Value.Width },
			};
			return true;
		}
	}

	public class MaterialItem
	{
		public enum MaterialItemTypeEnum
		{
			STEEL_MATERIAL,
			CONCRETE_MATERIAL,
			TIMBER_MATERIAL,
			MISC_MATERIAL,
		}

		public MaterialItemTypeEnum Type { get; set; }

		/// <summary>False when the catalog has no such material.</summary>
		public bool Select(string name)
		{
			var state = TeklaHost.Current();
			if (state == null || name == null || !state.Materials.TryGetValue(name, out var type))
			{
				return false;
			}

			Type = Enum.Parse<MaterialItemTypeEnum>(type + "_MATERIAL");
			return true;
		}
	}
}
