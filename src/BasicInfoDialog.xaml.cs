/*
 * Collects basic contract inputs (a pay amount, two rates, a whole-number period and a yyyyMMdd
 * contract date) and exposes them as read-only properties for the caller. The OK button and the
 * Enter key run the same validation. Escape closes the dialog and Cancel sets the result to false.
 * The values are meant to be read only after the dialog result is true. If one field fails to
 * parse, the fields parsed before it already hold their new values, while the later fields keep
 * their old ones.
 */
using Application = System.Windows.Application;
using Button = System.Windows.Controls.Button;
using MessageBox = System.Windows.MessageBox;
using TextBox = System.Windows.Controls.TextBox;


namespace RalriTix
{
    public partial class BasicInfoDialog
    {

        public double PayBasic { get; private set; }
        public double RateBasic { get; private set; }
        public double RateAnotherBasic { get; private set; }
        public int PeriodBasic { get; private set; }

        /// <summary>
        /// Kept as the raw text typed by the user, once it reads as a yyyyMMdd date.
        /// </summary>
        public string ContractDateBasic { get; private set; }

        public BasicInfoDialog()
        {
            InitializeComponent();
        }

        private void Window_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Left and Space are matched explicitly but do nothing. The same is true of every key
            // other than Enter and Escape.
            if(e.Key == System.Windows.Input.Key.Left || 
                e.Key == System.Windows.Input.Key.Space )
            { 
            }
            else
            {
                if(e.Key == System.Windows.Input.Key.Enter)
                {
                    // Enter submits from any focused control, through the same path as the OK
                    // button.
                    OkButton_Click();
                }
                else
                {
                    if( e.Key == System.Windows.Input.Key.Escape)
                    { 
                        // Closing here leaves DialogResult unset, so no values are confirmed.
                        Close();
                    }
                }
            }
        }

        private void OkButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            OkButton_Click();
        }
        private void OkButton_Click()
        {
            // Parsing uses the current culture. Text that is not a number, including empty text,
            // or a contract date not in yyyyMMdd form shows a message and leaves the dialog open.
            try
            {
                PayBasic = System.Convert.ToDouble(PayTextBox.Text);
                RateBasic =  System.Convert.ToDouble(RateTextBox.Text );
                RateAnotherBasic = System.Convert.ToDouble(RateAnotherTextBox.Text);
                PeriodBasic = System.Convert.ToInt32(PeriodTextBox.Text);   
                // The parsed value is discarded. The call only checks that the text is an exact
                // yyyyMMdd date that exists, so an impossible day of the month also throws
                // FormatException.
                System.DateTime.ParseExact(ContractTextBox.Text, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            }
            catch (System.Exception ex) when (ex is System.FormatException || ex is System.OverflowException)
            {
                MessageBox.Show(ex.Message);
                return;
            }
            // This is reached only after every field has parsed.
            ContractDateBasic = ContractTextBox.Text;
            // Setting DialogResult on a dialog shown with ShowDialog also closes it.
            DialogResult = true; 
        }

        private void CancelButton_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = false; 
        }
    }
}
