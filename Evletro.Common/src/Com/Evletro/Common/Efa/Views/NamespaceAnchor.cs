// Stands in for the content of Com.Evletro.Common.Efa.Views, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Common.Efa.Views
{
    internal static class NamespaceAnchor
    {
    }
}
