/*
 * Main window whose title shows the current language code; BringToFront restores, shows and
 * activates it.
 */
using System.Windows;

namespace HanziFloat
{
    public partial class MainWindow : Window
    {
        public MainWindow()
        {
            InitializeComponent();
            // A null Current leaves empty parentheses in the title.
            Title = $"HanziFloat ({LanguagePack.Current?.Code})";
        }

        public void BringToFront()
        {
            if (WindowState == WindowState.Minimized)
                WindowState = WindowState.Normal;
            Show();
            Activate();
        }
    }
}
