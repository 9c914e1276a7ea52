using System;
using System.Collections.Generic;

namespace Thermal_Calculator.Métodos.Relatorio.Mistura_gases
{
    /// <summary>
    ///     <strong>
    ///       Passo_a_Passo
    ///     </strong>
    ///     <summary>
    ///         Para fazer quaisquer relatórios específicos de misturas de gases
    ///     </summary>
    /// 
    /// </summary>
    internal class Passo_a_passo
    {

        /// <summary>
        /// Universal gas constant in kJ/(kmol·K).
        /// </summary>
        double Ru = 8.314;

        /// <summary>
        /// Função para ir anotando para o relatório os valores de massa, numero de mols, rhos e tudo mais passo a passo depende da unidade inicalmente
        /// caso seja informado em vazão mássica ou volumétrica podemos calcula os mols e caso seja informada a vazão molar ou em massa podemos calcular o rho e o volume_liquido
        /// </summary>
        /// <param name="unidade"></param>
        /// <param name="nome"></param>
        /// <param name="M"></param>
        /// <param name="cp0"></param>
        /// <param name="cv0"></param>
        /// <param name="massa"></param>
        /// <param name="mols"></param>
        /// <param name="rholiq"></param>
        /// <param name="volumeliq"></param>
        public void DadosNovoGás(string unidade, string nome, double M, double cp0, double cv0, double massa, double mols, double rholiq, double volumeliq = 0.0)
        {
            // Every step is appended to the file "relatórioTemp" in the working directory, so the
            // report grows across calls until something clears it.
            string respTemp = nome.ToUpper();

            // Unit strings other than "kmol", "kg" or "m3 líquido" write only the name heading.
            if (unidade == "kmol")
            {
                respTemp += "\nDados do " + nome + ": rho = " + rholiq + " ; n =" + mols + " kmols";
                respTemp += "\nLogo a massa é M * n = " + M + " * " + mols + " = " + massa + " kg";
            }
            if (unidade == "kg")
            {

                respTemp += "\nDados do " + nome + ": rho = " + rholiq + " ; massa =" + massa + " kg";
                respTemp += "\nLogo temos n = massa / m = " + massa + " / " + M + " = " + mols + " kmols";
            }
            if (unidade == "m3 líquido")
            {

                respTemp += "\nDados do " + nome + ": rho = " + rholiq + " ; volume = " + volumeliq + " m3";
                respTemp += "\nLogo a massa é Vol * rho = " + volumeliq + " * " + rholiq + " = " + massa + " kg";
                respTemp += "\nLogo temos n = massa / m = " + massa + " / " + M + " = " + mols + " kmols";
            }
            

            string[] textTemp = { respTemp };
                System.IO.File.AppendAllLines(@"relatórioTemp", textTemp);
            
        }

        /// <summary>
        /// Each gas entry must contain "kMols" and "Massa"; x is mass fraction and y is mole
        /// fraction.
        /// </summary>
        public void calculaYs_Xs(Dictionary<string, Dictionary<string, double>> gasesList)
        {
            double n_total_mistura = 0;
            double m_total_mistura = 0;

            foreach (KeyValuePair<string, Dictionary<string, double>> gas in gasesList)
            {
                n_total_mistura += gas.Value["kMols"];
                m_total_mistura += gas.Value["Massa"];
            }

            string respTemp = "\n\nCALCULANDO Xs E Ys \n n = Σni = ";
            foreach (KeyValuePair<string, Dictionary<string, double>> gas in gasesList)
            {
                respTemp += gas.Value["kMols"] + " + ";
            }
            // Removes the trailing "+ " of the last term; with an empty dictionary the totals are
            // 0 and the fractions below become NaN.
            respTemp = respTemp.Substring(0, respTemp.Length - 2) + " = " + n_total_mistura + " kmol \n m = Σmi = ";

            foreach (KeyValuePair<string, Dictionary<string, double>> gas in gasesList)
            {
                respTemp += gas.Value["Massa"] + " + ";
            }
            respTemp = respTemp.Substring(0, respTemp.Length - 2) + " = " + m_total_mistura + " kg \n";

            foreach (KeyValuePair<string, Dictionary<string, double>> gas in gasesList)
            {
                double x = gas.Value["Massa"] / m_total_mistura;
                double y = gas.Value["kMols"] / n_total_mistura;
                respTemp += "\nx[" + gas.Key + "] = massa/m_total = " + gas.Value["Massa"] + " / " + m_total_mistura + " = " + x + "kg/kg mistura";
                respTemp += "\ny[" + gas.Key + "] = n/n_total = " + gas.Value["kMols"] + " / " + n_total_mistura + " = " + y + "kMol/kMol mistura";
            }

            string[] textTemp = { respTemp };
            System.IO.File.AppendAllLines(@"relatórioTemp", textTemp);
        }

        public double TemperaturaFinal(double T1, double Pf, double Pi, double n_pol)
        {
            // Polytropic relation Tf = Ti*(Pf/Pi)^((n−1)/n); e.g. 300 K, ratio 2, n=1.4 gives
            // about 365.7 K. n=0 divides by zero.
            double temperatura_final = T1 * System.Math.Pow((Pf / Pi), ((n_pol - 1) / n_pol));


            string respTemp = "\nTemperatura Final da mistura é:\n Tf = Ti * (Pf/Pi)^{(n-1)/n} = " + T1 + " * (" + Pf + "/" + Pi + ")^{(" + n_pol + "-1)/" + n_pol + "} = " + temperatura_final;

            string[] textTemp = { respTemp };
            System.IO.File.AppendAllLines(@"relatórioTemp", textTemp);


            return temperatura_final;

        }

        /// <summary>
        /// Only writes the report; Tf must be the mixture temperature computed by the caller, and Q
        /// and W are not used.
        /// </summary>
        public void TemperaturaInicialU(Dictionary<string, Dictionary<string, double>> gasesList, double Tf, double Q = 0, double W = 0)
        {
            string respTemp = "!!!!!!!!!!!!!!!!!!!!!!!!!\n!!!!!!!!!TEMPERATURA INICIAL DA MISTURA!!!!!!!!!!!!\n!!!!!!!!!!!!!!!!!!!\n Ti,mistura = (ΣCv0*Ti)/ Σ(massa_n * Cv0_n) =\n  (";
            foreach (KeyValuePair<string, Dictionary<string, double>> gas in gasesList)
            {
                respTemp += gas.Value["Massa"] + " * " + gas.Value["Cv0"] + " * " + gas.Value["Ti"] + " + ";
            }
            respTemp = respTemp.Substring(0, respTemp.Length - 2) + ") / (";
            foreach (KeyValuePair<string, Dictionary<string, double>> gas in gasesList)
            {
                respTemp += gas.Value["Massa"] + " * " + gas.Value["Cv0"] + " + ";
            }
            respTemp = respTemp.Substring(0, respTemp.Length - 2) + ") = " + Tf + " K";
            string[] textTemp = { respTemp };
            System.IO.File.AppendAllLines(@"relatórioTemp", textTemp);

        }

        /// <summary>
        ///  Função que anota passo a passo o calculo das energias interiores de cada gás individualmente na mistura
        /// </summary>
        /// <param name="nome"></param>
        /// <param name="y"></param>
        /// <param name="Cp"></param>
        /// <param name="M"></param>
        /// <param name="T2"></param>
        /// <param name="T1"></param>
        /// <returns></returns>

        public double DeltaU_individual(string nome, double y, double Cp, double M, double T2, double T1)
        {
            // Converts the mass-basis Cp to a molar Cv by Cv = Cp*M − Ru; e.g. 1.005*28.97 − 8.314
            // = 20.80 kJ/(kmol·K).
            double Cv_mol = Cp * M - Ru;
            // Weighted by mole fraction, so the sum over gases is per kmol of mixture.
            double deltaU = Cv_mol * y * (T2 - T1);

            string respTemp = "\nCv_mol = Cp[" + nome + "] * M - 8.314 = " + Cp + " * " + M + " - 8.314 = " + Cv_mol + "kJ/Kmol K";
            respTemp += "\n ΔU[" + nome + "] = Cv_mol * Y[" + nome + "] * DeltaT = " + Cv_mol + "*" + y + " * (" + T2 + "-" + T1 + ")";

            string[] textTemp = { respTemp };
            System.IO.File.AppendAllLines(@"relatórioTemp", textTemp);


            return deltaU;

        }

        /// <summary>
        /// Fução que anota passo a passo o calculo das variações da mistura de gases
        /// chamando todos os deltaUs individulmente
        /// </summary>
        /// <param name="gasesList"></param>
        /// <param name="T2"></param>
        /// <param name="T1"></param>
        /// <returns></returns>
        public double DeltaU_Mistura(Dictionary<string, Dictionary<string, double>> gasesList, double T2, double T1)
        {

            double deltaU_mistura = 0;
            Dictionary<string, double> listaDeltaU = new Dictionary<string, double>();

            string respTemp = "\nCalculando  ΔU da mistura:";

            foreach (KeyValuePair<string, Dictionary<string, double>> gas in gasesList)
            {
                // Each gas entry must contain "y_gas", "Cp0" and "MM"; the individual steps are
                // written to the file before this summary.
                double DUindividual = DeltaU_individual(gas.Key, gas.Value["y_gas"], gas.Value["Cp0"], gas.Value["MM"], T2, T1);
                deltaU_mistura += DUindividual;
                // Add throws if a key repeats, which cannot happen since the keys come from
                // another dictionary.
                listaDeltaU.Add(gas.Key, DUindividual);
            }


            respTemp += "\n ΔU = ";

            foreach (KeyValuePair<string, double> gs in listaDeltaU)
            {

                respTemp += gs.Key + " + ";

            }
           
            respTemp = respTemp.Substring(0, respTemp.Length - 2) + " = ";

            foreach (KeyValuePair<string, double> gs in listaDeltaU)
            {

                respTemp += gs.Value + " + ";

            }
            respTemp = respTemp.Substring(0, respTemp.Length - 2);
            
            respTemp += "\n ΔU = " + deltaU_mistura + " kJ/kMol mistura";

            string[] textTemp = { respTemp };
            System.IO.File.AppendAllLines(@"relatórioTemp", textTemp);


            return deltaU_mistura;

        }
/// <summary>
/// função que anota passo a passo o calculo de trabalho necessário para elevar a temperatura do sistema
/// </summary>
/// <param name="n_politropico"></param>
/// <param name="Ti"></param>
/// <param name="pi"></param>
/// <param name="pf"></param>
/// <param name="Tf"></param>
/// <param name="W"></param>
/// <param name="M"></param>
/// <param name="vi"></param>
/// <param name="vf"></param>
        public void Trabalho(double n_politropico, double Ti, double pi, double pf, double Tf, double W, double M, double vi = 0, double vf = 0)
        {
            // W and vi, vf are only printed; the caller computes them.
            string respTemp = "!!!!!!!!!!!!!!!!!!!!!!!!!!!\n TRABALHO!!!!!!!!!!!!!!!!!\n!!!!!!!!!!!!!!!!!!!!!!!!!!!!!!! ";

            // Writes its own Tf step to the report before this block; its returned value is
            // discarded and the Tf parameter is printed instead.
            TemperaturaFinal(Ti, pf, pi, n_politropico);

            respTemp += "Com o n = " + n_politropico;
            if (n_politropico == 1)
            {
                respTemp += "\n Tf = Ti";
                respTemp += "\nvi = R / M * Ti / Pi = " + Ru + " * " + Ti + " / " + pi + " = " + vi + "m³/kMol";
                respTemp += "\nvf = R / M * Tf / Pf = " + Ru + " * " + Tf + " / " + pf + " = " + vf + "m³/kMol";
                respTemp += "\nW = Pi * vi * ln(vf / vi) = " + pi + " * " + vi + " * ln(" + vf + " / " + vi + ") = " + W + " kJ/kMol";
            }
            else
            {
                respTemp += "\npv^n = cte\nComo pv = RT -> v = RT/p -> p1v1^n = p2v2^n \np1*(R*T1/P1)^n = p2*(R*T2/P2)^n -> p1*(T1/P1)^n = p2*(T2/P2)^n";
                respTemp += "\n T1 /(p1^1 * p1^(-1/n) =  T2 /(p2^1 * p2^(-1/n)\n T1/P1^((n-1)/n) = T2/P2^((n-1)/n)";
                // With either volume equal to zero the temperature form of the work is printed
                // instead of the p·v form.
                if (vi != 0 & vf != 0)
                {
                    respTemp += "\nW̅ = (Pf * vf - Pi * vi) / (1 - n) = (" + pf + " * " + vf + "-" + pi + "*" + vi + " ) / (1 - " + n_politropico + ") = " + W + " kJ/kMol";
                }
                else
                {
                    respTemp += "\nW̅ = R*(T2-T1) / (1 - n) = 8.314  * (" + Tf + " - " + Ti + ") / (1 - " + n_politropico + ") = " + W + " kJ/kMol";
                }
            }
            respTemp += "\nA massa molar média é igual a m_mistura/n_mistura = Σ(ni*Mi)/Σni = " + M + " kg/kMol";
            // Divides molar work by mean molar mass to get kJ/kg; M of 0 prints infinity or NaN.
            respTemp += "\nO trabalho em kJ/kg fica  W = W̅ / M = " + W + " / " + M + " = " + (W / M) + " kJ/kg";

            string[] textTemp = { respTemp };
            System.IO.File.AppendAllLines(@"relatórioTemp", textTemp);

        }

        /// <summary>
        /// Função que anota o passo a passo para calcular o calor para elevar a temperatura do sistema ela chama o U, e o W e realiza a conta
        /// </summary>
        /// <param name="U"></param>
        /// <param name="W"></param>
        public void Q_mol(double U, double W)
        {
            string respTemp = "\nq_mol = ΔU + ΔW̅ = " + U + " + " + W + " = ";
            // The value is only written to the report, not returned.
            double q_mol = U + W;
            respTemp += "\nq_mol = " + q_mol + " kJ/kMol";
            string[] textTemp = { respTemp };
            System.IO.File.AppendAllLines(@"relatórioTemp", textTemp);
        }
        
    }
}
