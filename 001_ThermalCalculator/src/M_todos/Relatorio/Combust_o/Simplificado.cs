using System.Xml.Serialization;
using System.Windows;
using Thermal_Calculator;

namespace Thermal_Calculator.Métodos.Relatorio.Combustão
{
    /// <summary>
    ///     <strong>
    ///       Simplificado
    ///     </strong>
    ///     <summary>
    ///         Relatório simplificado, sem tanta explicação e apenas com um resumo dos resultados,
    ///         para quando o usuário já é acostumado com o programa
    ///     </summary>
    /// 
    /// </summary>
    internal class Simplificado
    {
    }
}
