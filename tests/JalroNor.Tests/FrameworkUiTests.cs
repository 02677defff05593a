/*
 * Exercises two reusable views directly: WrapLayout's line breaking, and a SettingsSwitch that
 * writes its value to the profile and reports when it has changed.
 */
using Com.Evletro.Common.Efa.Views.Settings;
using Com.Evletro.Common.Profile;
using Com.Evletro.Common.Util;
using Com.Evletro.Common.Views;
using Xamarin.Forms;
using Xunit;

namespace JalroNor.Tests
{
    [Collection("ProfileManager")]
    public class FrameworkUiTests
    {
        [Fact]
        public void WrapLayoutStartsANewLineWhenTheNextChildDoesNotFit()
        {
            // IsPlatformEnabled lets Xamarin.Forms measure and lay out the views without a
            // platform renderer.
            var layout = new WrapLayout { IsPlatformEnabled = true };
            for (int i = 0; i < 3; i++)
                layout.Children.Add(new BoxView { WidthRequest = 40, HeightRequest = 20, IsPlatformEnabled = true });

            // In 100 units of width, two 40-wide boxes fit side by side up to 80. The third would
            // end at 120, so it starts a new line at x 0, y 20, the height of the first row.
            layout.Layout(new Rectangle(0, 0, 100, 100));

            Assert.Equal(new Rectangle(40, 0, 40, 20), layout.Children[1].Bounds);
            Assert.Equal(new Rectangle(0, 20, 40, 20), layout.Children[2].Bounds);
        }

        [Fact]
        public void SettingsSwitchStoresItsValueAndReportsTheChange()
        {
            // A fresh ProfileManager keeps values stored by other tests from deciding the switch's
            // starting state.
            ProfileManager.Init(new ProfileManager());
            var setting = new SettingsSwitch("realDesc", Keys.Efa, true, "2", "0");
            Assert.True(setting.IsOn);
            Assert.Null(setting.GetChangedSettingAsString(false, null));

            setting.Open();

            Assert.Equal("0", ProfileManager.Instance.GetEfaSetting("realDesc"));
            Assert.False(setting.IsOn);
            Assert.NotNull(setting.GetChangedSettingAsString(false, null));
            Assert.Null(setting.GetChangedSettingAsString(true, null));
        }
    }
}
