namespace Thermal_Calculator.Estruturas
{   /// <summary>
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
        /// Both parts start null and must be set before a reaction can be read.
        /// </summary>
        public MisturaCombustivel MisturaCombustivel { get; set; }
        public Ar Ar { get; set; }
    }
}
