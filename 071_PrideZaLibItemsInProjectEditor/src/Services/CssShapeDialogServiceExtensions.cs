/*
 * Wraps the shape dialog in a call that returns the chosen shape, keeping the dialog inputs of the
 * shape passed in. It returns null when the library cannot open the dialog or when no shape was
 * selected.
 */
using PrideZa.CssDialogService;
using PrideZa.CssShapes.Models;
using PrideZa.LibItemsInProjectEditor.Controls;
using PrideZa.LibItemsInProjectEditor.Models;

using System.Threading.Tasks;

namespace PrideZa.LibItemsInProjectEditor.Services
{
    public static class CssShapeDialogServiceExtensions
    {
        public static ShapeControlValue SelectShape(this ICssShapeDialogService service, CssDialogShapesLibrary library, ShapeControlValue shape)
        {
            // shape must be non-null here, because shape.Value is read when the dialog is shown.
            if (!library.CanOpenShapeDialog)
            {
                return null;
            }

            // result is read right after ShowShapeDialog returns, so it holds a value only if the
            // callback has already run by then.
            ShapeControlValue result = null;

            service.ShowShapeDialog(
                library,
                shape.Value,
                selectedValueRef =>
                {
                    if (selectedValueRef != null)
                    {
                        // Only Value is replaced; DialogInputs is carried over from the incoming
                        // shape.
                        result = new ShapeControlValue
                        {
                            DialogInputs = shape.DialogInputs,
                            Value = selectedValueRef
                        };
                    }

                    return Task.CompletedTask;
                });

            return result;
        }
    }
}
