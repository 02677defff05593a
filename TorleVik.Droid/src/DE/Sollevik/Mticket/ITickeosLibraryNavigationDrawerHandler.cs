using System;
using Java.Interop;

namespace DE.Sollevik.Mticket
{
    // Metadata.xml XPath interface reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryNavigationDrawerHandler']"
    [global::Android.Runtime.Register("de/sollevik/mticket/TickeosLibraryNavigationDrawerHandler", "", "DE.Sollevik.Mticket.ITickeosLibraryNavigationDrawerHandlerInvoker")]
    public partial interface ITickeosLibraryNavigationDrawerHandler : global::Android.Runtime.IJavaObject, IDisposable
    {

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryNavigationDrawerHandler']/method[@name='getActionBarDrawerToggle' and count(parameter)=2 and parameter[1][@type='android.app.Activity'] and parameter[2][@type='androidx.drawerlayout.widget.DrawerLayout']]"
        [global::Android.Runtime.Register("getActionBarDrawerToggle", "(Landroid/app/Activity;Landroidx/drawerlayout/widget/DrawerLayout;)Landroidx/appcompat/app/ActionBarDrawerToggle;", "GetGetActionBarDrawerToggle_Landroid_app_Activity_Landroidx_drawerlayout_widget_DrawerLayout_Handler:DE.Sollevik.Mticket.ITickeosLibraryNavigationDrawerHandlerInvoker, TorleVik.Droid")]
        global::AndroidX.AppCompat.App.ActionBarDrawerToggle GetActionBarDrawerToggle(global::Android.App.Activity p0, global::AndroidX.DrawerLayout.Widget.DrawerLayout p1);

        // Metadata.xml XPath method reference: path="/api/package[@name='de.sollevik.mticket']/interface[@name='TickeosLibraryNavigationDrawerHandler']/method[@name='getNavigationDrawerLayout' and count(parameter)=3 and parameter[1][@type='android.content.Context'] and parameter[2][@type='android.view.ViewGroup'] and parameter[3][@type='androidx.drawerlayout.widget.DrawerLayout']]"
        [global::Android.Runtime.Register("getNavigationDrawerLayout", "(Landroid/content/Context;Landroid/view/ViewGroup;Landroidx/drawerlayout/widget/DrawerLayout;)Landroid/view/View;", "GetGetNavigationDrawerLayout_Landroid_content_Context_Landroid_view_ViewGroup_Landroidx_drawerlayout_widget_DrawerLayout_Handler:DE.Sollevik.Mticket.ITickeosLibraryNavigationDrawerHandlerInvoker, TorleVik.Droid")]
        global::Android.Views.View GetNavigationDrawerLayout(global::Android.Content.Context p0, global::Android.Views.ViewGroup p1, global::AndroidX.DrawerLayout.Widget.DrawerLayout p2);
    }
}
