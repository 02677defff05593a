namespace Com.Evletro.Companion.Template
{
    /// <summary>
    /// Hooks an app gives the start: its own settings reset, controls and page overrides.
    /// </summary>
    public interface IEvletroBaseApplication
    {
        void ResetSettings();

        void SetCustomizedControls();

        void OverridePages();
    }
}
