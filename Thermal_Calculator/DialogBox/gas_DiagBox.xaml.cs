/*
 * A WPF dialog for entering a new gas, with formula, name, Cp0 and liquid density exposed as plain
 * string properties. Each property reads and writes its text box directly. A caller can prefill
 * the dialog and then read back the entered values after a button sets DialogResult to true. No
 * value is parsed or checked here.
 */
using System.Windows;
using System.Windows.Controls;

namespace Thermal_Calculator.DialogBox
{
    /// <summary>
    /// Lógica interna para gas_DiagBox.xaml
    /// </summary>
    public partial class gas_DiagBox : Window
    {
        public gas_DiagBox()
        {
            InitializeComponent();
        }
        public string FormulaText
        {
            set
            {
                formula_TextBox.Text = value;
            }
            get
            {
                return formula_TextBox.Text;
            }
        }
        public string NomeText
        {
            set
            {
                nome_TextBox.Text = value;
            }
            get
            {
                return nome_TextBox.Text;
            }
        }
        /// <summary>
        /// This is returned as raw text, so converting it to a number and handling bad input is up
        /// to the caller.
        /// </summary>
        public string Cp0Text
        {
            set
            {
                cp0_NovoGas.Text = value;
            }
            get
            {
                return cp0_NovoGas.Text;
            }
        }

        /// <summary>
        /// Like Cp0Text, this is unparsed text, and an empty box gives an empty string.
        /// </summary>
        public string RhoLiqText
        {
            set
            {
                rhoLiq.Text = value;
            }
            get
            {
                return rhoLiq.Text;
            }
        }
        /// <summary>
        /// This handler and addGasClick both set DialogResult to true, so either button closes the
        /// dialog with a positive result.
        /// </summary>
        private void addCombClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }

        private void ti_TextChanged_1(object sender, TextChangedEventArgs e)
        {

        }

        private void pi_TextChanged_1(object sender, TextChangedEventArgs e)
        {

        }

        private void fração_combustivel_TextChanged_1(object sender, TextChangedEventArgs e)
        {

        }

        private void comboBox_UnidadeEntradaNovoGas_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void addGasesNovoMisturaBtn(object sender, RoutedEventArgs e)
        {

        }

        private void addGasClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
