/*
 * Records a Navigation user event, keep_seats_reserved_checkbox_clicked, whose action text is the
 * checkbox state, "True" or "False".
 */
namespace PrideZa.Diagnostics.UserEvents
{
    public class KeepSeatsReservedCheckboxClicked : IdeaUserEventImplementation
    {
        public KeepSeatsReservedCheckboxClicked(bool keepSeatsResevedIsChecked):
            base(EventCategories.Navigation,
                "keep_seats_reserved_checkbox_clicked",
                $"{keepSeatsResevedIsChecked}")
        {
        }
    }
}
