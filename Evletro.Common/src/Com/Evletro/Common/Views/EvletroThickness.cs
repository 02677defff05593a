/*
 * Builds Xamarin.Forms Thickness values either from named sides or from horizontal and vertical
 * amounts.
 */
namespace Com.Evletro.Common.Views
{
    public static class EvletroThickness
    {
        public static Xamarin.Forms.Thickness Thickness(double left = 0, double top = 0, double right = 0, double bottom = 0)
        {
            return new Xamarin.Forms.Thickness(left, top, right, bottom);
        }

        /// <summary>
        /// A call with exactly two arguments picks this overload over the four-side one, so
        /// Thickness(8, 4) gives 8 left and right and 4 top and bottom.
        /// </summary>
        public static Xamarin.Forms.Thickness Thickness(double horizontal, double vertical)
        {
            return new Xamarin.Forms.Thickness(horizontal, vertical);
        }
    }
}
