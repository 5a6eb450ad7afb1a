/*
 * Hosts the app's screens: the window starts on UMain, and each screen swaps ContentHolder's
 * content.
 */
namespace SetSpellcheck {
    using SetSpellcheck.User_Controls;
    using System.Windows;

    public partial class MainWindow : Window {

        #region Constructors
        public MainWindow() {
            InitializeComponent();
            this.ContentHolder.Content = new UMain(ContentHolder);
        }
        #endregion
    }
}
