using System.Collections.Generic;
using Thermal_Calculator.Banco_de_dados;

namespace Thermal_Calculator.Estruturas
{   /// <summary>
    ///     <strong>
    ///       Produtos
    ///     </strong>
    ///     <summary>
    ///       Propriedades relacionadas ao produto de combustão
    ///     </summary>
    /// </summary>
    public class Produtos
    {
        #region Três constantes possíveis na combustão
        /// <summary>
        /// Keyed by Substância reference, so the same species from two objects makes two entries.
        /// </summary>
        public Dictionary<Substância, double> Composição_kmol { get; set; }
        public Dictionary<Substância, double> Composição_kg { get; set; }
        /// <summary>
        /// One temperature for the whole product mixture.
        /// </summary>
        public double Temperatura { get; set; }
        #endregion
    }
}
