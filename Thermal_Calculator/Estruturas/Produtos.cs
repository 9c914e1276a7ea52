using System.Collections.Generic;

namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    ///     <strong>
    ///       Produtos
    ///     </strong>
    ///     <summary>
    ///       Propriedades relacionadas ao produto de combustão
    ///     </summary>
    /// Product composition keyed by Substância instance, so lookups use reference equality unless
    /// Substância overrides it.
    /// </summary>
    public class Produtos
    {
        public Dictionary<Substância, double> Composição_kmol { get; set; }
        public Dictionary<Substância, double> Composição_kg   { get; set; }
        public double Temperatura { get; set; }

    }
}
