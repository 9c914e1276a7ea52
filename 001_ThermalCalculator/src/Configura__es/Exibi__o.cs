namespace Thermal_Calculator.Configurações
{
    public static class Exibição
    {
        /// <summary>
        /// Static and shared by the whole app; defaults to 0 decimal places until set.
        /// </summary>
        public static int CasasDecimais;
    }
}
