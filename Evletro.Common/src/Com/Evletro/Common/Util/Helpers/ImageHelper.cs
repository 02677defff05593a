using Com.Evletro.Common.Efa.Basic;
using Xamarin.Forms;

namespace Com.Evletro.Common.Util.Helpers
{
    /// <summary>
    /// Image sources of the app's drawables, by name.
    /// </summary>
    public static class ImageHelper
    {
        /// <summary>
        /// tinted: the icon is drawn in the theme colour (the file of the name is the same).
        /// </summary>
        public static ImageSource GetImageSource(string name, bool tinted = false) => ImageSource.FromFile(GetIconPath(name));

        public static string GetIconPath(string name) => name + ".png";

        public static ImageSource GetLineImageSource(Line line) => GetLineImageSource(line.Name, line.Net, line.MotTypeOrCode, line.Number);

        public static ImageSource GetLineImageSource(string name, string net, int mot, string number) => GetImageSource("mot_" + mot);

        public static ImageSource GetStopImageSource() => GetImageSource("odv_stop");

        public static ImageSource GetOdvIconSource(Odv odv)
        {
            string type = odv.Type ?? "stop";
            return GetImageSource(type.Contains("stop") ? "odv_stop" : type.StartsWith("poi") ? "odv_poi" : "odv_address");
        }
    }
}
