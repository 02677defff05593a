// Stands in for the content of Com.Evletro.Common.Page.Svc, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Common.Page.Svc
{
    internal static class NamespaceAnchor
    {
    }
}
