using Xamarin.Forms;

namespace Com.Evletro.Common.Views.Effects
{
    /// <summary>
    /// Routes to the platform effect that shows the picker's actual value; a platform without it
    /// leaves the picker as it is.
    /// </summary>
    public class DatePickerActualEffect : RoutingEffect
    {
        public DatePickerActualEffect() : base("Evletro.DatePickerActualEffect")
        {
        }
    }
}
