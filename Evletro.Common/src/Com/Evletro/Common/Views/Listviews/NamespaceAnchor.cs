// Stands in for the content of Com.Evletro.Common.Views.Listviews, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Common.Views.Listviews
{
    internal static class NamespaceAnchor
    {
    }
}
