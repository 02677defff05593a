using System;
using Xamarin.Essentials;

namespace Com.Evletro.Companion.Util
{
    /// <summary>
    /// Opens a link the app received or a page handed on.
    /// </summary>
    public class OpenUriHelper
    {
        public virtual void OpenUri(Uri uri, Xamarin.Forms.Page sourcePage)
        {
            Launcher.OpenAsync(uri);
        }
    }
}
