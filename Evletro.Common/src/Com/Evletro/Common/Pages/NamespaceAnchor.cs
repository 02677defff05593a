// Stands in for the content of Com.Evletro.Common.Pages, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Common.Pages
{
    internal static class NamespaceAnchor
    {
    }
}
