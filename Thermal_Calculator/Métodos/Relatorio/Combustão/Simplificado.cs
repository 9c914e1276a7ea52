namespace Thermal_Calculator.Métodos.Relatorio.Combustão
{
    /// <summary>
    ///     <strong>
    ///       Simplificado
    ///     </strong>
    ///     <summary>
    ///         Relatório simplificado, sem tanta explicação e apenas com um resumo dos resultados,
    ///         para quando o usuário já é acostumado com o programa
    ///     </summary>
    /// 
    /// </summary>
    class Simplificado
    {
        /// <summary>
        /// Builds a plain-text report from already computed amounts and does no arithmetic itself.
        /// Numbers use the current culture's ToString, so the decimal separator follows the
        /// machine's locale.
        /// </summary>
        public string Produtos(double a, double b, double e, double d, double f, double g, double h, double Mcomb, double ACmol, double ACkg)
        {
                string k = "Reagentes em kmols\nCxHy:" + a.ToString() + "\n(O2+ 3.76 N2):" + b.ToString();
                k += "\nProdutos em kmols\nCO2:" + d.ToString() + "\nCO:" + e.ToString() + "\nO2:" + f.ToString() + "\nN2:" + g.ToString() + "\nH2O:" + h.ToString();
                // The same amounts are repeated in equation form; e labels CO and d labels CO2, so
                // the parameter order does not match the label order.
                k += "\nReação\n" + a.ToString() + "CxHy +" + b.ToString() + "(O2+ 3.76 N2) -> " + d.ToString() + "CO2 +" + e.ToString() + "CO +" + f.ToString() + "O2 +" + g.ToString() + "N2 +" + h.ToString() + "H2O";
                k += "\nMassa molar do combustível " + Mcomb.ToString() + "kg /kmol";
                k += "\nznACmol =" + ACmol.ToString() + "kmol ar/kmol comb\nACkg =" + ACkg.ToString() + "kg ar/kg comb";
                return k;
        }
    }

}
