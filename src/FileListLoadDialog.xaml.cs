/*
 * Shows file names in a list box and lets the user pick one. After a successful confirm, the
 * caller reads the chosen name from selectfilename. The two-argument constructor fills the list,
 * while the parameterless one leaves it empty. Escape closes the dialog without a selection.
 */
using Button = System.Windows.Controls.Button;
using MessageBox = System.Windows.MessageBox;

namespace RalriTix
{
    /// <summary>
    /// File List Load Dialog
    /// </summary>
    public partial class FileListLoadDialog
    {

        public string selectfilename { get; private set; }

        public FileListLoadDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Press the Esc key.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_KeyDown(object sender,System.Windows.Input.KeyEventArgs e)
        {
            if (e.Key == System.Windows.Input.Key.Left ||
                e.Key == System.Windows.Input.Key.Space )
            { 

            }
            else
            {
                // Enter is handled but does nothing, so it does not confirm the selection.
                if (e.Key == System.Windows.Input.Key.Enter)
                {

                }
                else
                {
                    if (e.Key == System.Windows.Input.Key.Escape)
                    {
                        Close();
                    }
                }
            }
        }
        public FileListLoadDialog(int filecount, string[] filename)
        {
            InitializeComponent();

            // The loop is bounded by filecount rather than filename.Length. A larger count throws
            // IndexOutOfRangeException, and a smaller count lists only the first entries.
            for (int n = 0; n < filecount; n++)
            {
                myFileListBox.Items.Add( filename[n] );
            }
        }

        /// <summary>
        /// Press Confirm button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FileConfirmButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {

            // With nothing selected, the click does nothing and the dialog stays open.
            if(myFileListBox.SelectedItem != null)
            {
                // The item's text is returned, which is the string that was added to the list.
                selectfilename = myFileListBox.SelectedItem.ToString();
                DialogResult = true;
            }
        }
    }
}
