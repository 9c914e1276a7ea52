using System.Collections.Generic;
using Thermal_Calculator.Conversões;

namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    ///     <strong>
    ///       Combustivel
    ///     </strong>
    ///     <summary>
    ///       Estrutura básica das substâncias do processo de combustão, podem ser sobre o <strong>Combustivel ou Produto</strong>
    ///     </summary>
    ///     
    ///     <summary>
    ///       Chamando o método .<strong>Combustivel</strong> nas classes <strong>MisturaCombustivel</strong> respectivamente, 
    ///       é possível acessar as propriedades das substâncias que estão presentes nos relatórios.
    ///     </summary>
    /// </summary>
    public class Combustivel
    {
        /// <summary>
        /// The dictionary is ignored, so Substância stays null.
        /// </summary>
        public Combustivel(Dictionary<string, string> combustivel)
        {
            
        }

        public Substância Substância { get; set; }
    }
}
