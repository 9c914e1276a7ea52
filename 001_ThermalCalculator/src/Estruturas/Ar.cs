using System.Collections.Generic;

namespace Thermal_Calculator.Estruturas
{   /// <summary>
    ///     <strong>
    ///       Ar
    ///     </strong>
    ///     <summary>
    ///       Composição do ar que entra na combustão
    ///     </summary>
    /// </summary>
    public class Ar
    {
        /// <summary>
        /// Keyed by SubstanciasAr instances, so lookups use reference equality unless that class
        /// overrides Equals and GetHashCode.
        /// </summary>
        public Dictionary<SubstanciasAr, double> Composição_kmol { get; set; }
        public Dictionary<SubstanciasAr, double> Composição_kg { get; set; }
        /// <summary>
        /// Y and X are kept separately from the kmol and kg maps; nothing here keeps the four
        /// consistent.
        /// </summary>
        public Dictionary<SubstanciasAr, double> Y { get; set; }
        public Dictionary<SubstanciasAr, double> X { get; set; }
    }
}
