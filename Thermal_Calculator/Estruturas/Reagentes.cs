using System.Collections.Generic;
using Thermal_Calculator.Conversões;

namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    ///     <strong>
    ///       Reagentes
    ///     </strong>
    ///     <summary>
    ///       Mistura de combustíveis e ar que entram na combustão
    ///     </summary>
    /// </summary>
    public class Reagentes
    {
        /// <summary>
        /// Both arguments are ignored, so MisturaCombustivel and Ar stay null until assigned.
        /// </summary>
        public Reagentes(Dictionary<string, Dictionary<string, string>> combustiveis, Dictionary<string, Dictionary<string, string>> ar)
        {
            
        }

        public MisturaCombustivel MisturaCombustivel { get; set; }
        public Ar Ar { get; set; }
    }
}
