using Thermal_Calculator.Estruturas;
using Thermal_Calculator.Conversões;
using Thermal_Calculator.Métodos;
using System.Xml.Serialization;
using System.Windows;
using Thermal_Calculator.Banco_de_dados;

namespace Thermal_Calculator.Manipular_Arquivos
{
    /// <summary>
    ///     <strong>
    ///       ArquivosTemp
    ///     </strong>
    ///     <summary>
    ///       Arquivos temporários e leitura do banco de dados em xml usados pelo programa
    ///     </summary>
    /// </summary>
    internal class ArquivosTemp
    {
    }
}
