using Thermal_Calculator.Métodos;
using Thermal_Calculator.Conversões;
using Thermal_Calculator.Manipular_Arquivos;
using System.Xml.Serialization;
using System.Windows;

namespace Thermal_Calculator.Banco_de_dados
{
    /// <summary>
    ///     <strong>
    ///       Interpolações
    ///     </strong>
    ///     <summary>
    ///       Para interpolar uma tabela, salvo em arquivos tipo xml, pasta BancoDeDados
    ///       <br>
    ///         Cria um dicionário que faz a interpolação linear entre dois pontos
    ///     </br>
    ///     </summary>
    ///     <br></br>
    /// 
    /// <br></br>
    ///     <strong>Cada item da tabela é chamada com sua propriedade, ex: "Temperatura, Entalpia, Pr ..."  </strong>
    /// </summary>
    internal class Interpolações
    {
        /// <summary>
        /// Nested classes here are reached through "using static Interpolações" in other files, so
        /// renaming them breaks those imports.
        /// </summary>
        public class Entalpias
        {
        }
        /// <summary>
        /// Pressão and Temperatura are auto-properties with no validation; any double, including
        /// negatives, is accepted.
        /// </summary>
        public class Água
        {
            public double Pressão { get; set; }
            public double Temperatura { get; set; }
        }
    }
}
