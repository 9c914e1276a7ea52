/*
 * Describes a fuel mixture as four tables that map each Combustivel to a double in kmol, kg, Y or
 * X form.
 */
using System.Collections.Generic;

namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    ///     <strong>
    ///       MisturaCombustivel
    ///     </strong>
    ///     <summary>
    ///       Composição da mistura de combustíveis
    ///     </summary>
    /// </summary>
    public class MisturaCombustivel
    {
        public MisturaCombustivel(Dictionary<string, Dictionary<string, string>> combustiveis)
        {
        }

        /// <summary>
        /// Combustivel does not override equality, so a lookup finds a value only with the very
        /// instance used as its key.
        /// </summary>
        public Dictionary<Combustivel, double> Composição_kmol { get; set; }
        public Dictionary<Combustivel, double> Composição_kg { get; set; }
        public Dictionary<Combustivel, double> Y { get; set; }
        public Dictionary<Combustivel, double> X { get; set; }

    }
}
