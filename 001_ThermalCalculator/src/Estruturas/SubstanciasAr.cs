using Thermal_Calculator.Banco_de_dados;
using Thermal_Calculator.Métodos.Relatorio.Interface;
using static Thermal_Calculator.Métodos.Misturas;

namespace Thermal_Calculator.Estruturas
{   /// <summary>
    ///     <strong>
    ///       SubstanciasAr
    ///     </strong>
    ///     <summary>
    ///       Substâncias básicas para o ar atmosférico, na função geral do programa sob <strong>Reagentes</strong>
    ///     </summary>
    /// </summary>
    public class SubstanciasAr
    {
        #region NitrogenioMonoatomico
        /// <summary>
        /// Each air species is a separate nested class that wraps one Substância, rather than an
        /// enum or a value.
        /// </summary>
        public class NitrogenioMonoatomico
        {
            /// <summary>
            /// Null until assigned; callers must set it before reading properties through it.
            /// </summary>
            public Substância Substância { get; set; }
        }
        #endregion
        #region N2
        public class N2
        {
            public Substância Substância { get; set; }
        }
        #endregion
        #region O2
        public class O2
        {
            public Substância Substância { get; set; }
        }
        #endregion

    }
}
