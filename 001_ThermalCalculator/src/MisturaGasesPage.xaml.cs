using Thermal_Calculator.Métodos;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Thermal_Calculator.Métodos.Relatorio.Mistura_gases;
using Thermal_Calculator.Estruturas;
using Thermal_Calculator.Manipular_Arquivos;
using System.Windows.Media.Media3D;
using Thermal_Calculator.Properties;
using Thermal_Calculator.Banco_de_dados;
using Thermal_Calculator.Métodos.Relatorio.Interface;

namespace Thermal_Calculator
{
    /// <summary>
    /// MisturaGasesPage.xaml
    /// </summary>
    public partial class MisturaGasesPage : Page
    {
        /// <summary>
        /// Keyed by formula string; the trailing note names the CxHyOz form these keys are expected
        /// to take.
        /// </summary>
        public Dictionary<string, double> CxHyMassas; // CxHyOz
        /// <summary>
        /// Nested lookup: outer key picks a gas, inner key picks one of its named property values.
        /// </summary>
        public Dictionary<string, Dictionary<string, double>> gasesDadosDict;
        public double Ru;
    }
}
