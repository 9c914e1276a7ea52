using Thermal_Calculator.Banco_de_dados;
using Thermal_Calculator.Conversões;
using Thermal_Calculator.Estruturas;
using Thermal_Calculator.Manipular_Arquivos;
using Thermal_Calculator.Métodos;
using Thermal_Calculator.Métodos.Combustão;
using Thermal_Calculator.Métodos.Relatorio.Combustão;
using Thermal_Calculator.Métodos.Relatorio.Interface;
using Thermal_Calculator.Métodos.Relatorio.Mistura_gases;
using Thermal_Calculator.Properties;
using System.Windows;
using System.Windows.Controls;

namespace Thermal_Calculator
{
    public partial class Passo_a_Passo : Window
    {
    }
}
