/*
 * Tells navigation hooks whether a page was opened new or reached by going back.
 */
namespace Com.Evletro.Common.Page
{
    public enum NavigationMode
    {
        New,
        Back
    }
}
