// Stands in for the content of Com.Evletro.Companion.Efa.Views.ActionSheetEntries, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Companion.Efa.Views.ActionSheetEntries
{
    internal static class NamespaceAnchor
    {
    }
}
