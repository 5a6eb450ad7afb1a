/*
 * Shows whether spellcheck is enabled, as read from the registry under Constants.gRoot, and routes
 * to the password screens. Loading sets the buttons and label. Each button replaces the host's
 * content with UOnPassword or UOffPassword and passes the same host along, so later screens can
 * swap it again.
 */
namespace SetSpellcheck.User_Controls {
    using Microsoft.Win32;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using Helpers;

    /// <summary>
    /// Interaction logic for UMain.xaml
    /// </summary>
    public partial class UMain : UserControl {

        #region Fields

        private UserControl mContent;
        #endregion

        #region Constructors
        public UMain(UserControl content) {
            InitializeComponent();
            this.mContent = content;
        }
        #endregion

        #region Methods
        /// <summary>
        /// Only the button for the opposite state stays enabled, so turning on is offered only
        /// while disabled, and turning off only while enabled.
        /// </summary>
        private void SetSpellcheck(bool enabled) {
            if (enabled) {
                this.turnOnBtn.IsEnabled = false;
                this.turnOffBtn.IsEnabled = true;
                this.enabledLbl.Foreground = System.Windows.Media.Brushes.Green;
                this.enabledLbl.Content = "Enabled";
            }
            else {
                this.turnOnBtn.IsEnabled = true;
                this.turnOffBtn.IsEnabled = false;
                this.enabledLbl.Foreground = System.Windows.Media.Brushes.Red;
                this.enabledLbl.Content = "Disabled";
            } 
        }
        #endregion

        #region Event Handlers
        private void OnLoaded(object sender, RoutedEventArgs e) {
            String val = "FALSE";

            try {
                // Creates the key if it is absent, so GetValue below returns the "FALSE" default
                // instead of null when nothing has been stored yet.
                Registry.CurrentUser.CreateSubKey(Constants.gRoot)?.Dispose();
                Object valObj = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Talsatec Software", Constants.gDisabledKey, "FALSE");
                if (valObj != null)
                    val = valObj.ToString();
            } catch {

            }
            // Only the exact string "FALSE" shows as enabled, so a stored "TRUE" shows as
            // disabled; a registry error leaves the initial "FALSE", which shows as enabled.
            SetSpellcheck(val == "FALSE");
        }

        private void TurnOnBtnClick(object sender, RoutedEventArgs e) {
            mContent.Content = new UOnPassword(mContent);
        }

        private void TurnOffBtnClick(object sender, RoutedEventArgs e) {
            mContent.Content = new UOffPassword(mContent);
        }
        #endregion

    }
}
