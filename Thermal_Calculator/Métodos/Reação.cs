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
        /// <summary>
        /// Gives how many times a is contained in entrada; a of 0 yields infinity or NaN.
        /// </summary>
        public double razão_estequiometrica(double a, double entrada)
        {
            return entrada / a;
        }
    }
}
