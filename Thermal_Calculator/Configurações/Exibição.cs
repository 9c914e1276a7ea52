/*
 * Holds one shared, mutable setting for display decimal places, starting at three.
 */
namespace Thermal_Calculator.Configurações
{
    public static class Exibição
    {
        public static int CasasDecimais = 3;  
    }
}
