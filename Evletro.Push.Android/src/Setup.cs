/*
 * Points the shared Factory at the Android implementation type when Run is called.
 */
namespace Com.Evletro.Push
{
    public static class Setup
    {
        public static void Run()
        {
            Factory.TemplateType = typeof(Droid.Factory);
        }
    }
}
