using System;
using PrideZa.BimApi;
using Tekla.Structures.Catalogs;

namespace PrideZa.TeklaStructures.PhysicalReader
{
    internal static class TeklaIds
    {
        internal const string UnknownMaterial = "unknown material";

        // The full C# name of the type and the native id.
        internal static string IdOf<T>(string nativeId) where T : IIdeaObject
        {
            // Example: a type N.T with native id 123 gives "N.T-123".
            return typeof(T).FullName + "-" + nativeId;
        }

        internal static string FoldedPlateFlatId(Guid bentPlate, int number)
        {
            // TryGuidOf reads this form back by cutting the id at the ';'.
            return $"{bentPlate};{number}";
        }

        // A part without a material gets a placeholder name.
        internal static string MaterialName(string material)
        {
            return string.IsNullOrWhiteSpace(material) ? UnknownMaterial : material;
        }

        // The plugin part is '<ClassName>-<guid>' and a folded flat '<ClassName>-<guid>;<n>'.
        internal static bool TryGuidOf(string id, out Guid guid)
        {
            // The first hyphen is the separator, as the guid after it has hyphens of its own; a
            // null id or one starting with a hyphen gives false.
            int separatorIndex = id?.IndexOf('-') ?? -1;
            guid = Guid.Empty;
            if (separatorIndex <= 0)
            {
                return false;
            }

            string native = id.Substring(separatorIndex + 1);
            int flatSeparatorIndex = native.IndexOf(';');
            // Any flat number after the ';' is dropped, so a flat maps back to the guid of its
            // bent plate.
            return Guid.TryParse(flatSeparatorIndex < 0 ? native : native.Substring(0, flatSeparatorIndex), out guid);
        }
    }

    // Tekla's material is a name; its type is looked up in the material catalog.
    internal static class TeklaMaterialType
    {
        internal static MaterialItem Find(string materialName)
        {
            var item = new MaterialItem();
            // An empty name, or one the catalog does not select, gives null, which Of reads as
            // steel.
            return (string.IsNullOrEmpty(materialName) || !item.Select(materialName)) ? null : item;
        }

        internal static PrideZa.BimApi.MaterialType OfMaterial(string materialName)
        {
            return Of(Find(materialName)?.Type);
        }

        internal static PrideZa.BimApi.MaterialType Of(MaterialItem.MaterialItemTypeEnum? type)
        {
            if (type != null)
            {
                switch (type.Value)
                {
                    case MaterialItem.MaterialItemTypeEnum.CONCRETE_MATERIAL:
                        return PrideZa.BimApi.MaterialType.Concrete;
                    case MaterialItem.MaterialItemTypeEnum.TIMBER_MATERIAL:
                        return PrideZa.BimApi.MaterialType.Timber;
                }
            }

            // Any other type, or no type, is read as steel.
            return PrideZa.BimApi.MaterialType.Steel;
        }
    }
}
