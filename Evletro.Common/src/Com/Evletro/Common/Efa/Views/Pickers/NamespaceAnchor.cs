// Stands in for the content of Com.Evletro.Common.Efa.Views.Pickers, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Common.Efa.Views.Pickers
{
    internal static class NamespaceAnchor
    {
    }
}
