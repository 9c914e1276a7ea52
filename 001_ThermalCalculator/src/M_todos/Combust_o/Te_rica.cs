using Thermal_Calculator.Métodos;
using Thermal_Calculator.Banco_de_dados;
using static Thermal_Calculator.Banco_de_dados.Interpolações;
using Thermal_Calculator.Estruturas;
using static Thermal_Calculator.Métodos.Relatorio.Combustão.Passo_a_passo;

namespace Thermal_Calculator.Métodos.Combustão
{
    /// <summary>
    /// <strong>
    ///       Estequiometria
    ///     </strong>
    ///     <summary>
    ///       Tudo referente a cálculos de combustão
    ///     </summary>
    ///     
    /// <summary>
    ///       Combustão Completa Teórica
    ///     </summary>
    /// </summary>
    internal class Teórica
    {
        /// <summary>
        /// Shares its name with Passo_a_passo.CombustãoCompletaTeorica, which this file imports
        /// statically; inside Teórica this nested one takes precedence.
        /// </summary>
        public class CombustãoCompletaTeorica
        {
        }
    }
}
