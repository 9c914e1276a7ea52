using System.Windows.Controls;
using System.Windows;
using Thermal_Calculator.Métodos.Relatorio.Mistura_gases;
using Thermal_Calculator.Manipular_Arquivos;
using Thermal_Calculator.Métodos.Relatorio.Interface;
using Thermal_Calculator.Properties;
using Thermal_Calculator.Métodos.Relatorio.Combustão;
using Thermal_Calculator.DialogBox;
using Thermal_Calculator.Banco_de_dados;
using Thermal_Calculator.Conversões;
using Thermal_Calculator.Métodos;
using Thermal_Calculator.Estruturas;

namespace Thermal_Calculator
{
    /// <summary>
    /// Thermal Calculator
    /// </summary>
    public partial class Tecnologia_do_Calor_P2 : Window
    {

    }
}
