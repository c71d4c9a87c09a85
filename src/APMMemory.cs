/*
 * Keeps one shared, lazily created object holding a rent amount, rate and period, two bank
 * contract date strings, and a monthly repayment day and amount. Other parts of the program read
 * and write these values through plain properties, with no validation.
 */
namespace RalriTix
{
    public class APMMemory
    {
        /// <summary>
        /// Stays null until GetInstance is first read, then holds the object that every later read
        /// returns.
        /// </summary>
        static APMMemory apmMemory;

        double rentMoney;
        double rentRate;
        double rentPeriod;

        string bankrepaycontractdate = string.Empty;
        string bankratecontractdate = string.Empty;
        public string BankRepayContractDate
        {
            get { return bankrepaycontractdate; }
            set
            {
                bankrepaycontractdate = value;
            }
        }
        public string BankRateContractDate
        {
            get { return bankratecontractdate; }
            set
            {
                bankratecontractdate = value;
            }
        }

        int monthlyrepayday;
        int monthlyrepay;

        public int MonthlyRePayDay { get { return monthlyrepayday; } set { monthlyrepayday = value; } }
        public int MonthlyRePay { get { return monthlyrepay; } set { monthlyrepay = value; } }

        /// <summary>
        /// Private, so GetInstance is the only way to get an instance.
        /// </summary>
        private APMMemory()
        {
        }

        public static APMMemory GetInstance
        {
            get
            {
                if (apmMemory == null)
                    apmMemory = new APMMemory();
                return apmMemory;
            }
        }

        public double RentMoney { get => rentMoney; set => rentMoney = value; }
        public double RentRate { get => rentRate; set => rentRate = value; }
        public double RentPeriod { get => rentPeriod; set => rentPeriod = value; }
    }
}
