using Thermal_Calculator.Banco_de_dados;
using Thermal_Calculator.Estruturas;
using static Thermal_Calculator.Banco_de_dados.Interpolações;
using static Thermal_Calculator.Estruturas.SubstanciasAr;

namespace Thermal_Calculator.Métodos
{
    /// <summary>
    ///     <strong>
    ///       Misturas
    ///     </strong>
    ///     <summary>
    ///         Funções específicas para misturas
    ///     </summary>
    /// </summary>

    internal class Misturas
    {
    }
}
