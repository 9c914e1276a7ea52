using System.Xml.Serialization;
using System.Windows;
using Thermal_Calculator;
using Thermal_Calculator.Métodos.Relatorio.Interface;
using Thermal_Calculator.Manipular_Arquivos;
namespace Thermal_Calculator.Métodos.Relatorio.Mistura_gases
{
    /// <summary>
    ///     <strong>
    ///       Passo_a_Passo
    ///     </strong>
    ///     <summary>
    ///         Para fazer quaisquer relatórios específicos de misturas de gases
    ///     </summary>
    /// 
    /// </summary>
    internal class Passo_a_passo
    {
    }
}
