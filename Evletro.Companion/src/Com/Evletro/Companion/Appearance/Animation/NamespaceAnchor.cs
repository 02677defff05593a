// Stands in for the content of Com.Evletro.Companion.Appearance.Animation, which callers import but take nothing from; the type only
// makes the namespace exist.
namespace Com.Evletro.Companion.Appearance.Animation
{
    internal static class NamespaceAnchor
    {
    }
}
