using System;
using System.Collections.Generic;
using Thermal_Calculator.Estruturas;
using static Thermal_Calculator.Estruturas.SubstanciasAr;

namespace Thermal_Calculator.Métodos.Combustão
{
    /// <summary>
    /// <strong>
    ///       Estequiometria
    ///     </strong>
    ///     <summary>
    ///       Tudo referente a cálculos de combustão
    ///     </summary>
    ///     
    /// <summary>
    ///       Combustão Completa Teórica
    ///     </summary>
    /// </summary>
    class Teórica
    {
        public class CombustãoCompletaTeorica
        {
            Banco_de_dados.Interpolações InterpolaçõesObj = new Banco_de_dados.Interpolações();
            Substâncias SubstânciasObj = new Substâncias();
            Misturas MisturasObj = new Misturas();
            Reação ReaçãoObj = new Reação();

            /// <summary>
            /// Calcula a fração mássica dos combutíveis escolhidos à partir do arquivo 'Combustíveis.txt', tendo como parâmetros a massa especÍfica e o volume
            /// </summary>
            /// <param name="combustiveis_rho_V">lista contendo os combustíveis seguido de sua fração volumétrica e massa específica</param>
            /// <returns></returns>
            public Dictionary<string, double> CalculaX(Dictionary<string, double[]> combustiveis_rho_V)//Calcula a fração mássica dos combutíveis escolhidos à partir do arquivo 'Combustíveis.txt', tendo como parâmetros a massa especÍfica e o volume
            {
                string ExibirCalculos = "";
                Dictionary<string, double> massas_combustiveis = new Dictionary<string, double>();
                double massa_total = 0;
                ExibirCalculos += "m_total = Σmi \n";
                ExibirCalculos += "m_total = ";


                foreach (KeyValuePair<string, double[]> elemento in combustiveis_rho_V)//Soma a massa dos combustíveis para fazer o denominador da eq xi= mi/m_total
                {
                    // Mass of each fuel is the product of indices 2 and 3 of its array, which
                    // BancoDadosArray fills from the third and fourth numbers on a line. Example:
                    // 0.8 and 750 give 600 kg.
                    massa_total += elemento.Value[2] * elemento.Value[3];
                    ExibirCalculos += (elemento.Value[2] * elemento.Value[3]).ToString() + " + ";
                }
                // With an empty dictionary massa_total stays 0, and the divisions below give NaN
                // for every key.
                ExibirCalculos += " = " + massa_total.ToString() +" kg\n";

                foreach (KeyValuePair<string, double[]> elemento in combustiveis_rho_V)//Calcula a fração mássica
                {
                    // Fractions are mass over total mass, so they sum to 1. Example: masses 600
                    // and 200 give 0.75 and 0.25.
                    massas_combustiveis.Add(elemento.Key, (elemento.Value[2] * elemento.Value[3]) / massa_total);
                    // ExibirCalculos is built here but never returned or shown, so only the
                    // dictionary reaches the caller.
                    ExibirCalculos += "x[" + elemento.Key + "] = " + (elemento.Value[2] * elemento.Value[3]).ToString() + " / " + massa_total.ToString() + " = " + (elemento.Value[2] * elemento.Value[3] / massa_total).ToString() + " kg/kg mistura \n";
                }
                return massas_combustiveis;
            }

            /// <summary>
            /// Calcula a fração molar dos combutíveis escolhidos à partir do arquivo 'Combustíveis.txt" com base na entalpia de formação
            /// </summary>
            /// <param name="combustiveis_mols_entalpias">lista contendo os combustíveis seguido de seu número de mols e entalpia de formação</param>
            /// <returns></returns>
            public Dictionary<string, double> CalculaY(Dictionary<string, double[]> combustiveis_mols_entalpias)      //Calcula a fração molar dos combutíveis escolhidos à partir do arquivo 'Combustíveis.txt" com base na entalpia de formação
            {
                string ExibirCalculos = "";
                Dictionary<string, double> molares_combustiveis = new Dictionary<string, double>();
                double molar_total = 0;
                ExibirCalculos += "n_total = Σγi \n";
                ExibirCalculos += "n_total = ";

                foreach (KeyValuePair<string, double[]> elemento in combustiveis_mols_entalpias)   //Soma a quantidade de mols do combusível para fazer o denominador da eq y= γi/n_total
                {
                    // Index 0 of each array is taken as the kmol amount of that fuel.
                    molar_total += elemento.Value[0];
                    ExibirCalculos += elemento.Value[0].ToString() + " + ";
                }
                ExibirCalculos += " = " + molar_total.ToString() + " kMols";

                foreach (KeyValuePair<string, double[]> elemento in combustiveis_mols_entalpias)
                {
                    // A zero total gives NaN or infinity rather than an exception, because this is
                    // double division.
                    molares_combustiveis.Add(elemento.Key, elemento.Value[0] / molar_total);
                    ExibirCalculos += "y[" + elemento.Key + "] = " + elemento.Value[0].ToString() + " / " + molar_total.ToString() + " = " + (elemento.Value[0] / molar_total).ToString() + " kmol/kmol mistura \n";
                }
                return molares_combustiveis;
            }

            //Calcula o hrp, PCS e PCI da reação
            public string Entalpia_e_Energias(Dictionary<string, double[]> combustiveis_mols_entalpias, string estado_fisico_comb,
                                            double ya, double yb, double yd, double ye, double yf, double yh, double yg2, double x, double y, double massa_comb)
            {
                double hrp_superior = 0;
                double hrp_inferior = 0;
                double Ehf0_reagentes = 0;
                Dictionary<string, double> substancias_liquidas = SubstânciasObj.hf_LIQ();
                Dictionary<string, double> substancias_gasosas = SubstânciasObj.hf_GAS();


                // Coefficients are rounded to three decimals before use, so the enthalpies below
                // come from the rounded values, not the raw inputs.
                ya = Math.Round(ya, 3); yb = Math.Round(yb, 3); yd = Math.Round(yd, 3); ye = Math.Round(ye, 3);
                yf = Math.Round(yf, 3); yg2 = Math.Round(yg2, 3); yh = Math.Round(yh, 3);

                // O2 and N2 are elements in their reference state, so their enthalpy of formation
                // is zero. The terms that use them only keep the formula complete.
                double hfO2 = 0;         //kj/kmol
                double hfN2 = 0;         //kj/kmol
                // The indexers throw KeyNotFoundException if the property table lacks CO2, CO or
                // H2O.
                double hfCO2 = substancias_gasosas["CO2"]; //kj/kmol
                double hfCO = substancias_gasosas["CO"];    //kj/kmol
                double hfH2Oliq = substancias_liquidas["H2O"];   //kj/kmol
                double hfH2Ogas = substancias_gasosas["H2O"];   //kj/kmol

                // The higher heating value takes water in the products as liquid and the lower one
                // as gas; that choice is the only difference between these two lines. Dividing by
                // ya puts the products per kmol of fuel, as the reactants below.
                double hrp0_PCS = (yd * hfCO2 + ye * hfCO + yf * hfO2 + yg2 * hfN2 + yh * hfH2Oliq) / ya; //kJ/kmol comb
                double hrp0_PCI = (yd * hfCO2 + ye * hfCO + yf * hfO2 + yg2 * hfN2 + yh * hfH2Ogas) / ya; //kJ/kmol comb

                string exibir_hf = "\n\n\n\n\nCALCULANDO OS hrp SUPERIOR E INFERIOR \n ΔHformação:\n:";


                double soma_ns_hf = 0;
                double soma_ns = 0;

                foreach (KeyValuePair<string, double[]> elemento in combustiveis_mols_entalpias)
                {
                    soma_ns += elemento.Value[0];
                }
                foreach (KeyValuePair<string, double[]> elemento in combustiveis_mols_entalpias)
                {
                    double substancia_hf = elemento.Value[1];
                    exibir_hf += "Δhf[" + elemento.Key + "] = " + substancia_hf.ToString() + " kJ/kmol; ";
                    // The mixture's enthalpy of formation is the molar average of each fuel's hf
                    // (index 1), weighted by its share of the total kmol (index 0). Example: 1 and
                    // 3 kmol with hf -74850 and -84680 give 0.25*-74850 + 0.75*-84680 = -82222.5.
                    soma_ns_hf += (elemento.Value[0] / soma_ns) * substancia_hf; //Eh
                }
                exibir_hf += "\nΔhf[O2] = " + hfO2.ToString() + " kJ/kmol; Δhf[N2] = " + hfN2.ToString() + " kJ/kmol; Δhf[CO2] = " + hfCO2.ToString() + " kJ/kmol; Δhf[CO] = " + hfCO.ToString() + " kJ/kmol; ";
                exibir_hf += "\nΔhf[H2Oliq] = " + hfH2Oliq.ToString() + " kJ/kmol; Δhf[H2Ogas] = " + hfH2Ogas.ToString() + " kJ/kmol; \n";

                // Dividing by ya puts the reactant enthalpy per kmol of fuel. ya equal to 0 after
                // rounding gives infinity or NaN.
                Ehf0_reagentes = ((ya * soma_ns_hf) + (yb * hfO2) + (yg2 * hfN2)) / ya;

                // hrp is products minus reactants, so it is normally negative. The heating values
                // shown later use its absolute value.
                hrp_superior = hrp0_PCS - Ehf0_reagentes; // HHV    ***PCS****
                hrp_inferior = hrp0_PCI - Ehf0_reagentes; // LHV    ***PCI MASSA****

                exibir_hf += "\n hf0 dos reagente:\n hf0,reag = (";
                foreach (KeyValuePair<string, double[]> elemento in combustiveis_mols_entalpias)
                {
                    exibir_hf += "y " + elemento.Key + " * hf[" + elemento.Key + "] + ";
                }
                exibir_hf += "yO2 * hf[O2] + yN2 * hfN2) / ycomb \n";
                foreach (KeyValuePair<string, double[]> elemento in combustiveis_mols_entalpias)
                {
                    exibir_hf += (elemento.Value[0] / soma_ns).ToString() + " * (" + elemento.Value[1].ToString() + ") + ";
                }

                exibir_hf += yb.ToString() + " * " + hfO2.ToString() + " + " + yg2.ToString() + " * " + hfN2.ToString() + "\n hf0,reag = " + Ehf0_reagentes.ToString() + "kJ/kmol comb\n";

                exibir_hf += "\n hf0 dos produtos com H2O GASOSO:\n hf0,prod = ";
                exibir_hf += "(γCO2 * hf[CO2] + γCO * hf[CO] + γO2 * hf[O2] + γN2 * hfN2 + γHO2 * hf[H2O,gas]) / γcomb \n hf0,prod = " + hrp0_PCI.ToString() + "kJ/kmol comb\n";
                exibir_hf += "hrp_inferior = hf0_prod - hr0_reag = ";
                exibir_hf += hrp_inferior.ToString() + " kJ/kmol comb\n";
                // Dividing by massa_comb (molar mass) turns kJ/kmol into kJ/kg. The text itself
                // still says kJ/kmol.
                exibir_hf += "PCI[kg] = |hrp|/Mcomb " + Math.Abs(hrp_inferior / massa_comb) + "kJ/kmol comb";

                exibir_hf += "\n\n hf0 dos produtos com H2O liquido:\n hf0,prod = ";
                exibir_hf += "(γCO2 * hf[CO2] + γCO * hf[CO] + γO2 * hf[O2] + γN2 * hfN2 + γHO2 * hf[H2O,liq]) / γcomb \n hf0,prod = " + hrp0_PCS.ToString() + "kJ/kmol comb\n";
                exibir_hf += "hrp_superior = hf0_prod - hr0_reag = ";
                exibir_hf += hrp_superior.ToString() + " kJ/kmol comb\n";
                exibir_hf += "PCS[kg] = |hrp|/Mcomb " + Math.Abs(hrp_superior / massa_comb) + "kJ/kmol comb";
                return exibir_hf;
            }

            /// <summary>
            /// Only loads the formation-enthalpy tables and computes nothing with produtos or
            /// reagentes.
            /// </summary>
            public void método_dict_Entalpia_e_Energias(Dictionary<string, Dictionary<string, double>> produtos, Dictionary<string, Dictionary<string, double>> reagentes)
            {
                Dictionary<string, double> substancias_liquidas = SubstânciasObj.hf_LIQ();
                Dictionary<string, double> substancias_gasosas = SubstânciasObj.hf_GAS();


            }
        }
    }
}
