// Stands in for the content of Com.Evletro.Resources, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Resources
{
    internal static class NamespaceAnchor
    {
    }
}
