using System.Xml.Serialization;
using System.Windows;
using Thermal_Calculator;
using Thermal_Calculator.Banco_de_dados;
using static Thermal_Calculator.Banco_de_dados.Interpolações;
using Thermal_Calculator.Estruturas;
using static Thermal_Calculator.Estruturas.SubstanciasAr;
using static Thermal_Calculator.Banco_de_dados.Interpolações.Entalpias;


namespace Thermal_Calculator.Métodos.Relatorio.Combustão
{
    /// <summary>
    ///     <strong>
    ///       Passo_a_passo Combustão
    ///     </strong>
    ///     <summary>
    ///         Para fazer quaisquer relatórios específicos de combustão
    ///     </summary>
    /// 
    /// </summary>
    internal class Passo_a_passo
    {
        /// <summary>
        /// Same name as the nested class in Teórica; a file importing both statically must qualify
        /// which one it means.
        /// </summary>
        public class CombustãoCompletaTeorica
        {
        }
    }
}
