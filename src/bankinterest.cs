/*
 * Builds loan repayment schedules from a per-period rate, a period count and a principal, using
 * spreadsheet-style annuity formulas (Pmt, Ppmt, Ipmt), and saves the loan inputs to a text file.
 * Each schedule method walks forward one day at a time from the contract date. It treats a later
 * day whose day-of-month matches the contract's as a payment date, and recomputes the payment on
 * the remaining balance and remaining periods. The two list-returning methods fill display rows.
 * The array-filling RUN also adds rows for extra repayments on listed dates and on a monthly day,
 * and these lower the balance used by later payments. SaveFileNM writes the inputs plus values
 * held by APMMemory.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows;

namespace RalriTix
{
    public class PrincipalNM
    {
        /// <summary>
        /// Row counter for the array-filling RUN. It is an instance field, so a second call on the
        /// same object starts from the previous count and may write past earlier rows.
        /// </summary>
        private int totIndex;

        /// <summary>
        /// Returns one formatted row per payment and stops at whichever comes first: ____nper rows,
        /// or the first day after the first payment that equals specificdate (yyyyMMdd). ____rate
        /// is the per-period rate. With ____nper of zero or less the list comes back empty. Amounts
        /// are formatted with "#,###", which turns a zero amount into an empty string.
        /// </summary>
        public List<FiancialProperties> RUN(double ____rate, int ____nper, double ____real_const_pv, string contract_date, string specificdate)
        {
            List<FiancialProperties> myList = new List<FiancialProperties>();
            double rate = ____rate;
            int per = 1;
            int nper = ____nper;
            double pv = ____real_const_pv;
            double fv = 0;
            int type = 0;
            double ippm = 0;
            double ippm_s = 0;
            double ippm_rent = 0;
            double ippm_totsum = 0;
            double ippm_totsum_rent = 0;
            double rent_pay = 0;

            // Appending a fixed 12:12:12 time lets one ParseExact call read contract_date, which
            // must be exactly yyyyMMdd or a FormatException is thrown.
            DateTime convert_contract_date = DateTime.ParseExact(contract_date + "121212", "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            DateTime loan_date;

            int j = 0;
            int chk_point = 0;
            // rent_pay is the payment for the full term and stays fixed for the whole run; Pmt
            // returns it negative, so it is flipped.
            rent_pay = (Pmt(rate, nper, pv, fv, type)) * -1;
            while (true)
            {
                FiancialProperties fapro = new FiancialProperties();
                loan_date = convert_contract_date.AddDays(j);
                if (myList.Count > ____nper - 1)
                {
                    break;
                }
                // A payment day is any day outside the contract's own year-month whose
                // day-of-month matches the contract's. Example: contract 20240115 gives
                // 2024-02-15, 2024-03-15 and so on, and 2025-01-15 counts because only 202401 is
                // excluded. A contract day of 31 matches only months that have a 31st.
                if (loan_date.ToString("yyyyMM") != contract_date.Substring(0, 6) && loan_date.ToString("dd") == contract_date.Substring(6, 2))
                {
                    // Recomputed on the remaining balance and periods. ippm is the principal part
                    // of the next payment (per stays 1), and ippm_s, the payment minus that
                    // principal, is the period's interest.
                    double Pmt_ = (Pmt(rate, nper, pv, fv, type)) * -1;
                    ippm = (Ppmt(rate, per, nper, pv, fv, type)) * -1;
                    ippm_s = Pmt_ - ippm;
                    ippm_totsum += ippm_s;
                    // ippm_rent is the fixed full-term payment minus this period's interest.
                    ippm_rent = rent_pay - ippm_s;
                    ippm_totsum_rent += ippm_rent;

                    fapro.eachindex = (myList.Count + 1).ToString("00000");
                    fapro.date = loan_date.ToString("yyyy-MM-dd");
                    fapro.repaymethod = "은행이자출금";
                    // The per-period rate is shown as an annual percent, so 0.004 becomes 4.8,
                    // written "0004.800".
                    fapro.contractrate = ((____rate * 100) * 12).ToString("0000.000");
                    fapro.month = ____nper.ToString("00000");
                    fapro.originpay = string.Format("{0:#,###}", ____real_const_pv);
                    fapro.repaymethod = "은행이자출금";
                    fapro.rate_real_to_bank = string.Format("{0:#,###}", ippm_s);
                    fapro.reapy_real_to_bank = string.Format("{0:#,###}", ippm_rent);
                    fapro.original_rent_pay = string.Format("{0:#,###}", ippm_s + ippm_rent);
                    myList.Add(fapro);

                    // chk_point lets the specificdate stop apply only after the first payment;
                    // nper and pv shrink so the next Pmt and Ppmt work on what remains.
                    chk_point = 100;
                    nper--;
                    pv -= ippm;
                }
                if (chk_point == 100 && loan_date.ToString("yyyyMMdd") == specificdate)
                {
                    break;
                }
                j++;
            }

            return myList;
        }


        /// <summary>
        /// Same schedule and stopping rules as RUN, but it writes the rate and amounts to the
        /// second set of fields (contractrate2 and the amounts ending in 2) and leaves contractrate
        /// unset.
        /// </summary>
        public List<FiancialProperties> RUN2(double ____rate, int ____nper, double ____real_const_pv, string contract_date, string specificdate)
        {
            List<FiancialProperties> myList = new List<FiancialProperties>();
            double rate = ____rate;
            int per = 1;
            int nper = ____nper;
            double pv = ____real_const_pv;
            double fv = 0;
            int type = 0;
            double ippm = 0;
            double ippm_s = 0;
            double ippm_rent = 0;
            double ippm_totsum = 0;
            double ippm_totsum_rent = 0;
            double rent_pay = 0;

            DateTime convert_contract_date = DateTime.ParseExact(contract_date + "121212", "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            DateTime loan_date;

            int j = 0;
            int chk_point = 0;
            rent_pay = (Pmt(rate, nper, pv, fv, type)) * -1;
            while (true)
            {
                FiancialProperties fapro = new FiancialProperties();
                loan_date = convert_contract_date.AddDays(j);
                if (myList.Count > ____nper - 1)
                {
                    break;
                }
                if (loan_date.ToString("yyyyMM") != contract_date.Substring(0, 6) && loan_date.ToString("dd") == contract_date.Substring(6, 2))
                {
                    double Pmt_ = (Pmt(rate, nper, pv, fv, type)) * -1;
                    ippm = (Ppmt(rate, per, nper, pv, fv, type)) * -1;
                    ippm_s = Pmt_ - ippm;
                    ippm_totsum += ippm_s;
                    ippm_rent = rent_pay - ippm_s;
                    ippm_totsum_rent += ippm_rent;

                    fapro.eachindex = (myList.Count + 1).ToString("00000");
                    fapro.date = loan_date.ToString("yyyy-MM-dd");
                    fapro.repaymethod = "은행이자출금";
                    fapro.month = ____nper.ToString("00000");
                    fapro.originpay = string.Format("{0:#,###}", ____real_const_pv);
                    fapro.repaymethod = "은행이자출금";
                    fapro.contractrate2 = ((____rate * 100) * 12).ToString("0000.000");
                    fapro.rate_real_to_bank2 = string.Format("{0:#,###}", ippm_s);
                    fapro.reapy_real_to_bank2 = string.Format("{0:#,###}", ippm_rent);
                    fapro.original_rent_pay2 = string.Format("{0:#,###}", ippm_s + ippm_rent);
                    myList.Add(fapro);

                    chk_point = 100;
                    nper--;
                    pv -= ippm;
                }
                if (chk_point == 100 && loan_date.ToString("yyyyMMdd") == specificdate)
                {
                    break;
                }
                j++;
            }

            return myList;
        }

        /// <summary>
        /// Scans the first specificPayIndex entries for an exact match of ____date. On the first
        /// match it stores the paired amount in ____specificValue and returns true. Otherwise the
        /// ref value is left as passed and it returns false. Both arrays need at least
        /// specificPayIndex elements.
        /// </summary>
        private bool specificDateIs(int specificPayIndex, string[] specificPayDate, double[] specificPayValue, string ____date, ref double ____specificValue)
        {
            int ok = 0;

            for (int i = 0; i < specificPayIndex; i++)
            {
                if (____date == specificPayDate[i])
                {
                    ok = 100;
                    ____specificValue = specificPayValue[i];
                    break;
                }
            }
            if (ok == 100) return true; else return false;
        }

        /// <summary>
        /// Writes the schedule into caller-owned arrays, one column per row. ____strvalue needs 3
        /// rows and ____doublevalue 11, with enough columns for every row written, since one day
        /// can add up to three rows: a payment, a listed-date repayment and a monthly repayment. On
        /// return ____index holds the row count. Extra repayments cut pv_tmp, so later recomputed
        /// payments shrink, and keep_pv, which feeds the balance columns; pv keeps the original
        /// principal.
        /// </summary>
        public void RUN(double ____rate, int ____nper, double ____real_const_pv, string contract_date, string repay_date, int repay_month_day, double repay_month_pay, int specificindex, string[] specificdate, double[] specificpay, ref int ____index, ref string[,] ____strvalue, ref double[,] ____doublevalue)
        {
            double rate = ____rate;
            int per = 1;
            int nper = ____nper;
            double pv = ____real_const_pv;
            double keep_pv = ____real_const_pv;
            double pv_tmp = ____real_const_pv;
            double fv = 0;
            int type = 0;
            double Pmt_ = 0;
            double ippm = 0;
            double ippm_s = 0;
            double ippm_rent = 0;
            double ippm_totsum = 0;
            double ippm_totsum_rent = 0;
            double rent_pay = 0;
            bool repay_ok = false;
            double interest_each = 0;

            DateTime convert_contract_date = DateTime.ParseExact(contract_date + "121212", "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            DateTime loan_date;

            int j = 0;
            int chk_point = 0;
            rent_pay = (Pmt(rate, nper, pv_tmp, fv, type)) * -1;

            while (true)
            {
                repay_ok = false;
                loan_date = convert_contract_date.AddDays(j);
                // nper counts down after each payment, so the loop ends once all ____nper payments
                // are written. Extra repayment columns do not count toward it.
                if (nper < 1)
                {
                    break;
                }
                if (loan_date.ToString("yyyyMM") != contract_date.Substring(0, 6) && loan_date.ToString("dd") == contract_date.Substring(6, 2))
                {
                    repay_ok = true;
                    Pmt_ = (Pmt(rate, nper, pv_tmp, fv, type)) * -1;
                    ippm = (Ppmt(rate, per, nper, pv_tmp, fv, type)) * -1;
                    ippm_s = Pmt_ - ippm;
                    ippm_totsum += ippm_s;
                    ippm_rent = rent_pay - ippm_s;
                    ippm_totsum_rent += ippm_rent;

                    ____strvalue[0, totIndex] = (totIndex + 1).ToString("00000");
                    ____strvalue[1, totIndex] = "은행이자출금";
                    ____strvalue[2, totIndex] = loan_date.ToString("yyyy-MM-dd");
                    // Columns: 0 fixed full-term payment, 1 payment recomputed now, 2 its
                    // principal, 3 its interest, 4 full-term payment minus interest, 5 and 6
                    // running sums of 3 and 4, 7 keep_pv minus column 6, 8 the sum of 3 and 4, and
                    // 9 the original principal minus column 7. After an extra repayment, columns 2
                    // and 4 differ, because column 2 comes from the smaller recomputed payment.
                    ____doublevalue[0, totIndex] = rent_pay;
                    ____doublevalue[1, totIndex] = Pmt_;
                    ____doublevalue[2, totIndex] = ippm;
                    ____doublevalue[3, totIndex] = ippm_s;
                    ____doublevalue[4, totIndex] = ippm_rent;
                    ____doublevalue[5, totIndex] = ippm_totsum;
                    ____doublevalue[6, totIndex] = ippm_totsum_rent;
                    ____doublevalue[7, totIndex] = keep_pv - ippm_totsum_rent;
                    ____doublevalue[8, totIndex] = ippm_rent + ippm_s;
                    ____doublevalue[9, totIndex] = pv - (keep_pv - ippm_totsum_rent);

                    totIndex++;

                    chk_point = 100;
                    nper--;
                    pv_tmp -= ippm;
                }

                // This is checked every day once the first payment is made, not only on payment
                // days, so a listed date between payments still adds a row. That row copies
                // columns 0–2, 5, 6 and 8 from the last payment, puts 0 in column 3 and the repaid
                // amount in column 4.
                if (chk_point == 100 && specificindex != 0)
                {
                    double v = 0;
                    if (specificDateIs(specificindex, specificdate, specificpay, loan_date.ToString("yyyyMMdd"), ref v) == true)
                    {
                        repay_ok = true;
                        // Lowering pv_tmp makes the next payment's Pmt and Ppmt smaller, and
                        // lowering keep_pv lowers the balance shown in column 7.
                        pv_tmp -= v;
                        keep_pv -= v;
                        ____strvalue[0, totIndex] = (totIndex + 1).ToString("00000");
                        ____strvalue[1, totIndex] = "특정일자상환";
                        ____strvalue[2, totIndex] = loan_date.ToString("yyyy-MM-dd");
                        ____doublevalue[0, totIndex] = rent_pay;
                        ____doublevalue[1, totIndex] = Pmt_;
                        ____doublevalue[2, totIndex] = ippm;
                        ____doublevalue[3, totIndex] = 0;
                        ____doublevalue[4, totIndex] = v;
                        ____doublevalue[5, totIndex] = ippm_totsum;
                        ____doublevalue[6, totIndex] = ippm_totsum_rent;
                        ____doublevalue[7, totIndex] = keep_pv - ippm_totsum_rent;
                        ____doublevalue[8, totIndex] = ippm_rent + ippm_s;
                        ____doublevalue[9, totIndex] = pv - (keep_pv - ippm_totsum_rent);
                        totIndex++;
                    }
                }
                // yyyyMMdd read as an integer compares in date order, so 20250101 > 20241231
                // holds; repay_date must be numeric or Convert.ToInt32 throws FormatException.
                // This also fires on any matching day after the first payment, whether or not a
                // payment fell on it.
                if (chk_point == 100 && Convert.ToInt32(loan_date.ToString("yyyyMMdd")) > Convert.ToInt32(repay_date) && Convert.ToInt32(loan_date.ToString("dd")) == repay_month_day)
                {
                    repay_ok = true;
                    pv_tmp -= repay_month_pay;
                    keep_pv -= repay_month_pay;
                    ____strvalue[0, totIndex] = (totIndex + 1).ToString("00000");
                    ____strvalue[1, totIndex] = "정기일자상환";
                    ____strvalue[2, totIndex] = loan_date.ToString("yyyy-MM-dd");
                    ____doublevalue[0, totIndex] = rent_pay;
                    ____doublevalue[1, totIndex] = Pmt_;
                    ____doublevalue[2, totIndex] = ippm;
                    ____doublevalue[3, totIndex] = 0;
                    ____doublevalue[4, totIndex] = repay_month_pay;
                    ____doublevalue[5, totIndex] = ippm_totsum;
                    ____doublevalue[6, totIndex] = ippm_totsum_rent;
                    ____doublevalue[7, totIndex] = keep_pv - ippm_totsum_rent;
                    ____doublevalue[8, totIndex] = ippm_rent + ippm_s;
                    ____doublevalue[9, totIndex] = pv - (keep_pv - ippm_totsum_rent);
                    totIndex++;
                }

                // Column 10 is set only on the last row written this day. The very first row gets
                // column 9 itself, and later rows add the change in column 9 from the row just
                // before.
                if (repay_ok)
                {
                    if (totIndex == 1)
                    {
                        interest_each += ____doublevalue[9, totIndex - 1];
                        ____doublevalue[10, totIndex - 1] = interest_each;
                    }
                    else if (totIndex > 1)
                    {
                        interest_each += ____doublevalue[9, totIndex - 1] - ____doublevalue[9, totIndex - 2];
                        ____doublevalue[10, totIndex - 1] = interest_each;
                    }

                }

                j++;
            }
            ____index = totIndex;
        }

        /// <summary>
        /// Annuity payment: rate / ((1+rate)^nper − 1) × −(pv·(1+rate)^nper + fv), negative for a
        /// positive pv. Example: rate 0.01, nper 12 and pv 1,200,000 give (1.01)^12 ≈ 1.126825 and
        /// a payment of about −106,618.5. For type 1 (payment at period start) the result is
        /// divided by 1+rate. A rate of 0 gives 0/0 and returns NaN.
        /// </summary>
        public double Pmt(double rate, int nper, double pv, double fv, int type)
        {
            double pmt = 0;

            double _rate = Math.Pow(1 + rate, nper);
            pmt = rate / (_rate - 1) * -(pv * _rate + fv);
            if (type == 1)
            {
                pmt = pmt / (1 + rate);
            }
            return pmt;
        }

        /// <summary>
        /// Principal part of period per: the full payment minus Ipmt's interest. With Pmt's example
        /// and per 1, the interest is −12,000 and the principal about −94,618.5. This file only
        /// calls it with per = 1.
        /// </summary>
        public double Ppmt(double rate, int per, int nper, double pv, double fv, int type)
        {
            double ppmt;
            double pmt;

            pmt = Pmt(rate, nper, pv, fv, type);
            double ipmt = Ipmt(rate, per, nper, pv, fv, type);
            ppmt = pmt - ipmt;
            return ppmt;
        }

        /// <summary>
        /// For per=1 the interest is -pv*rate. For later periods the loop takes each earlier
        /// payment's principal off the balance, and the interest keeps the sign of per=1.
        /// </summary>
        public double Ipmt(double rate, int per, int nper, double pv, double fv, int type)
        {
            double ipmt;
            double pmt;
            pmt = Pmt(rate, nper, pv, fv, type);
            if (per == 1)
            {
                if (type == 1)
                {
                    ipmt = 0;
                }
                else
                {
                    ipmt = (-pv) * rate;
                }
            } else
            {
                double remain_pv = pv;
                double remain_rate;
                double remain_pri;
                // Walks periods 1 to per−1, each time taking interest on the remaining balance and
                // removing that payment's principal part (−pmt is the positive payment).
                for (int i = 1; i < per; i++)
                {
                    remain_rate = remain_pv * rate;
                    remain_pri = -pmt - remain_rate;
                    remain_pv -= remain_pri;
                }
                ipmt = (-remain_pv) * rate;
            }
            return ipmt;
        }

    }

    public class SaveFileNM
    {
        /// <summary>
        /// Creates a text file in the working directory, named after the current time to the
        /// second. It writes one value per line in this order: version, rate, nper, principal, the
        /// count of listed dates, the dates and then the amounts each followed by "/", then four
        /// values from APMMemory. Numbers use the current culture's ToString. AppendText adds to an
        /// existing file, so two saves in the same second share one file.
        /// </summary>
        public void RUN(string version, double rate, int nper, double real_const_pv, string contractdate, int ____specificIndex, string[] ____specificDate, double[] ____specificPay)
        {
            int i = 0;
            string str = "";
            string fileName = "";

            DateTime dt = DateTime.Now;
            fileName = "fiancial_" + dt.ToString("yyyyMMddHHmmss") + ".txt";
            Console.WriteLine(fileName);
            using (StreamWriter outputFile = File.AppendText(fileName))
            {
                str = "";
                str += version;
                outputFile.WriteLine(str);
                str = "";
                str += rate.ToString();
                outputFile.WriteLine(str);
                str = "";
                str += nper.ToString();
                outputFile.WriteLine(str);
                str = "";
                str += real_const_pv.ToString();
                outputFile.WriteLine(str);
                str = "";
                str += ____specificIndex.ToString();
                outputFile.WriteLine(str);
                Console.WriteLine(str);
                str = "";
                // With a count of 0 the loop adds nothing, but an empty line is still written,
                // which keeps the later lines in their places.
                for (i = 0; i < ____specificIndex; i++)
                {
                    str = str + ____specificDate[i] + "/";
                    Console.WriteLine(str);
                }
                outputFile.WriteLine(str);
                str = "";
                for (i = 0; i < ____specificIndex; i++)
                {
                    str = str + ____specificPay[i].ToString() + "/";
                    Console.WriteLine(str);
                }
                outputFile.WriteLine(str);
                str = "";
                str += APMMemory.GetInstance.BankRateContractDate;
                outputFile.WriteLine(str);
                str = "";
                str += APMMemory.GetInstance.RentMoney.ToString();
                outputFile.WriteLine(str);
                str = "";
                str += APMMemory.GetInstance.RentRate.ToString();
                outputFile.WriteLine(str);
                str = "";
                str += APMMemory.GetInstance.RentPeriod.ToString();
                outputFile.WriteLine(str);
            }
            MessageBox.Show(fileName + " created!!");
        }
    }
}
