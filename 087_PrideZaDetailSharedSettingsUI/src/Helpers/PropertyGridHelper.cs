/*
 * Builds the combo box values shown in the settings property grid and reads a chosen value back.
 * Each Create method makes a fresh option list that pairs an enum value, boxed as object, with a
 * resource string for display. It then preselects the option whose value equals the passed enum.
 * SetTypeComboBox unwraps the selection from a grid value and hands it to a setter.
 */
using PrideZa.DetailSharedSettings.UI.Codes.Sections;
using PrideZa.PropertyGrid.Types;
using System;
using System.Collections.Generic;

namespace PrideZa.DetailSharedSettings.UI.Helpers
{
    public class PropertyGridHelper
    {      
        /// <summary>
        /// Offers EN_1992_4 and EN_1993_1_8; for any other AnchorCheckCode the combo has no
        /// preselected option.
        /// </summary>
        internal static ComboboxPropertyValue<object, string> CreateAnchorBoldMaterialCodeCombo(AnchorCheckCode anchorBoldMaterialCode)
        {
            List<ComboboxPropertyOption<object, string>> options = new List<ComboboxPropertyOption<object, string>>
                {
                    new ComboboxPropertyOption<object, string>(AnchorCheckCode.EN_1992_4, Properties.Resources.EN_1992_4),
                    new ComboboxPropertyOption<object, string>(AnchorCheckCode.EN_1993_1_8, Properties.Resources.EN_1993_1_8)
                };
            // List.Find returns null when no option matches, so the selected option can be null.
            // The is pattern unboxes the stored value before comparing; for example, passing
            // EN_1993_1_8 selects the second option.
            return new ComboboxPropertyValue<object, string>(
                options.Find(x => x.Value is AnchorCheckCode code && code == anchorBoldMaterialCode),
                options
            );
        }

        /// <summary>
        /// Follows the same pattern, with EN_1992_4 and EN_1994_1_1 as the only choices.
        /// </summary>
        internal static ComboboxPropertyValue<object, string> CreateHeadedStudsSubjectedToShearCodeCombo(
                            AnchorCheckCode headedStudsSubjectedToShearCode)
        {
            List<ComboboxPropertyOption<object, string>> options = new List<ComboboxPropertyOption<object, string>>
                {
                    new ComboboxPropertyOption<object, string>(AnchorCheckCode.EN_1992_4, Properties.Resources.EN_1992_4),
                    new ComboboxPropertyOption<object, string>(AnchorCheckCode.EN_1994_1_1, Properties.Resources.EN_1994_1_1)
                };
            return new ComboboxPropertyValue<object, string>(
                options.Find(x => x.Value is AnchorCheckCode code && code == headedStudsSubjectedToShearCode),
                options
            );
        }

        /// <summary>
        /// Follows the same pattern with EN_1992_4 and EN_1992_1_1; the argument only decides which
        /// option starts selected.
        /// </summary>
        internal static ComboboxPropertyValue<object, string> CreateReinforcementSubjectedToCodeCombo(
                           AnchorCheckCode headedStudsSubjectedToShearCode)
        {
            List<ComboboxPropertyOption<object, string>> options = new List<ComboboxPropertyOption<object, string>>
                {
                    new ComboboxPropertyOption<object, string>(AnchorCheckCode.EN_1992_4, Properties.Resources.EN_1992_4),
                    new ComboboxPropertyOption<object, string>(AnchorCheckCode.EN_1992_1_1, Properties.Resources.EN_1992_1_1)
                };
            return new ComboboxPropertyValue<object, string>(
                options.Find(x => x.Value is AnchorCheckCode code && code == headedStudsSubjectedToShearCode),
                options
            );
        }

        /// <summary>
        /// Has a single option, EN_1993_1_1. Passing EN_1992_4, for example, finds no match, so the
        /// combo starts with nothing selected even though only one choice exists.
        /// </summary>
        internal static ComboboxPropertyValue<object, string> CreateCompressedAnchorSubjectedToCodeCombo(
                          AnchorCheckCode headedStudsSubjectedToShearCode)
        {
            List<ComboboxPropertyOption<object, string>> options = new List<ComboboxPropertyOption<object, string>>
                {
                    new ComboboxPropertyOption<object, string>(AnchorCheckCode.EN_1993_1_1, Properties.Resources.EN_1993_1_1)
                };
            return new ComboboxPropertyValue<object, string>(
                options.Find(x => x.Value is AnchorCheckCode code && code == headedStudsSubjectedToShearCode),
                options
            );
        }

        internal static void SetTypeComboBox<T>(object value, Action<T> setter)
        {
            // The setter runs only when value is a ComboboxPropertyValue<object, string>, it has a
            // selected option, and that option's value is of type T. In every other case,
            // including a null value or a mismatched T, the target keeps its previous value. For
            // example, SetTypeComboBox<AnchorCheckCode> on a combo from CreateMeshSizeMethodCombo
            // does nothing, because MeshSizeMethodOption values fail the is T test.
            if (value is ComboboxPropertyValue<object, string> combobox && combobox.SelectedOption?.Value is T item)
            {
                setter(item);
            }
        }

        /// <summary>
        /// Uses AnchorCheckCodeAUS instead of AnchorCheckCode. The choices are AS_4100_9_2_2_2 and
        /// AS_5216_6_2_2, labelled by the AS_4100 and AS_5216 resource strings.
        /// </summary>
        internal static ComboboxPropertyValue<object, string> CreateTensileResistanceAUSSubjectedToTensileCodeCombo(
                          AnchorCheckCodeAUS headedStudsSubjectedToShearCode)
        {
            List<ComboboxPropertyOption<object, string>> options = new List<ComboboxPropertyOption<object, string>>
                {
                    new ComboboxPropertyOption<object, string>(AnchorCheckCodeAUS.AS_4100_9_2_2_2, Properties.Resources.AS_4100),
                    new ComboboxPropertyOption<object, string>(AnchorCheckCodeAUS.AS_5216_6_2_2, Properties.Resources.AS_5216)
                };
            return new ComboboxPropertyValue<object, string>(
                options.Find(x => x.Value is AnchorCheckCodeAUS code && code == headedStudsSubjectedToShearCode),
                options
            );
        }

        /// <summary>
        /// Offers Global and BySurfaces and preselects the one equal to meshSizeMethod; an enum
        /// value outside these two leaves nothing selected.
        /// </summary>
        internal static ComboboxPropertyValue<object, string> CreateMeshSizeMethodCombo(
                           MeshSizeMethodOption meshSizeMethod)
        {
            List<ComboboxPropertyOption<object, string>> options = new List<ComboboxPropertyOption<object, string>>
                {
                    new ComboboxPropertyOption<object, string>(MeshSizeMethodOption.Global, Properties.Resources.MeshSizeMethod_Global),
                    new ComboboxPropertyOption<object, string>(MeshSizeMethodOption.BySurfaces, Properties.Resources.MeshSizeMethod_BySurfaces)
                };
            return new ComboboxPropertyValue<object, string>(
                options.Find(x => x.Value is MeshSizeMethodOption option && option == meshSizeMethod),
                options
            );
        }
    }
}
