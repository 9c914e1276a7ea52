namespace Thermal_Calculator.Métodos
{
    internal class Reação
    {
        /// <summary>
        /// Gives how many times a is contained in entrada; a of 0 yields infinity or NaN.
        /// </summary>
        public double razão_estequiometrica(double a, double entrada)
        {
            double razão = entrada / a;
            return razão;
        }
    }
}
