namespace Com.Evletro.Companion.Resources
{
    /// <summary>
    /// The companion's default resources; App adds those an app's own dictionary lacks.
    /// </summary>
    public partial class Styles_XF : Xamarin.Forms.ResourceDictionary
    {
        public Styles_XF()
        {
            InitializeComponent();
        }
    }
}
