// Stands in for the content of Com.Evletro.Common.Views.Settings, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Common.Views.Settings
{
    internal static class NamespaceAnchor
    {
    }
}
