/*
 * Edits a list of extra repayments held as "yyyyMMdd/amount" text items, starting from four preset
 * entries. Adding validates the text and rejects exact duplicates, and removing drops the selected
 * item. Confirming, by button or Enter, splits every item into SpecificDate and SpecificPay, sets
 * SpecificIndex to the item count and sets DialogResult to true. The arrays are filled only on
 * confirm, so they stay null if the dialog is closed any other way.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace RalriTix
{
    /// <summary>
    /// specificdialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class SpecificDialog : Window
    {
        public int SpecificIndex { get; private set; }
        public double[] SpecificPay { get; private set; }

        public string[] SpecificDate { get; private set; }

        private string[] registerDate = { "20241221", "20251221", "20261221", "20271221" };
        private string[] registerPay = { "50000000", "40000000", "30000000", "30000000" };

        public SpecificDialog()
        {
            InitializeComponent();
            for (int i = 0; i < registerDate.Length; i++)
            {
                myListBox.Items.Add(registerDate[i] + "/" + registerPay[i]);
            }
        }

        /// <summary>
        /// Enter confirms and Escape closes; Left, Space and every other key do nothing.
        /// </summary>
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            Key key = e.Key;
            if (key != Key.Left && key != Key.Space)
            {
                if (key == Key.Return)
                {
                    ConfirmButton_Click();
                    return;
                }
                if (key != Key.Escape)
                {
                    return;
                }
                Close();
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            string str = "";
            str = SpecificDateTextBox.Text + "/" + SpecificPayTextBox.Text;
            // Only a yyyyMMdd date and a number are listed, so ConfirmButton_Click can split and
            // convert every item.
            if (!DateTime.TryParseExact(SpecificDateTextBox.Text, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out _) ||
                !double.TryParse(SpecificPayTextBox.Text, out _))
            {
                MessageBox.Show("[" + str + "] is not date/amount!!");
                return;
            }
            if (myListBox.Items.Count == 0)
            {
                myListBox.Items.Add(str);
            } else
            {
                // The duplicate check compares the whole text, so the same date with a different
                // amount, or the same amount written another way, is accepted.
                int dup = 0;
                for (int i = 0; i < myListBox.Items.Count; i++)
                {
                    if (myListBox.Items[i].ToString() == str)
                    {
                        dup = 100;
                        break;
                    }
                }
                if (dup == 100)
                {
                    MessageBox.Show("[" + str + "] is alreay listed!!");
                    return;
                }
                myListBox.Items.Add(str);
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            if (myListBox.SelectedItem != null)
            {
                myListBox.Items.Remove(myListBox.SelectedItem);
            }
        }

        private void ConfirmButton_Click(object sender, RoutedEventArgs e)
        {
            ConfirmButton_Click();
        }

        private void ConfirmButton_Click()
        {            
            SpecificIndex = 0;
            SpecificPay = new double[myListBox.Items.Count];
            SpecificDate = new string[myListBox.Items.Count];

            for (int i = 0;i < myListBox.Items.Count;i++)
            {
                string[] rt = myListBox.Items[i].ToString().Split('/');
                SpecificDate[i] = rt[0];
                SpecificPay[i] = Convert.ToDouble(rt[1]);
                SpecificIndex++;
            }
            DialogResult = true;
        }
    }
}
