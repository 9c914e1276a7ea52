using System.Windows;
using System.Windows.Controls;

namespace Thermal_Calculator.DialogBox
{
    /// <summary>
    /// Interação lógica para gas_DiagBox.xaml
    /// </summary>
    public partial class gas_DiagBox : Window
    {
        #region Formula
        /// <summary>
        /// All properties are thin text passthroughs; no parsing, so invalid numbers are only
        /// caught by whoever consumes them.
        /// </summary>
        public string FormulaText
        {
            get => Entrada1.Text;
            set
            {
                Entrada1.Text = value;
            }

        }
        #endregion
        #region Nome
        public string NomeText
        {
            get => Entrada4.Text;
            set
            {
                Entrada4.Text = value;
            }

        }
        #endregion
        #region Cp
        public string Cp0Text
        {
            get => Entrada3.Text;
            set
            {
                Entrada3.Text = value;
            }

        }
        #endregion
        #region RhoLiq
        /// <summary>
        /// Kept as a string here even though Substância.RhoLiq is a double; conversion happens
        /// elsewhere.
        /// </summary>
        public string RhoLiqText
        {
            get => Entrada2.Text;
            set
            {
                Entrada2.Text = value;
            }

        }
        #endregion

    }
}
