using System.Collections.Generic;

namespace Thermal_Calculator.Estruturas
{   /// <summary>
    ///     <strong>
    ///       MisturaCombustivel
    ///     </strong>
    ///     <summary>
    ///       Composição da mistura de combustíveis
    ///     </summary>
    /// </summary>
    public class MisturaCombustivel
    {
        /// <summary>
        /// Keyed by Combustivel instances; two entries for the same fuel count as distinct keys
        /// unless equality is overridden.
        /// </summary>
        public Dictionary<Combustivel, double> Composição_kmol { get; set; }
        public Dictionary<Combustivel, double> Composição_kg { get; set; }
        /// <summary>
        /// Nothing enforces that the fractions sum to one or match the kmol and kg maps.
        /// </summary>
        public Dictionary<Combustivel, double> Y { get; set; }
        public Dictionary<Combustivel, double> X { get; set; }
    }
}
