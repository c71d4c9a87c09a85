/*
 * Serves as a row model for data binding. Every property stores its value in a backing field and
 * then raises PropertyChanged with its own name, so any bound view refreshes. Row values are kept
 * as already-formatted strings, along with a nullable Brush for the row background. Each set
 * raises the event, even when the new value equals the old one.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace RalriTix
{
    public class fFiancialProperties : INotifyPropertyChanged
    {
        /// <summary>
        /// All backing fields start as null until they are assigned.
        /// </summary>
        private string? _d_index;
        private string? _d_date;
        private string? _d_originpay;
        private string? _d_contractrate;
        private string? _d_rate_real_to_bank;
        private string? _d_reapy_real_to_bank;
        private string? _d_original_rent_pay;
        private Brush? _d_rowBackground;

        public string? d_index
        {
            get => _d_index;
            set
            {
                _d_index = value;
                // The name passed must match the property name exactly, or bindings to the
                // property will not refresh.
                OnPropertyChanged("d_index");
            }
        }

        public string? d_date
        {
            get => _d_date;
            set
            {
                _d_date = value;
                OnPropertyChanged("d_date");
            }
        }

        public string? d_contractrate
        {
            get => _d_contractrate;
            set
            {
                _d_contractrate = value;
                OnPropertyChanged("d_contractrate");
            }
        }

        public string? d_originpay
        {
            get => _d_originpay;
            set
            {
                _d_originpay = value;
                OnPropertyChanged("d_originpay");
            }
        }

        public string? d_rate_real_to_bank
        {
            get => _d_rate_real_to_bank;
            set
            {
                _d_rate_real_to_bank = value;
                OnPropertyChanged("d_rate_real_to_bank");
            }
        }

        public string? d_reapy_real_to_bank
        {
            get => _d_reapy_real_to_bank;
            set
            {
                _d_reapy_real_to_bank = value;
                OnPropertyChanged("d_reapy_real_to_bank");
            }
        }

        public string? d_original_rent_pay
        {
            get => _d_original_rent_pay;
            set
            {
                _d_original_rent_pay = value;
                OnPropertyChanged("d_original_rent_pay");
            }
        }
        /// <summary>
        /// Notifications use the property's spelling "d_RowBackground", not the field's lowercase
        /// form.
        /// </summary>
        public Brush? d_RowBackground
        {
            get => _d_rowBackground;
            set
            {
                _d_rowBackground = value;
                OnPropertyChanged("d_RowBackground");
            }
        }
        public event PropertyChangedEventHandler? PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            // With no subscribers, the null-conditional call does nothing.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
