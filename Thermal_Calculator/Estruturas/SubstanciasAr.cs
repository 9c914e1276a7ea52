namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    ///     <strong>
    ///       SubstanciasAr
    ///     </strong>
    ///     <summary>
    ///       Substâncias básicas para o ar atmosférico, na função geral do programa sob <strong>Reagentes</strong>
    ///     </summary>
    /// Nested types wrap a Substância for each air species.
    /// </summary>
    public class SubstanciasAr
    {

        public class N2
        {
            public Substância Substância { get; set; }
        }

        public class O2
        {
            public Substância Substância { get; set; }

        }

        public class NitrogenioMonoatomico
        {
            public Substância Substância { get; set; }
        }
    }
}
