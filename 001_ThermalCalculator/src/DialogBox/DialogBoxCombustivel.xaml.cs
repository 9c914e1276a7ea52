using Thermal_Calculator.Banco_de_dados;
using Thermal_Calculator.Conversões;
using System.Windows;
using System.Windows.Controls;
using Thermal_Calculator.Métodos;
using static Thermal_Calculator.Métodos.Misturas;

namespace Thermal_Calculator.DialogBox
{
    /// <summary>
    /// Interação lógica para combustivel_DiagBox.xam
    /// </summary>
    public partial class combustivel_DiagBox : Window
    {
        #region Formula e Hform
        /// <summary>
        /// Passes the text through raw; no formula parsing or validation happens here.
        /// </summary>
        public string FormulaText
        {
            get => Entrada1.Text;
            set
            {
                Entrada1.Text = value;
            }

        }
        public double hFormText
        {
            // Invariant culture means a dot is the decimal separator regardless of system locale,
            // e.g. "-74.85" parses and "-74,85" throws or misreads. Empty text throws
            // FormatException.
            get => double.Parse(Entrada2.Text, System.Globalization.CultureInfo.InvariantCulture);
            set
            {
                // Written with the same invariant culture so the getter can read the value back.
                Entrada2.Text = value.ToString(System.Globalization.CultureInfo.InvariantCulture);
            }
        }
        #endregion
        #region Estado Físico e quantidade
        public string EstadoFisico
        {
            get
            {
                // IsChecked is bool?, so a null (indeterminate) state falls through to "GAS".
                if (escolha1.IsChecked == true)
                {
                    return "LIQ";
                }
                else
                {
                    return "GAS";
                }
            }
        }
        /// <summary>
        /// Both branches parse EntradaQ identically; Base tells whether the number is molar or
        /// mass.
        /// </summary>
        public double Quantidade
        {
            get
            {
                if (Base_molar.IsChecked == true)
                {
                    // Throws FormatException on empty or non-numeric text.
                    return double.Parse(EntradaQ.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
                else
                {
                    return double.Parse(EntradaQ.Text, System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }
        public double Densidade
        {
            get
            {
                // Same invariant-culture rule as hFormText; empty text throws.
                return double.Parse(EntradaD.Text, System.Globalization.CultureInfo.InvariantCulture);
            }
        }

        public string Base
        {
            get
            {
                // Any state other than checked, including null, is reported as "massa".
                if (Base_molar.IsChecked == true)
                {
                    return "molar";
                }
                else
                {
                    return "massa";
                }
            }
        }
        #endregion
        /// <summary>
        /// Returned as raw text; no numeric conversion here.
        /// </summary>
        public string Cp
        {
            get
            {
                return CpEntrada.Text;
            }
        }
    }
}
