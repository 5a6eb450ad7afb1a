/*
 * Asks for the stored password before turning spellcheck back on. OK is enabled only while the box
 * is non-empty. Clicking it compares hashes, then either clears the disabled flag and moves to
 * UDone, or warns and stays on this screen.
 */
namespace SetSpellcheck.User_Controls {
    using Microsoft.Win32;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Helpers;

    /// <summary>
    /// Interaction logic for UOnPassword.xaml
    /// </summary>
    public partial class UOnPassword : UserControl {

        #region Fields

        private UserControl mContent;
        #endregion

        #region Constructors
        public UOnPassword(UserControl content) {
            InitializeComponent();
            this.mContent = content;
            this.pBox.Focus();
        }
        #endregion

        #region Methods
        private void ValidatePassword() {
            // Get returns an empty string when nothing is stored, and a SHA1Hash result is never
            // empty, so in that case no input matches.
            String pass = CRegistry.Get(Constants.gRoot, Constants.gPassKey);
            String inputPass = CHash.SHA1Hash(this.pBox.Password);

            // Both sides go through the same SHA1Hash, so equal passwords give equal strings.
            if (inputPass.Equals(pass)) {
                CRegistry.Set(Constants.gRoot, Constants.gDisabledKey, "FALSE");
                this.mContent.Content = new UDone(this.mContent);
            } else {
                MessageBox.Show("Incorrect password", "Invalid", MessageBoxButton.OK, MessageBoxImage.Warning);
            }
        }
        #endregion

        #region Event Handlers
        private void POnChange(object sender, RoutedEventArgs e) {
            this.okBtn.IsEnabled = this.pBox.Password != String.Empty;
        }

        private void OKBtnClick(object sender, RoutedEventArgs e) {
            ValidatePassword();
        }

        private void OnLoaded(object sender, RoutedEventArgs e) {
            this.pBox.Focus();
        }
        #endregion
    }
}
