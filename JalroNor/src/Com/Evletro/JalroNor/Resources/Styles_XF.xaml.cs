/*
 * Xamarin.Forms resource dictionary whose entries are declared in its XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Com.Evletro.JalroNor.Resources
{
	public partial class Styles_XF : Xamarin.Forms.ResourceDictionary
    {
        public Styles_XF()
        {
            // Loads the XAML-declared entries; without this the dictionary stays empty.
            InitializeComponent();
        }
    }
}
