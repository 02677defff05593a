// Stands in for the content of Com.Evletro.Companion.Service, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Companion.Service
{
    internal static class NamespaceAnchor
    {
    }
}
