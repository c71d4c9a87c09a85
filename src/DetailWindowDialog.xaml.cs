/*
 * Builds a grid with one row per day, from a given date up to the same day-of-month in a later
 * month, and spreads three passed totals evenly across those days. The constructor works out the
 * day count, builds the rows and hands them to DisplayGrid, which loads them into the bound
 * collection; Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;

namespace RalriTix
{
    /// <summary>
    /// DetailWindowDialog.xaml에 대한 상호 작용 논리
    /// </summary>
    public partial class DetailWindowDialog : Window
    {
        public ObservableCollection<fFiancialProperties> dfiancialDataSrc = new ObservableCollection<fFiancialProperties>();

        public DetailWindowDialog(
            string ____rate,
            string ____date,
            string ____remainpay,

            string ____ratsum,
            string ____paysum,
            string ____originalsum
            )
        {
            InitializeComponent();

            string tdate = ____date;
            tdate = tdate.Replace("-", "");
            // Dashes are removed so input like 2024-01-15 parses, and a fixed time is appended;
            // anything that is not eight digits after removal makes ParseExact throw.
            DateTime baseDate = DateTime.ParseExact(tdate + "121212", "yyyyMMddHHmmss", System.Globalization.CultureInfo.InvariantCulture);

            DateTime edate;
            int i = 0;
            // Counts days until the month differs and the day-of-month matches: 2024-01-15 stops
            // at 2024-02-15 with i = 31, while 2024-01-31 skips February and stops at 2024-03-31
            // with i = 60.
            for (; ; )
            {
                edate = baseDate.AddDays(i);
                if (tdate.Substring(4, 2) != edate.ToString("yyyyMMdd").Substring(4, 2) &&
                    tdate.Substring(6, 2) == edate.ToString("yyyyMMdd").Substring(6, 2))
                {
                    break;
                }
                i++;
            }

            // i is at least 1 here because day 0 is still in the base month, so each total is
            // split evenly per day.
            double ratsum_each_day = Convert.ToDouble(____ratsum) / i;
            double paysum_each_day = Convert.ToDouble(____paysum) / i;
            double originalsum_each_day = Convert.ToDouble(____originalsum) / i;

            List<fFiancialProperties> rowList = new List<fFiancialProperties>();

            for (int j = 0; j < i; j++)
            {
                fFiancialProperties ffp = new fFiancialProperties();
                edate = baseDate.AddDays(j);
                ffp.d_index = (j + 1).ToString("0000");
                ffp.d_date = edate.ToString("yyyy-MM-dd");
                ffp.d_originpay = ____remainpay;
                ffp.d_contractrate = ____rate;

                // The #,### format adds thousands separators, drops the fraction by rounding and
                // renders zero as an empty string.
                ffp.d_rate_real_to_bank = string.Format("{0:#,###}", ratsum_each_day);
                ffp.d_reapy_real_to_bank = string.Format("{0:#,###}", paysum_each_day);
                ffp.d_original_rent_pay = string.Format("{0:#,###}", originalsum_each_day);

                rowList.Add(ffp);
            }


            DisplayGrid(rowList);

        }
        public void DisplayGrid(List<fFiancialProperties> rowList)
        {
            dfiancialDataSrc.Clear();

            for (int j = 0; j < rowList.Count; j++)
            {
                fFiancialProperties dfiancial = rowList[j];
                dfiancialDataSrc.Add(dfiancial);
            }

            dataGrid.ItemsSource = dfiancialDataSrc;
        }

        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            // Only Escape has an effect; the other listed keys fall into an empty branch.
            if (e.Key == Key.Left || e.Key == Key.Space || e.Key == Key.Enter)
            {
            }
            else if (e.Key == Key.Escape)
            {
                this.Close();
            }
        }
    }
}
