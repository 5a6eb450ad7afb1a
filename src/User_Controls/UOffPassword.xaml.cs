/*
 * Collects and confirms a new password before turning spellcheck off. Every change in either box
 * reruns ValidatePassword, which updates the tick and cross images and enables OK only when both
 * entries pass. OK then stores the disabled flag and the password hash in the registry and moves
 * the host to UDone.
 */
namespace SetSpellcheck.User_Controls {
    using Helpers;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Interaction logic for UOffPassword.xaml
    /// </summary>
    public partial class UOffPassword : UserControl {

        #region Fields

        private UserControl mContent;
        /// <summary>
        /// These track which image each box currently shows, so an image is reloaded only when its
        /// validity changes.
        /// </summary>
        private Boolean mP1Valid;
        private Boolean mP2Valid;
        #endregion

        #region Constructors
        public UOffPassword(UserControl content) {
            InitializeComponent();
            this.mContent = content;
            this.mP1Valid = this.mP2Valid = false;
        }
        #endregion

        #region Methods
        private void SetImage(string source, Image image, UriKind kind = UriKind.RelativeOrAbsolute) {
            Uri uri = new Uri(source, kind);
            image.Source = new BitmapImage(uri);
        }


        private void ValidatePassword() {
            // With gMinPassLength at 1, any non-empty first entry passes.
            if (p1Box.Password.Length >= Constants.gMinPassLength) {
                if (!mP1Valid) {
                    SetImage(Constants.gPackTick, p1Img, UriKind.RelativeOrAbsolute);
                    mP1Valid = true;
                }
            } else {
                if (mP1Valid) {
                    SetImage(Constants.gPackCross, p1Img, UriKind.RelativeOrAbsolute);
                    mP1Valid = false;
                }
            }
            // The confirmation passes only when it matches the first entry and the first entry
            // passes. For example, "ab" then "a" gives p1 a tick, p2 a cross and OK disabled;
            // typing "b" into the second box flips p2 to a tick and enables OK.
            if(p2Box.Password.Equals(p1Box.Password) && mP1Valid) {
                if (!mP2Valid) {
                    SetImage(Constants.gPackTick, p2Img, UriKind.RelativeOrAbsolute);
                    mP2Valid = true;
                }
            } else {
                if (mP2Valid) {
                    SetImage(Constants.gPackCross, p2Img, UriKind.RelativeOrAbsolute);
                    mP2Valid = false;
                }
            }
            this.okBtn.IsEnabled = this.mP1Valid && this.mP2Valid;
        }
        #endregion

        #region Event Handlers
        private void OKBtnClick(object sender, RoutedEventArgs e) {
            String hashed = CHash.SHA1Hash(this.p1Box.Password);
            // Set is called without createIfNull, so it relies on UMain's load having created the
            // key; neither result is checked before UDone is shown.
            CRegistry.Set(Constants.gRoot, Constants.gDisabledKey, "TRUE");
            CRegistry.Set(Constants.gRoot, Constants.gPassKey, hashed);
            this.mContent.Content = new UDone(this.mContent);
        }

        private void P1OnChange(object sender, RoutedEventArgs e) {
            ValidatePassword();
        }

        private void P2OnChange(object sender, RoutedEventArgs e) {
            ValidatePassword();
        }

        private void OnLoaded(object sender, RoutedEventArgs e) {
            this.p1Box.Focus();
        }
        #endregion
    }
}
