using Thermal_Calculator.Banco_de_dados;
using Thermal_Calculator.Conversões;
using Thermal_Calculator.Estruturas;
using Thermal_Calculator.Manipular_Arquivos;
using System.Collections.Generic;
using System.Windows;
using System.Xml.Serialization;
using static Thermal_Calculator.Métodos.Misturas;
using System.Windows.Controls;
using Thermal_Calculator.Métodos.Combustão;

namespace Thermal_Calculator.Métodos
{
    /// <summary>
    ///     <strong>
    ///       Substâncias
    ///     </strong>
    ///     <summary>
    ///         Substâncias como CO2, H2O, N2, O2 ...
    ///     </summary>
    /// 
    /// </summary>
    public class Substâncias
    {
        /// <summary>
        /// Plain public fields with no initializer, so each stays 0 until assigned; reading one
        /// before it is set yields zero, not an error.
        /// </summary>
        public double MCO2;
        public double MCO;
        public double MH2O;
        public double MO2;
        public double MO;
        public double MC;
        public double MH;
        public double MN2;
        public double Mar_padrão;
        /// <summary>
        /// Left null until assigned, unlike the double fields above which default to zero.
        /// </summary>
        public Dictionary<string, double> CxHyMassas;

        /// <summary>
        /// Nested class name matches the Cp property on combustivel_DiagBox only by coincidence;
        /// they are unrelated types.
        /// </summary>
        public class Cp
        {
        }

        public class Entalpias
        {
        }
    }
}
