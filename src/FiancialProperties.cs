/*
 * Holds one row of financial figures as plain strings, plus a background brush, so that a WPF view
 * can bind to them and refresh when any of them is set. Each public property wraps one private
 * field, and its setter stores the value and then raises PropertyChanged with that property's
 * name. No property computes, parses or checks another; whoever fills the row supplies every value
 * already formatted as text. Nullable reference warnings are turned off, so any field may stay
 * null until it is assigned.
 */
#nullable disable

using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace RalriTix
{
    /// <summary>
    /// Implements INotifyPropertyChanged so that a binding re-reads a cell as soon as its setter
    /// runs, with no manual refresh of the grid.
    /// </summary>
    public class FiancialProperties : INotifyPropertyChanged
    {
        private string _totindex;//ค่าเสื่อมปัจจุบัน
        private string _eachindex;//ค่่าเสื่อมแต่ละเดือน
        private string _repaymethod;//subdown
        private string _date;//ทะ/ชท.
        private string _month;//เดือนที่                                    
        private string _originpay;//เงินต้น  
        private string _contractrate;//อัตราดอกเบี้ย
        private string _rate_real_to_bank;//ดอกเบี้ยจริงที่ต้องจ่ายเข้าธนาคาร
        private string _reapy_real_to_bank;//เงินต้นจริง
        private string _original_rent_pay;//ค่างวด / อย่างน้อย 2
        private string _contractrate2;//อัตราดอกเบี้ย // 2
        private string _rate_real_to_bank2;//ดอกเบี้ยจริงที่ต้องจ่ายเข้าธนาคาร 2
        private string _reapy_real_to_bank2;//เงินต้นจริง 2
        private string _original_rent_pay2;//ค่างวด / อย่างน้อย 2 2
        private string _difference;//ส่วนต่าง
        private Brush _rowBackground;//กรณี วันที่ ทำ/ยื่น เปน 1 ก.ค.
        /// <summary>
        /// Every setter raises the event even when the new value equals the old one, so assigning
        /// the same text again still makes bound views re-read it.
        /// </summary>
        public string totindex
        {
            get { return _totindex; }
            set
            {
                _totindex = value;
                OnPropertyChanged(nameof(totindex));
            }

        }
        public string eachindex
        {
            get { return _eachindex; }
            set
            {
                _eachindex = value;
                OnPropertyChanged(nameof(eachindex));
            }
        }
        public string repaymethod
        {
            get { return _repaymethod; }
            set
            {
                _repaymethod = value;
                OnPropertyChanged(nameof(repaymethod));
            }
        }
        public string date
        {
            get { return _date; }
            set
            {
                _date = value;
                OnPropertyChanged(nameof(date));
            }
        }
        public string month
        {
            get { return _month; }
            set
            {
                _month = value;
                OnPropertyChanged(nameof(month));
            }
        }
        public string originpay
        {
            get { return _originpay; }
            set
            {
                _originpay = value;
                OnPropertyChanged(nameof(originpay));
            }
        }
        public string contractrate
        {
            get { return _contractrate; }
            set
            {
                _contractrate = value;
                OnPropertyChanged(nameof(contractrate));
            }
        }
        public string rate_real_to_bank
        {
            get { return _rate_real_to_bank; }
            set
            {
                _rate_real_to_bank = value;
                OnPropertyChanged(nameof(rate_real_to_bank));
            }
        }
        public string reapy_real_to_bank
        {
            get { return _reapy_real_to_bank; }
            set
            {
                _reapy_real_to_bank = value;
                OnPropertyChanged(nameof(reapy_real_to_bank));
            }
        }
        public string original_rent_pay
        {
            get { return _original_rent_pay; }
            set
            {
                _original_rent_pay = value;
                OnPropertyChanged(nameof(original_rent_pay));
            }
        }
        /// <summary>
        /// The properties ending in 2 form a second set that parallels contractrate through
        /// original_rent_pay, letting a row show two versions of those four figures side by side.
        /// </summary>
        public string contractrate2
        {
            get { return _contractrate2; }
            set
            {
                _contractrate2 = value;
                OnPropertyChanged(nameof(contractrate2));
            }
        }
        public string rate_real_to_bank2
        {
            get { return _rate_real_to_bank2; }
            set
            {
                _rate_real_to_bank2 = value;
                OnPropertyChanged(nameof(rate_real_to_bank2));
            }
        }
        public string reapy_real_to_bank2
        {
            get { return _reapy_real_to_bank2; }
            set
            {
                _reapy_real_to_bank2 = value;
                OnPropertyChanged(nameof(reapy_real_to_bank2));
            }
        }
        public string original_rent_pay2
        {
            get { return _original_rent_pay2; }
            set
            {
                _original_rent_pay2 = value;
                OnPropertyChanged(nameof(original_rent_pay2));
            }
        }
        /// <summary>
        /// The difference is stored exactly as given; nothing in this class derives it from the two
        /// sets, so the caller must keep it consistent with them.
        /// </summary>
        public string difference
        {
            get { return _difference; }
            set
            {
                _difference = value;
                OnPropertyChanged(nameof(difference));
            }
        }
        /// <summary>
        /// Holds a WPF Brush rather than text, so the view can colour a whole row by binding to it.
        /// </summary>
        public Brush RowBackground
        {
            get { return _rowBackground; }
            set
            {
                _rowBackground = value;
                // Unlike the other setters, this one passes a literal name instead of nameof, so
                // renaming the property without changing this string would stop bound views from
                // hearing about the change.
                OnPropertyChanged("RowBackground");
            }
        }
        /// <summary>
        /// The event stays null until a binding or other listener subscribes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // The null-conditional call means that setting a property on a row with no listeners
            // raises nothing and throws nothing. The row itself is passed as the sender.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

    }
}
