namespace Thermal_Calculator.Métodos
{
    /// <summary>
    ///     <strong>
    ///       Calcular Propriedades
    ///     </strong>
    ///     <summary>
    ///       Para calcular as propriedades dos materiais e misturas
    ///     </summary>
    /// </summary>
    internal class Calculo_Propriedades
    {
    }
}
