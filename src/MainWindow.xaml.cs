/*
 * Builds loan repayment schedules and shows them as numbered, colour-coded rows in a WPF data
 * grid. The SpecificDate and SpecificPay arrays, counted by SpecificIndex, hold the boundaries of
 * the schedule. Entry 0 is the contract date and the last entry is an empty-date sentinel. Each
 * adjacent pair of boundaries becomes one segment, built by PrincipalNM with the principal and
 * months still remaining. Manual repayment builds each segment at two rates and merges them row by
 * row. Basic loan info must be accepted before manual repayments run, and OpenFileNM reloads saved
 * terms and boundaries from a text file.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;

namespace RalriTix
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    /// 
    public partial class MainWindow : Window
    {
        public int CalcIndex = 0;
        /// <summary>
        /// Counts the used entries of SpecificDate and SpecificPay, including the contract date and
        /// the trailing empty sentinel, so it is 2 after basic info alone.
        /// </summary>
        public int SpecificIndex = 0;
        /// <summary>
        /// Both rates are monthly fractions, not annual percents; rate_another_bank is the second
        /// rate used for the side-by-side schedule.
        /// </summary>
        public double rate = 0, rate_another_bank = 0;
        /// <summary>
        /// Total term in months, set as 12 times the entered years.
        /// </summary>
        public int nper = 0;
        public double real_const_pv = 0;
        public int reaymonthday = 0;
        public double reaymonthpay = 0;
        public string[,] CalcStrValue = new string[3, 9999];
        public double[,] CalcDoubleValue = new double[11, 9999];
        /// <summary>
        /// SpecificPay[i] is the lump sum paid at SpecificDate[i]; the contract-date entry and the
        /// sentinel hold 0, and the fixed size of 99 bounds how many boundaries fit.
        /// </summary>
        public double[] SpecificPay = new double[99];
        public string[] SpecificDate = new string[99];

        /// <summary>
        /// basictoggle turns nonzero once basic info is accepted and gates manual repayment;
        /// debugtoggle counts Enter presses in Window_KeyDown.
        /// </summary>
        private int basictoggle = 0, debugtoggle = 0;
        public string contractdate="", repaydate="";
        public MainWindow()
        {
            InitializeComponent();
            this.Left = 50;
            this.Top = 50;
            // The field initializer runs before this body, so the collection already exists here,
            // and binding it lets later Add and Clear calls show in the grid.
            dataGrid.ItemsSource = this.fiancialDataSrc;

            // These column indexes need the grid to define at least 15 columns, or building the
            // window throws; they form three shaded groups, 6 to 9, 10 to 13 and 14.
            DataGridColumn col0 = dataGrid.Columns[6];
            DataGridColumn col1 = dataGrid.Columns[7];
            DataGridColumn col2 = dataGrid.Columns[8];
            DataGridColumn col3 = dataGrid.Columns[9];

            Style dataGridCellStyle = new Style(typeof(DataGridCell));
            dataGridCellStyle.Setters.Add(new Setter(BackgroundProperty, Brushes.LightBlue));

            col0.CellStyle = dataGridCellStyle;
            col1.CellStyle = dataGridCellStyle;
            col2.CellStyle = dataGridCellStyle;
            col3.CellStyle = dataGridCellStyle;

            DataGridColumn col4 = dataGrid.Columns[10];
            DataGridColumn col5 = dataGrid.Columns[11];
            DataGridColumn col6 = dataGrid.Columns[12];
            DataGridColumn col7 = dataGrid.Columns[13];

            Style dataGridCellStyle2 = new Style(typeof(DataGridCell));
            dataGridCellStyle2.Setters.Add(new Setter(BackgroundProperty, Brushes.LightGray));

            col4.CellStyle = dataGridCellStyle2;
            col5.CellStyle = dataGridCellStyle2;
            col6.CellStyle = dataGridCellStyle2;
            col7.CellStyle = dataGridCellStyle2;

            DataGridColumn col8 = dataGrid.Columns[14];

            Style dataGridCellStyle3 = new Style(typeof(DataGridCell));
            dataGridCellStyle3.Setters.Add(new Setter(BackgroundProperty, Brushes.LightGreen));

            col8.CellStyle = dataGridCellStyle3;


        }

        public ObservableCollection<FiancialProperties> fiancialDataSrc = new ObservableCollection<FiancialProperties>();
        private void DataGrid_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            DataGrid? dataGrid = sender as DataGrid;
            if (dataGrid != null)
            {
                var selectedItem = dataGrid.SelectedItem as FiancialProperties;
                if (selectedItem != null)
                {
                    // Only the first-rate values of the double-clicked row are passed, and nothing
                    // is done with the dialog result.
                    var detailWindow = new DetailWindowDialog(selectedItem.contractrate, selectedItem.date, selectedItem.originpay,
                        selectedItem.rate_real_to_bank, selectedItem.reapy_real_to_bank, selectedItem.original_rent_pay)
                    {
                        Owner = this, // 자식 창의 부모를 현재 창으로 설정
                        WindowStartupLocation = WindowStartupLocation.CenterOwner // 창이 부모 창의 중앙에 나타나도록 설정
                    };
                    if (detailWindow.ShowDialog() == true)
                    {

                    }
                }
            }
        }
        private void SaveFileMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // 파일 저장 로직
            SaveFileNM sfm = new SaveFileNM();
            // Must equal the version string that OpenFileNM.RUN compares with a file's first line,
            // or reopening that file loads none of its values.
            string version = "2024.06.09.01";

            APMMemory.GetInstance.BankRateContractDate = this.contractdate;
            APMMemory.GetInstance.RentMoney = this.real_const_pv;
            APMMemory.GetInstance.RentRate = this.rate;
            APMMemory.GetInstance.RentPeriod = this.nper;

            // rate is saved as the monthly fraction, and OpenFileNM.RUN reads it back without
            // converting it again.
            sfm.RUN(version, this.rate, this.nper, this.real_const_pv, contractdate, SpecificIndex, SpecificDate, SpecificPay);
        }
        private void OpenFileMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // 파일 열기 로직
            OpenFileNM ofm = new OpenFileNM();
            string version = "";

            // RUN writes straight into these fields through ref; when it returns false because no
            // file was chosen, the grid is left as it was.
            if (!ofm.RUN(this, ref version, ref this.rate, ref this.nper, ref this.real_const_pv, ref this.SpecificIndex,
                ref this.SpecificDate, ref this.SpecificPay))
                return;
            // The first boundary is the contract date, so a later 저장 keeps it.
            this.contractdate = this.SpecificDate[0];

            // Working copies let each segment use up months and principal while the stored loan
            // terms keep their starting values.
            int _nper = 0;
            double _real_const_pv = 0;

            _nper = this.nper;
            _real_const_pv = this.real_const_pv;
            List<List<FiancialProperties>> segmentList = new List<List<FiancialProperties>>();
            // SpecificIndex boundaries give SpecificIndex - 1 segments; for example 4 boundaries
            // give 3 segments.
            for (int i = 0; i < SpecificIndex - 1; i++)
            {
                PrincipalNM principal = new PrincipalNM();
                List<FiancialProperties> prowList = principal.RUN(rate, _nper, _real_const_pv, SpecificDate[i], SpecificDate[i + 1]);
                segmentList.Add(prowList);
                // The lump sum paid at the segment's end boundary lowers the principal of the next
                // segment: 100,000,000 less a 10,000,000 payment starts the next segment at
                // 90,000,000.
                _real_const_pv -= SpecificPay[i+1];
                // Months spent in this segment come off the remaining term, so 240 less 4 leaves
                // 236 for the next one.
                _nper -= this.CalcBetweenMonth(this.SpecificDate[i], this.SpecificDate[i + 1]);
            }
            // Only the first-rate schedule is rebuilt here, through the single-list DisplayGrid,
            // so the second-rate and difference fields stay empty.
            this.DisplayGrid(segmentList);

        }
        private void InitializeDataGrid()
        {
            // A null collection is recreated; otherwise it is cleared in place so the existing
            // binding keeps working.
            if (fiancialDataSrc == null)
            {
                fiancialDataSrc = new ObservableCollection<FiancialProperties>();
                this.dataGrid.ItemsSource = this.fiancialDataSrc;
            }
            else
            {
                fiancialDataSrc.Clear();
                this.dataGrid.ItemsSource = this.fiancialDataSrc;
            }
        }
        private void AboutMenuItem_Click(object sender, RoutedEventArgs e)
        {
            // 버전보기 로직


            string version = "2024.05.24.01";
            MessageBox.Show("vserion info:" + version);
        }
        //----------------------------
        // Prototype
        //----------------------------
        private int totalIndex = 0;
        /// <summary>
        /// Appends rows in white and continues numbering from totalIndex without resetting it, so a
        /// fresh display must clear the rows and zero the counter first.
        /// </summary>
        public void DisplayContiuneGrid(List<FiancialProperties> rowList)
        {
            for (int iii = 0; iii < rowList.Count; iii++)
            {
                FiancialProperties trow = rowList[iii];
                // Five-digit running number across all segments, so the seventh row shown gets
                // "00007", while each row keeps its own eachindex.
                trow.totindex = (totalIndex + 1).ToString("00000");
                totalIndex = totalIndex + 1;
                trow.RowBackground = Brushes.White;
                fiancialDataSrc.Add(trow);
            }
        }
        public void DisplayContiuneGrid(int segmentIndex, List<FiancialProperties> rowList)
        {
            for (int iii = 0; iii < rowList.Count; iii++)
            {

                FiancialProperties trow = rowList[iii];

                trow.totindex = (totalIndex + 1).ToString("00000");
                totalIndex = totalIndex + 1;

                // Colour follows the segment's position: 0 white, 1 light green, 2 light gray, 3
                // light coral, 4 light blue; segment 5 and later keep whatever RowBackground the
                // row already had.
                if (segmentIndex == 0)
                {
                    trow.RowBackground = Brushes.White;
                }
                else if (segmentIndex == 3)
                {
                    trow.RowBackground = Brushes.LightCoral;
                }
                else if (segmentIndex == 1)
                {
                    trow.RowBackground = Brushes.LightGreen;
                }
                else if (segmentIndex == 4)
                {
                    trow.RowBackground = Brushes.LightBlue;
                }
                else if (segmentIndex == 2)
                {
                    trow.RowBackground = Brushes.LightGray;
                }
                fiancialDataSrc.Add(trow);
            }
        }

        /// <summary>
        /// Merges two schedules row by row, taking the first-rate fields from rowList and the
        /// fields ending in 2 from the row at the same position in rowList2, which must hold at
        /// least as many rows or indexing throws.
        /// </summary>
        public void DisplayContiuneGrid(int segmentIndex, List<FiancialProperties> rowList, List<FiancialProperties> rowList2)
        {
            for (int iii = 0; iii < rowList.Count; iii++)
            {

                FiancialProperties trow1 = rowList[iii];
                FiancialProperties trow2 = rowList2[iii];

                FiancialProperties trow3 = new FiancialProperties();

                trow3.eachindex = trow1.eachindex;
                trow3.repaymethod = trow1.repaymethod;
                trow3.date = trow1.date;
                trow3.month = trow1.month;
                trow3.originpay = trow1.originpay;
                trow3.contractrate = trow1.contractrate;
                trow3.rate_real_to_bank = trow1.rate_real_to_bank;
                trow3.reapy_real_to_bank = trow1.reapy_real_to_bank;
                trow3.original_rent_pay = trow1.original_rent_pay;

                trow3.contractrate2 = trow2.contractrate2;
                trow3.rate_real_to_bank2 = trow2.rate_real_to_bank2;
                trow3.reapy_real_to_bank2 = trow2.reapy_real_to_bank2;
                trow3.original_rent_pay2 = trow2.original_rent_pay2;

                // Positive when the first-rate payment is larger; "#,###" turns 1234567 into
                // "1,234,567" and -1234 into "-1,234", and a zero difference formats as an empty
                // string.
                double difference = Convert.ToDouble(trow3.original_rent_pay) - Convert.ToDouble(trow2.original_rent_pay2);
                trow3.difference = string.Format("{0:#,###}", difference);

                trow3.totindex = (totalIndex + 1).ToString("00000");
                totalIndex = totalIndex + 1;

                if (segmentIndex == 0)
                {
                    trow3.RowBackground = Brushes.White;
                }
                else if (segmentIndex == 3)
                {
                    trow3.RowBackground = Brushes.LightCoral;
                }
                else if (segmentIndex == 1)
                {
                    trow3.RowBackground = Brushes.LightGreen;
                }
                else if (segmentIndex == 4)
                {
                    trow3.RowBackground = Brushes.LightBlue;
                }
                else if (segmentIndex == 2)
                {
                    trow3.RowBackground = Brushes.LightGray;
                }
                fiancialDataSrc.Add(trow3);
            }
        }
        public void DisplayGrid(List<List<FiancialProperties>> segmentList)
        {

            // Resets numbering and rows so the grid shows only these segments, numbered from
            // 00001.
            totalIndex = 0;
            fiancialDataSrc.Clear();
            for (int iiR = 0; iiR < segmentList.Count; iiR++)
            {
                DisplayContiuneGrid(iiR, segmentList[iiR]);
            }
            dataGrid.ItemsSource = this.fiancialDataSrc;

        }
        public void DisplayGrid(List<List<FiancialProperties>> segmentList, List<List<FiancialProperties>> segmentList2)
        {

            totalIndex = 0;
            fiancialDataSrc.Clear();
            for (int iiR = 0; iiR < segmentList.Count; iiR++)
            {
                // segmentList2 must hold at least as many segments as segmentList.
                DisplayContiuneGrid(iiR, segmentList[iiR], segmentList2[iiR]);
            }
            dataGrid.ItemsSource = this.fiancialDataSrc;
        }

        /// <summary>
        /// segmentCount lets the array be larger than the filled part; entries at or past the count
        /// are ignored.
        /// </summary>
        public void DisplayGrid(int segmentCount, List<FiancialProperties>[] segmentList)
        {
            totalIndex = 0;
            fiancialDataSrc.Clear();
            for (int iiR = 0; iiR < segmentCount; iiR++)
            {
                DisplayContiuneGrid(iiR, segmentList[iiR]);
            }
            dataGrid.ItemsSource = this.fiancialDataSrc;

        }
        private void Window_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Space)
            {
                {
                    this.WindowState = WindowState.Maximized;
                }
            }
            else if (e.Key == Key.Enter)
            {
                // The first Enter opens basic info and the second opens manual repayment; later
                // presses only raise the counter.
                if (debugtoggle == 0)
                {
                    this.BasicInfoMenuItem_Click();
                }
                else if (debugtoggle == 1)
                {
                    this.RepayManualMenuItem_Click();
                }
                debugtoggle++;


            }
            else if (e.Key == Key.Escape)
            {
                MessageBoxResult result = MessageBox.Show("Are you sure you want to exit?", "Exit Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question);

                if (result == MessageBoxResult.Yes)
                {
                    Application.Current.Shutdown();
                }

            }
            

        }




        //----------------------------------------
        // 기본대출 및 상환정보
        //----------------------------------------
        private void BasicInfoMenuItem_Click(object sender, RoutedEventArgs e)
        {
            BasicInfoMenuItem_Click();
        }
        private void BasicInfoMenuItem_Click()
        {
            BasicInfoDialog basicInfoDialog = new BasicInfoDialog();
            basicInfoDialog.Owner = this;
            basicInfoDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            if (basicInfoDialog.ShowDialog() == true)
            {
                // The entered annual percent becomes a monthly fraction: 3.6 gives 0.036 / 12 =
                // 0.003.
                rate = basicInfoDialog.RateBasic * 0.01 / 12;
                rate_another_bank = basicInfoDialog.RateAnotherBasic * 0.01 / 12;
                // Years become months: 20 years gives 240.
                nper = 12 * basicInfoDialog.PeriodBasic;
                real_const_pv = basicInfoDialog.PayBasic;
                contractdate = basicInfoDialog.ContractDateBasic;

                // Any nonzero value unlocks RepayManualMenuItem_Click.
                basictoggle = 100;

                int in2 = 0;

                // Two boundaries, the contract date and the empty sentinel, make one segment that
                // starts at the contract date with no lump-sum payment.
                SpecificPay[in2] = 0;
                SpecificDate[in2] = contractdate;
                in2++;

                SpecificPay[in2] = 0;
                SpecificDate[in2] = "";
                in2 = in2 + 1;

                this.SpecificIndex = in2;



                List<List<FiancialProperties>> segmentList = new List<List<FiancialProperties>>();
                List<List<FiancialProperties>> segmentList2 = new List<List<FiancialProperties>>();
                in2 = 0;

                PrincipalNM principal = new PrincipalNM();
                List<FiancialProperties> prowList = principal.RUN(rate, nper, real_const_pv, SpecificDate[0], SpecificDate[1]);
                segmentList.Add(prowList);


                PrincipalNM principal2 = new PrincipalNM();
                // The second-rate schedule uses the same principal, term and boundaries through
                // RUN2, so its rows line up with the first one for the merge.
                List<FiancialProperties> prowList2 = principal2.RUN2(this.rate_another_bank, this.nper, this.real_const_pv, SpecificDate[0], SpecificDate[1]);
                segmentList2.Add(prowList2);



                // The sentinel pays 0 and an empty end date counts 0 months, so these steps leave
                // the stored terms as entered.
                real_const_pv -= SpecificPay[1];
                nper -= this.CalcBetweenMonth(SpecificDate[0], SpecificDate[1]);

                this.DisplayGrid(segmentList, segmentList2);
            }
        }

        int CalcBetweenMonth(string ____startdate, string ____enddate)
        {

            if (____enddate == "")
            {
                return 0;
            }
            else
            {
                // Dates must be exactly eight digits in yyyyMMdd form, or ParseExact throws
                // FormatException; the null provider means the current culture.
                DateTime startDate = DateTime.ParseExact(____startdate, "yyyyMMdd", null);
                DateTime endDate = DateTime.ParseExact(____enddate, "yyyyMMdd", null);



                // Calendar months, so part of a month does not count and a short February counts
                // in full. For example, 20240115 to 20240515 gives 4, the payments of the segment
                // between them, and 20150503 to 20150802 gives 2.
                int _tperiod = (endDate.Year - startDate.Year) * 12 + endDate.Month - startDate.Month - (endDate.Day < startDate.Day ? 1 : 0);

                return _tperiod;
            }


        }

        private void RepayManualMenuItem_Click(object sender, RoutedEventArgs e)
        {
            RepayManualMenuItem_Click();
        }
        private void RepayManualMenuItem_Click()
        {
            int in2, in3;
            int _nper = 0;
            double _real_const_pv = 0;

            // Starting again from the stored terms each time means a new set of repayments
            // replaces the previous one rather than stacking on it.
            _nper = this.nper;
            _real_const_pv = this.real_const_pv;

            // Returns silently until basic info has been accepted.
            if (basictoggle == 0) { return; }


            SpecificDialog specificDialog = new SpecificDialog();
            specificDialog.Owner = this;
            specificDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;

            if (specificDialog.ShowDialog() == true)
            {
                // Rebuilds the boundaries as the contract date, then the dialog's entries, then
                // the empty sentinel; two prepayments give SpecificIndex 4, and the 99-slot arrays
                // leave room for at most 97 dialog entries.
                in2 = 0;
                SpecificPay[in2] = 0;
                SpecificDate[in2] = contractdate;
                in2 = in2 + 1;


                for (in3 = 0; in3 < specificDialog.SpecificIndex; in3++)
                {
                    SpecificPay[in2] = specificDialog.SpecificPay[in3];
                    SpecificDate[in2] = specificDialog.SpecificDate[in3];
                    in2 = in2 + 1;
                }
                SpecificPay[in2] = 0;
                SpecificDate[in2] = "";
                in2 = in2 + 1;

                this.SpecificIndex = in2;


                List<List<FiancialProperties>> segmentList = new List<List<FiancialProperties>>();
                List<List<FiancialProperties>> segmentList2 = new List<List<FiancialProperties>>();
                in2 = 0;
                // Both rates get the same remaining principal and months for each segment, so the
                // two lists stay aligned for the row-by-row merge in DisplayGrid.
                for (int i = 0; i < SpecificIndex - 1; i++)
                {
                    PrincipalNM principal = new PrincipalNM();
                    List<FiancialProperties> prowList = principal.RUN(rate, _nper, _real_const_pv, SpecificDate[i], SpecificDate[i + 1]);
                    segmentList.Add(prowList);


                    PrincipalNM principal2 = new PrincipalNM();
                    List<FiancialProperties> prowList2 = principal2.RUN2(this.rate_another_bank, _nper, _real_const_pv, SpecificDate[i], SpecificDate[i + 1]);
                    segmentList2.Add(prowList2);

                    _real_const_pv -= SpecificPay[i + 1];
                    _nper -= this.CalcBetweenMonth(SpecificDate[i], SpecificDate[i + 1]);
                }
                this.DisplayGrid(segmentList, segmentList2);

            }
        }
        //------------------



        //-------
        private void ExitMenuItem_Click(object sender, RoutedEventArgs e)
        {
            Application.Current.Shutdown();
        }




    }
}




namespace RalriTix
{
    /// <summary>
    /// Lets the user pick a saved text file and reads loan terms, boundaries and the shared
    /// APMMemory values back from it.
    /// </summary>
    public class OpenFileNM
    { // Class--Start ****************************************************************
        public OpenFileNM()
        {

        }

        public bool RUN(Window owner, ref string version, ref double rate, ref int nper, ref double real_const_pv, 
                    ref int ____specificIndex, ref string[] ____specificDate, ref double[] ____specificPay)

        {

            int in2 = 0;
            string fileString = "";

            fileString = getFileListBox(owner);

            // An empty name means the dialog was cancelled or nothing was picked.
            if (fileString == "")
            {
                MessageBox.Show("파일이 없거나, 파일을 선택하지 않았습니다.!!");
                return false;
            } //


            in2 = 0;

            string nowString = "";
            string str1 = "";
            // The name is relative, so it opens from the current working directory, the same place
            // getFileListBox listed.
            using (StreamReader sr = new StreamReader(fileString))
            {
                while ((nowString = sr.ReadLine()) != null)
                {

                    // The first line is kept in str1 and decides for every later line whether it
                    // gets parsed.
                    if (in2 == 0)
                    {
                        str1 = nowString;
                    }

                    if (str1 == "2024.06.09.01" && in2 != 0)
                    {

                        if (in2 == 1)
                        {
                            rate = Convert.ToDouble(nowString);
                        }
                        else if (in2 == 2)
                        {
                            nper = Convert.ToInt32(nowString);
                        }
                        else if (in2 == 3)
                        {
                            real_const_pv = Convert.ToDouble(nowString);
                        }
                        else if (in2 == 4)
                        {
                            ____specificIndex = Convert.ToInt32(nowString);
                            Console.WriteLine(____specificIndex.ToString());
                        }
                        else if (in2 == 5)
                        {

                            // The line needs at least as many slash-separated fields as the count,
                            // or indexing throws; extra fields are ignored.
                            string[] words = nowString.Split('/');
                            for (int i = 0; i < ____specificIndex; i++)
                            {
                                ____specificDate[i] = words[i];
                                Console.WriteLine(____specificDate[i]);
                            }
                        }
                        else if (in2 == 6)
                        {

                            string[] words = nowString.Split('/');
                            for (int i = 0; i < ____specificIndex; i++)
                            {
                                ____specificPay[i] = Convert.ToDouble(words[i]);
                                Console.WriteLine(____specificPay[i].ToString());
                            }
                        }

                        else if (in2 == 7)
                        {
                            APMMemory.GetInstance.BankRateContractDate = nowString;
                        }
                        else if (in2 == 8)
                        {
                            APMMemory.GetInstance.RentMoney = Convert.ToDouble(nowString);
                        }
                        else if (in2 == 9)
                        {
                            APMMemory.GetInstance.RentRate = Convert.ToDouble(nowString);
                        }
                        else if (in2 == 10)
                        {
                            APMMemory.GetInstance.RentPeriod = Convert.ToDouble(nowString);
                        }
                    }


                    // The counter moves on every line, so lines after 10 are read and skipped.
                    in2++;
                }
            }
            return true;
        } //


        public string getFileListBox(Window owner)
        {

            int in3 = 0;
            // Holds up to 999 names, and in3 passes the filled count along with it.
            string[] file = new string[999];
            DirectoryInfo di = new DirectoryInfo(@".");

            // "." is the current working directory, which may differ from the folder the program
            // runs from.
            foreach (FileInfo f in di.GetFiles())
            {
                // Lowercasing first makes the match ignore case, so "LOAN.TXT" is listed too.
                if (f.Extension.ToLower().CompareTo(".txt") == 0)
                {
                    file[in3++] = f.Name;
                }
            }

            FileListLoadDialog fileListLoadDialog = new FileListLoadDialog(in3, file);
            fileListLoadDialog.Owner = owner;
            fileListLoadDialog.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            if (fileListLoadDialog.ShowDialog() == true)
            {
                return fileListLoadDialog.selectfilename;


            }
            else
            {
                return "";
            }

        }


    }

}
