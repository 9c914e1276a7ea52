using System;

namespace Thermal_Calculator.Métodos
{
    /// <summary>
    ///     <strong>
    ///       Reação
    ///     </strong>
    ///     <summary>
    ///         Arquivo para fazer quaisquer relatórios específicos de reação e retornar a String pronta para ser entregue ao relatório geral
    ///     </summary>
    ///   
    /// </summary>
    /// 
    internal class Reação
    {
    }

}
