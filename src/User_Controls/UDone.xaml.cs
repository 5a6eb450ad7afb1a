/*
 * Final screen after spellcheck is turned on or off; its OK button ends the whole application
 * rather than returning to the main screen.
 */
namespace SetSpellcheck.User_Controls {
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for UDone.xaml
    /// </summary>
    public partial class UDone : UserControl {

        #region Fields

        private UserControl mContent;
        #endregion

        #region Constructors
        public UDone(UserControl content) {
            InitializeComponent();
            this.mContent = content;
        }
        #endregion

        #region Event Handlers
        private void OKBtnClick(object sender, RoutedEventArgs e) {
            Application.Current.Shutdown();
        }

        private void OnLoaded(object sender, RoutedEventArgs e) {
            // Puts keyboard focus on OK once the control has loaded.
            this.okBtn.Focus();
        }
        #endregion
    }
}
