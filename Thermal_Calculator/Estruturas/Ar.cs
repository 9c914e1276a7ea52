/*
 * Describes the air entering combustion as four tables keyed by SubstanciasAr, each mapping an
 * entry to a double in kmol, kg, Y or X form.
 */
using System.Collections.Generic;
using Thermal_Calculator.Conversões;
using static Thermal_Calculator.Estruturas.SubstanciasAr;

namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    ///     <strong>
    ///       Ar
    ///     </strong>
    ///     <summary>
    ///       Composição do ar que entra na combustão
    ///     </summary>
    /// </summary>
    public class Ar
    {
        public Ar(Dictionary<string, Dictionary<string, string>> ar)
        {
            
        }

        /// <summary>
        /// SubstanciasAr does not override equality, so a lookup finds a value only with the same
        /// key instance that was added.
        /// </summary>
        public Dictionary<SubstanciasAr, double> Composição_kmol { get; set; }
        public Dictionary<SubstanciasAr, double> Composição_kg { get; set; }
        public Dictionary<SubstanciasAr, double> Y { get; set; }
        public Dictionary<SubstanciasAr, double> X { get; set; }

    }
}
