using System.Windows.Input;
using Xamarin.Forms;

namespace Com.Evletro.Common.Views
{
    /// <summary>
    /// A button that runs ClickCommand on a click. CanExecute is asked at click time, so a command
    /// that never raises CanExecuteChanged still works.
    /// </summary>
    public class EvletroButton : Button
    {
        public static readonly BindableProperty ClickCommandProperty =
            BindableProperty.Create(nameof(ClickCommand), typeof(ICommand), typeof(EvletroButton));

        public EvletroButton(string text)
        {
            Text = text;
            Clicked += (sender, e) =>
            {
                var command = ClickCommand;
                if (command != null && command.CanExecute(null))
                    command.Execute(null);
            };
        }

        public ICommand ClickCommand
        {
            get { return (ICommand)GetValue(ClickCommandProperty); }
            set { SetValue(ClickCommandProperty, value); }
        }
    }
}
