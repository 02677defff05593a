// Stands in for the content of Com.Evletro.Common.Views.Listviews.Cells, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Common.Views.Listviews.Cells
{
    internal static class NamespaceAnchor
    {
    }
}
