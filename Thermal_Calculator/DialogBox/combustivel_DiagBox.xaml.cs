/*
 * A WPF dialog that gathers a fuel's data: formula, hForm value, physical state, quantity,
 * density, base and Cp. A caller can preset FormulaText and hFormText, show the dialog, and read
 * the properties once the add button has set DialogResult to true. Each numeric getter parses its
 * text box again on every read. Cp is a single value or four coefficients, depending on a checkbox
 * that also swaps which input fields are visible.
 */
using System.Windows;
using System.Windows.Controls;

namespace Thermal_Calculator.DialogBox
{
    /// <summary>
    /// Lógica interna para combustivel_DiagBox.xaml
    /// </summary>
    public partial class combustivel_DiagBox : Window
    {
        public combustivel_DiagBox()
        {
            InitializeComponent();
        }
        public string FormulaText
        {
            set
            {
                formulaTextBox.Text = value;
            }
            get
            {
                return formulaTextBox.Text;
            }
        }

        /// <summary>
        /// The setter formats with double.ToString and the getter uses double.Parse, both under the
        /// current culture, so an empty or non-numeric box throws when read.
        /// </summary>
        public double hFormText
        {
            set
            {
                hformTextBox.Text = value.ToString();
            }
            get
            {
                return double.Parse(hformTextBox.Text);
            }
        }
        public string EstadoFisico
        {
            get
            {
                return comboBox_calorifico_estado_fisico.Text;
            }
        }
        /// <summary>
        /// This is parsed from the text on every read, so reading it while the box is empty or
        /// holds non-numeric text throws.
        /// </summary>
        public double Quantidade
        {
            get
            {
                return double.Parse(quantidadeTxt.Text);
            }
        }
        public double Densidade
        {
            get
            {
                return double.Parse(rhoTextBox.Text);
            }
        }
        public string Base
        {
            get
            {
                return comboBox_base_comb.Text;
            }
        }
        /// <summary>
        /// Setting DialogResult to true closes the dialog and makes ShowDialog return true, which
        /// tells the caller the properties are ready to read.
        /// </summary>
        private void addCombClick(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
        public string Cp
        {
            get
            {
                return CalculaCp();
            }
        }
        /// <summary>
        /// When checked, the result is the four coefficient texts joined by '&amp;', for example
        /// "1&amp;2&amp;3&amp;4". Otherwise it is the Cp0 text alone, such as "29.1". A null
        /// (indeterminate) IsChecked takes the single-value branch. Empty boxes pass through as
        /// empty segments.
        /// </summary>
        private string CalculaCp()
        {
            if (cp_t_checkbox.IsChecked == true)
            {
                return C0_txt.Text + "&" + C1_txt.Text + "&" + C2_txt.Text + "&" + C3_txt.Text;
            }
            else
            {
                return Cp0_txt.Text;
            }
        }
        private void cp_t_checkbox_Checked(object sender, RoutedEventArgs e)
        {
            // The handler does nothing until the checkbox is loaded, so a Checked event raised
            // while the window is still being built leaves the layout set in XAML unchanged.
            // Hidden keeps each control's space in the layout.
            if (this.cp_t_checkbox.IsLoaded)
            {
                Cp0_label.Visibility = Visibility.Hidden;
                Cp0_txt.Visibility = Visibility.Hidden;
                C0_label.Visibility = Visibility.Visible;
                C0_txt.Visibility = Visibility.Visible;

                C1_label.Visibility = Visibility.Visible;
                C1_txt.Visibility = Visibility.Visible;

                C2_label.Visibility = Visibility.Visible;
                C2_txt.Visibility = Visibility.Visible;

                C3_label.Visibility = Visibility.Visible;
                C3_txt.Visibility = Visibility.Visible;

            }
        }

        /// <summary>
        /// This mirrors the Checked handler: it shows only the single Cp0 field again, under the
        /// same IsLoaded guard.
        /// </summary>
        private void cp_t_checkbox_Unchecked(object sender, RoutedEventArgs e)
        {
            if (this.cp_t_checkbox.IsLoaded)
            {
                Cp0_label.Visibility = Visibility.Visible;
                Cp0_txt.Visibility = Visibility.Visible;
                C0_label.Visibility = Visibility.Hidden;
                C0_txt.Visibility = Visibility.Hidden;


                C1_label.Visibility = Visibility.Hidden;
                C1_txt.Visibility = Visibility.Hidden;


                C2_label.Visibility = Visibility.Hidden;
                C2_txt.Visibility = Visibility.Hidden;


                C3_label.Visibility = Visibility.Hidden;
                C3_txt.Visibility = Visibility.Hidden;

            }
        }
    }
}
