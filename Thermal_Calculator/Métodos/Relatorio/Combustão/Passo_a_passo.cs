/*
 * Builds a step-by-step combustion report and computes some of its values: theoretical and
 * incomplete reactions, air-fuel ratios, unit conversion, dew point, heat rejected and adiabatic
 * flame temperature. Each report method puts together Portuguese text with the numbers substituted
 * and adds it to the end of the file "relatórioTemp". Because of that, the order in which a caller
 * invokes these methods is the order of the sections in the file. The adiabatic temperature runs
 * as a chain. TemperaturaAdiabaticaChamada finds the product enthalpy, ChuteN2 gives a starting
 * temperature, CriadorTabelaEntalpias_Por_Temperatura walks down to bracket the target, and
 * T_Adiabatica interpolates. A fuel mixture is passed as a dictionary of named fuels, each holding
 * string fields that are parsed when needed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Thermal_Calculator.Banco_de_dados;
using static Thermal_Calculator.Banco_de_dados.Interpolações;

namespace Thermal_Calculator.Métodos.Relatorio.Combustão
{
    /// <summary>
    ///     <strong>
    ///       Passo_a_passo Combustão
    ///     </strong>
    ///     <summary>
    ///         Para fazer quaisquer relatórios específicos de combustão
    ///     </summary>
    /// 
    /// </summary>
    class Passo_a_passo
    {
        /// <summary>
        /// These helper objects are created with each Passo_a_passo and shared by its methods.
        /// SubstânciasObj supplies molar masses, the air molar mass and the formation-enthalpy
        /// tables. MisturasObj does the flow unit conversion, ReaçãoObj computes the scaling
        /// factor, and InterpolaçõesObj reads the steam table used for the dew point.
        /// </summary>
        Substâncias SubstânciasObj = new Substâncias();
        Misturas MisturasObj = new Misturas();
        Reação ReaçãoObj = new Reação();
        Thermal_Calculator.Banco_de_dados.Interpolações InterpolaçõesObj = new Thermal_Calculator.Banco_de_dados.Interpolações();
        

        /// <summary>
        /// Mcomb is never computed here, only printed. "tabelada" cites it as a table value, and
        /// "calculada" shows it as atom counts times atomic masses. Any other string leaves texto
        /// empty, but an empty line is still appended to the file. The nitrogen term uses MN2/2,
        /// the mass of one N atom, so nitrogenio_entrada is read as a count of N atoms.
        /// </summary>
        public string MassaMolar(String metodo_calculo_massa, double Mcomb, double x, double y, double z, double nitrogenio_entrada)
        {
            string texto = "";
            if (metodo_calculo_massa == "tabelada")
            {
                texto += "\n\nPela tabela: Mcomb =" + Mcomb + " kg/kMol";
            }
            if (metodo_calculo_massa == "calculada")
            {
                texto += "\n\nMcomb = x*M{C} + y*M{H} + z*M{O} + n*M{N} = " +
                        x + "*" + SubstânciasObj.MC + "+" + y + "*" + SubstânciasObj.MH + "+" + z + "*" + SubstânciasObj.MO + "+" + nitrogenio_entrada + "*" + SubstânciasObj.MN2 / 2 + " = " + Mcomb + " kg/kMol";
            }
            List<String> linhasRelatorio = new List<String> { texto };
            // AppendAllLines creates "relatórioTemp" in the current working directory when it does
            // not exist, and otherwise adds to its end. The other report methods below write the
            // same way, so nothing is ever cleared here.
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return texto;
        }
        public string MensagemInicioIncompleta()
        {
            // Opens the incomplete-combustion section. The "<bloco>" tag is written as plain text
            // and is not read anywhere in this class.
            string texto = "<bloco> COMBUSTÃO INCOMPLETA \n";
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return texto;
        }
        /// <summary>
        /// Lists the product moles exactly as the caller gives them, next to molar masses from
        /// SubstânciasObj; water is not part of this list.
        /// </summary>
        public string Produtos(double γCO2, double γCO, double γO2, double γN2)
        {
            string texto = "Produtos:\n";
            texto += "MCO2 = " + SubstânciasObj.MCO2 + "kg/kmol   γCO2,prod = " + γCO2 + " kmol\n";
            texto += "MCO = " + SubstânciasObj.MCO + "kg/kmol   γCO,prod = " + γCO + " kmol\n";
            texto += "MO2 = " + SubstânciasObj.MO2 + "kg/kmol   γO2,prod = " + γO2 + " kmol\n";
            texto += "MN2 = " + SubstânciasObj.MN2 + "kg/kmol   γN2,prod = " + γN2 + " kmol\n";
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return texto;
        }

        public string EquilibrioQuimico(double γcomb, double γAr, double γCO2, double γCO, double γO2, double γH2O, double γN2, double x, double y, double N_entrada)
        {
            // Each mole count is rounded to three decimals before it goes into the text. This
            // keeps long binary fractions out of the report. Only the local copies change, because
            // doubles are passed by value.
            γcomb = Math.Round(γcomb, 3);
            γAr = Math.Round(γAr, 3);
            γCO2 = Math.Round(γCO2, 3);
            γCO = Math.Round(γCO, 3);
            γO2 = Math.Round(γO2, 3);
            γN2 = Math.Round(γN2, 3);
            γH2O = Math.Round(γH2O, 3);

            double γcombPad = γcomb / γcomb;
            double γArPad = γAr / γcomb;
            double γCO2Pad = γCO2 / γcomb;
            double γCOPad = γCO / γcomb;
            double γO2Pad = γO2 / γcomb;
            double γN2Pad = γN2 / γcomb;
            double γH2OPad = γH2O / γcomb;

            γcombPad = Math.Round(γcombPad, 3);
            γArPad = Math.Round(γArPad, 3);
            γCO2Pad = Math.Round(γCO2Pad, 3);
            γCOPad = Math.Round(γCOPad, 3);
            γO2Pad = Math.Round(γO2Pad, 3);
            γN2Pad = Math.Round(γN2Pad, 3);
            γH2OPad = Math.Round(γH2OPad, 3);


            String texto = "";
            // Each line shows one element balance (C, H, O, N) with numbers filled in. The values
            // come from the caller; this method only formats them and does not solve the balances.
            texto += "\n\nC:    γcomb = (γCO2 + γCO)/x = (" + γCO2 + " + " + γCO + ")/" + x + " = " + γcomb + " kmol";
            texto += "\nH:    γH2O = (Y * γCO)/x = (" + y + " + " + γcomb + ")/" + x + " = " + γH2O + " kmol";
            texto += "\nO:    γAr = (2 * γCO2 + 2 * γO2,Produtos + γH2O + γCO - γcomb * z)/2  = (2 * " + γCO2 + " + 2 * " + γO2 + " + " + γH2O + " + " + γCO + ")/2 = " + γAr + " kmol";
            texto += "\nN:    γN2 = 3.76 * γO2 + γMistura * nitrogenio_mistura / 2 = " + γN2 + "kmol";
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return texto;
        }
        /// <summary>
        /// ACmol and ACkg arrive already computed and are only shown with their formulas. The 4.76
        /// is 1 kmol O2 plus 3.76 kmol N2 per kmol O2 of air, so γAr counts the O2 in the air. The
        /// reaction is printed first with the caller's coefficients, then again per kmol of fuel.
        /// </summary>
        public string ArCombustivel(double γcomb, double γAr, double γCO2, double γCO, double γO2, double γN2, double γH2O, double ACmol, double Mcomb, double ACkg)
        {
            string texto = "";
            texto += "\nACmol = (1+3.76) * γAr/γcomb = 4.76 * " + γAr + "/" + γcomb + " = " + ACmol + " kmolAr/kmolComb";
            texto += "\nACkg = ACmol * Mar / Mcomb = " + ACmol + "*" + SubstânciasObj.Mar_padrão + "/" + Mcomb + " = " + ACkg + " kgAr/kgComb";
            texto += "\n<print><!real!>" + "ACmol = " + ACmol + " kmolAr/kmolComb";
            texto += "\n<print><!real!>" + "ACkg = " + ACkg + " kgAr/kgComb";
            texto += "\n\nReação\n" + γcomb + "Mistura +" + γAr;
            texto += "(O2+ 3.76 N2) -> " + γCO2 + "CO2 +" + γCO + "CO +" + γO2 + "O2 +" + γN2 + "N2 +" + γH2O + "H2O";
            //Relatório Mols
            γAr /= γcomb;
            // This and the neighbouring divisions rescale every coefficient to one kmol of fuel,
            // all using the original γcomb as the divisor. If γcomb is 0 they produce infinity or
            // NaN.
            γCO2 /= γcomb;
            γCO /= γcomb;
            γO2 /= γcomb;
            γN2 /= γcomb;
            γH2O /= γcomb;
            // γcomb must be divided by itself last. If it were done first, γcomb would already be
            // 1 and the other divisions would leave their values unscaled. With γcomb 2 and γAr 4,
            // γAr becomes 2 and γcomb becomes 1.
            γcomb /= γcomb;

            // Rounding to three places is for printing only. After the division, γcomb is exactly
            // 1 for any non-zero input.
            γcomb = Math.Round(γcomb, 3);
            γAr = Math.Round(γAr, 3);
            γCO2 = Math.Round(γCO2, 3);
            γCO = Math.Round(γCO, 3);
            γO2 = Math.Round(γO2, 3);
            γN2 = Math.Round(γN2, 3);
            γH2O = Math.Round(γH2O, 3);
            double γcombPad = γcomb / γcomb;
            double γArPad = γAr / γcomb;
            double γCO2Pad = γCO2 / γcomb;
            double γCOPad = γCO / γcomb;
            double γO2Pad = γO2 / γcomb;
            double γN2Pad = γN2 / γcomb;
            double γH2OPad = γH2O / γcomb;
            γcombPad = Math.Round(γcombPad, 3);
            γArPad = Math.Round(γArPad, 3);
            γCO2Pad = Math.Round(γCO2Pad, 3);
            γCOPad = Math.Round(γCOPad, 3);
            γO2Pad = Math.Round(γO2Pad, 3);
            γN2Pad = Math.Round(γN2Pad, 3);
            γH2OPad = Math.Round(γH2OPad, 3);
            // This second reaction line shows the same reaction as the one built above, now with
            // coefficients per kmol of fuel.
            texto += "\nCom 1 kmol de comb:\n" + γcomb + "<print><!real!>Mistura +" + γAr;
            texto += "(O2+ 3.76 N2) -> " + γCO2 + "CO2 +" + γCO + "CO +" + γO2 + "O2 +" + γN2 + "N2 +" + γH2O + "H2O";


            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return texto;
        }

        /// <summary>
        /// ConversãoUnidade returns an array. As the report line entrada * k = saida shows, element
        /// 0 is the converted flow and element 1 is the factor k. The method is called twice with
        /// the same arguments, once for each element.
        /// </summary>
        public string VasãoCombustivel(String unidadeEntrada, String unidadeSaída, double entrada, double MMolar)
        {
            string texto = "";
            double k = MisturasObj.ConversãoUnidade(MMolar, unidadeEntrada, unidadeSaída, entrada)[1];
            double saida = MisturasObj.ConversãoUnidade(MMolar, unidadeEntrada, unidadeSaída, entrada)[0];
            texto += "Passando a vasão de " + unidadeEntrada + " para " + unidadeSaída + ":\n";
            texto += entrada + " " + unidadeEntrada + " * " + k + " = " + saida + " " + unidadeSaída;
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return texto;
        }


        public string razão_estequiometrica(double γCombustivel, double entrada)
        {
            // The factor comes from ReaçãoObj, and the text presents it as the fuel flow in moles
            // over the fuel coefficient. For example, 5 over 0.5 gives k = 10. The method returns
            // the report text, not the factor.
            double constanteR = ReaçãoObj.razão_estequiometrica(γCombustivel, entrada);
            string texto = "\nO coeficiente estequiométrico que multiplicará tudo é dado por: \n" +
                "k=vazãoCombustivelMols/γcombustivel"+
                "\nk = "+ entrada + "/"+ γCombustivel +" = "+ constanteR;
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return texto;
        }
        /// <summary>
        /// Each coefficient is scaled by k and rounded to three places; for example, 0.125 with k =
        /// 8 prints as 1. Only the text leaves this method.
        /// </summary>
        public string novaRazãoEstequiometrica(double k_γcombustível, double k_γPad, double k_γco2, double k_γco, double k_γo2, double k_γn2, double k_γh2o, double k)
        {
            String texto = "\nMultiplicando tudo por k temos:";
            k_γcombustível = Math.Round(k_γcombustível * k, 3);
            k_γPad = Math.Round(k_γPad * k, 3);
            k_γco2 = Math.Round(k_γco2 * k, 3);
            k_γco = Math.Round(k_γco * k, 3);
            k_γo2 = Math.Round(k_γo2 * k, 3);
            k_γn2 = Math.Round(k_γn2 * k, 3);
            k_γh2o = Math.Round(k_γh2o * k, 3);
            texto += "\nMultiplicando tudo por k temos:\n\nReação\n" + k_γcombustível + "Mistura +" + k_γPad;
            texto += "(O2+ 3.76 N2) -> " + k_γco2 + "CO2 +" + k_γco + "CO +" + k_γo2 + "O2 +" + k_γn2 + "N2 +" + k_γh2o + "H2O";
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return texto;
        }


        /// <summary>
        /// Actual over theoretical air-fuel ratio. For example, 11.9 / 9.52 = 1.25, meaning 25 %
        /// more air than theoretical. An ACTeorico of 0 gives infinity or NaN. The ratio is
        /// returned, and its line is appended to the file.
        /// </summary>
        public double RazãoArTeorico(double ACTeorico, double ACIncompleto)
        {
            double RazãoAr = ACIncompleto/ACTeorico;
            string texto = "A razão de ar experimenta contra o teorico é dada por ACmol / ACteorico = " + ACIncompleto + "/" + ACTeorico + " = "+ RazãoAr;
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return RazãoAr;
        }
        /// <summary>
        /// Computes a dew point. It takes the partial pressure of one product gas from its share of
        /// the moles and interpolates the saturation temperature from a pressure-temperature table.
        /// The result goes only to the report file.
        /// </summary>
        public void TemperaturaOrvalho(double gas_estudo, double[] gases, double pressão_ambiente)
        {
            double numerador = 0;
            double pp;
            string arquivo_busca;
            foreach (double valor in gases)
            {             
                numerador += valor; 
            }
            // The partial pressure is the ambient pressure times gas_estudo over the sum of the
            // gases array. For example, 101.325 kPa with 2 kmol of water among 10.52 kmol gives
            // about 19.26 kPa. An empty array makes the sum 0, so pp becomes infinity or NaN.
            pp = (pressão_ambiente* gas_estudo) / (numerador);
            arquivo_busca = "agua_vapor.xml";
            // The table is read from "agua_vapor.xml". Its keys are compared with pp, so they act
            // as pressures and the values as temperatures.
            Dictionary<double, double> T_P = InterpolaçõesObj.Xml_Dict(arquivo_busca);
            double T_1 = 0;
            double T_2 = 0;
            double P_1 = 0;
            double P_2 = 0;
            // The scan takes the dictionary's enumeration order as rising pressure. It keeps the
            // last entry at or below pp as (P_1, T_1) and stops at the first entry above it as
            // (P_2, T_2). If pp is below the first key, P_1 and T_1 stay 0. If it is above every
            // key, P_2 and T_2 stay 0.
            foreach (KeyValuePair<double, double> item in T_P)
            {
                if (item.Key > pp)
                {
                    P_2 = item.Key;
                    T_2 = item.Value;
                    break;
                }
                else
                {
                    P_1 = item.Key;
                    T_1 = item.Value;
                }
            }
            // Linear interpolation between the two bracketing points. With P_1 = 10, T_1 = 40, P_2
            // = 20, T_2 = 60 and pp = 15: ((5 * 40) + (5 * 60)) / 10 = 50.
            double T_orv = (((P_2 - pp) * T_1) + ((pp - P_1) * T_2)) / (P_2 - P_1);
            
            string texto = "\n<bloco> T orvalho\n" +
                "Calculando a pressão parcial da água nos produtos:\n"+
                " γH2O/γProdutos = γH2O/(γCO2 + γCO + γO2 + γN2 + γH2O) = ";
            texto += "\n   = " + gas_estudo + " / (";
            foreach (double valor in gases)
            {              
                texto += valor + " + ";
            }
            // The loop leaves a trailing "+ ". Cutting two characters turns "2 + 8.52 + " into "2
            // + 8.52 " before ") =" is added.
            texto = texto.Substring(0, texto.Length - 2);
            texto +=") = "+pp+" kPa\n"+
                    " Interpolando os valores:\n";
            texto += "T_orv = ((P2-Pparcial)*T1 + (Pparcial-P1)*T2)/(P2-P1) = (("+ P_2 + "-"+ pp + ")*" + T_1 +" + ("+ pp + "-"+ P_1 + ")*"+ T_2+")/(" + P_2 + "-"+ P_1 + ") = " + T_orv + " °C";
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
        }
        /// <summary>
        /// Computes (Q − W) per kmol of fuel as the products' enthalpy minus the reactants'
        /// enthalpy. Each species counts its formation enthalpy plus the value Entalpias gives at
        /// its temperature. The text and the number are built side by side.
        /// </summary>
        public void PotenciaRejeitadaComoCalor(double T_combustivel, double T_ar, double T_produtos, Dictionary<string, Dictionary<string, string>> combustiveis, string estado_fisico_comb, double γcombustivel, double γar, double γCO2prod, double γCOprod, double γArprod, double γN2, double γH2Oprod)
        {

            //Relatorio
            Entalpias EntalpiaObj2 = new Entalpias();
            γcombustivel = Math.Round(γcombustivel, 3);
            γar = Math.Round(γar, 3);
            γCO2prod = Math.Round(γCO2prod, 3);
            γCOprod = Math.Round(γCOprod, 3);
            γArprod = Math.Round(γArprod, 3);
            γN2 = Math.Round(γN2, 3);
            γH2Oprod = Math.Round(γH2Oprod, 3);
            // Rounded coefficients are divided by the fuel moles, so every term below is per kmol
            // of fuel and γcomb is 1. γArPad is the O2 carried in by the air, and γArProdPad is
            // the O2 left in the products.
            double γcomb = γcombustivel / γcombustivel;
            double γArPad = γar / γcombustivel;
            double γCO2prodPad = γCO2prod / γcombustivel;
            double γCOprodPad = γCOprod / γcombustivel;
            double γArProdPad = γArprod / γcombustivel;
            double γNPad = γN2 / γcombustivel;
            double γH2OprodPad = γH2Oprod / γcombustivel;
            γcomb = Math.Round(γcomb, 3);
            γArPad = Math.Round(γArPad, 3);
            γCO2prodPad = Math.Round(γCO2prodPad, 3);
            γCOprodPad = Math.Round(γCOprodPad, 3);
            γArProdPad = Math.Round(γArProdPad, 3);
            γNPad = Math.Round(γNPad, 3);
            γH2OprodPad = Math.Round(γH2OprodPad, 3);

            Dictionary<string, double> hf_GAS = SubstânciasObj.hf_GAS();
            Dictionary<string, double> hf_LIQ = SubstânciasObj.hf_LIQ();
            double hf_O2 = 0.0;
            double hf_N2 = 0.0;
            double hf_CO2_gas = hf_GAS["CO2"];
            double hf_CO_gas = hf_GAS["CO"];
            double hf_H2O_gas = hf_GAS["H2O"];
            string texto = "<bloco> PotenciaRejeitada\n";
            //Dados importantes para a resolução do problema
            double total_kMols = 0;
            // The total of "kMols" over all fuels turns each fuel's moles into a mole fraction
            // below. A total of 0 makes those weights NaN.
            foreach (KeyValuePair<string, Dictionary<string, string>> entrada in combustiveis)
            {
                total_kMols += Double.Parse(entrada.Value["kMols"]);
            }
            


            //Relatório intermediário
            foreach (KeyValuePair<string, Dictionary<string, string>> entrada in combustiveis)
            {
                double hf_i = Double.Parse(entrada.Value["Hf0"]);
                texto += "Δhf[" + entrada.Key + "] = " + hf_i + " kJ/kmol; ";
            }
            texto += "\nΔhf[O2] = " + hf_O2 + " kJ/kmol; Δhf[N2] = " + hf_N2 + " kJ/kmol; Δhf[CO2] = " + hf_CO2_gas + " kJ/kmol; Δhf[CO] = " + hf_CO_gas + " kJ/kmol; ";
            texto += "\nΔhf[H2Ogas] = " + hf_H2O_gas + " kJ/kmol; \n";
            texto += "\nθ = (Tref + (T_comb - Tref) / 2) / 1000 = " + ((298.15 + (T_combustivel - 298.15) / 2 )/1000);

            //Relatorio
            texto += "\nPotencia rejeitada como calor :\n H/n_comb = Σ{p} γj*(hf0 + Δh)j - Σ{r} γi*(hf0 + Δh)i ";
            // The formula text lists one term per fuel in dictionary order, so the reactant line
            // follows the order in which the caller filled combustiveis.
            texto += "\nH/n_comb = ( {γCO2 * (hf0 + Δh)CO2 + γCO * (hf0 + Δh)CO + γO2 * (hf0 + Δh)O2 + γN2 * (hf0 + Δh)N2 + γH2O * (hf0 + Δh)H2Ovapor }_produtos -  ";
            texto += "{";
            foreach (KeyValuePair<string, Dictionary<string, string>> entrada in combustiveis)
            {
                texto += "γ" + entrada.Key + " * (hf0 + Δh)" + entrada.Key + " + ";
            }
            texto += "γO2 * (hf0 + Δh)O2 + γN2 * (hf0 + Δh)N2}_reagentes ) / n_comb =";
            // The numbers printed here for the products are the same expression that deltaH
            // evaluates below. Changing one without the other makes the report disagree with the
            // result.
            texto += "\n  = ({"+γCO2prodPad+" * (" + EntalpiaObj2.CO2(T_produtos)+ " + " + hf_CO2_gas + ") + "+ γCOprodPad + " * (" + EntalpiaObj2.CO(T_produtos) +" + " + hf_CO_gas + ") + "+γArProdPad + " * (" + EntalpiaObj2.O2(T_produtos) +" + " + hf_O2 + ") + "+γNPad + " * (" + EntalpiaObj2.N2(T_produtos) +" + " + hf_N2 + ") + "+γH2OprodPad + " * (" + EntalpiaObj2.H2O(T_produtos) +" + " + hf_H2O_gas + ")}";
            texto += " - {";
            double H_reagentes = 0.0;
            foreach (KeyValuePair<string, Dictionary<string, string>> entrada in combustiveis)
            {               
                //Acrescentando um somatório simples que na realidade serve mais para questões de estilo
                double somatorio = 0.0;
                //hf_i é a entalpia de formação do combustivel
                double hf_Comb = 0.0;
                double temp_i = 0.0; 
                
                // Each fuel adds its mole fraction times (Hf0 + Cp * MM * (T_combustivel −
                // 298.15)). The sensible part is zero when the fuel enters at 298.15 K. For
                // example, Cp 2.2, MM 44 and T 348.15 give 2.2 * 44 * 50 = 4840. Double.Parse uses
                // the current culture, and a missing key throws KeyNotFoundException.
                double multiplicador_mi = (Double.Parse(entrada.Value["kMols"]) / total_kMols);
                double hf_i = Double.Parse(entrada.Value["Hf0"]);
                hf_Comb = hf_i;
                temp_i = Double.Parse(entrada.Value["Cp"]) * Double.Parse(entrada.Value["MM"]) * (T_combustivel - 298.15);
                somatorio += multiplicador_mi * (hf_Comb + temp_i);
                //Continuação montagem do relatorio
                texto += multiplicador_mi + "* [" + hf_i + " + " + (Double.Parse(entrada.Value["Cp"])) + "*"+ Double.Parse(entrada.Value["MM"]) + " * (" + (T_combustivel) + " - 298.15)] + ";
                H_reagentes += somatorio;
            }
            texto += γArPad + " * (" +EntalpiaObj2.O2(T_ar)+ " + " + hf_O2 + ") + "+γNPad + " * (" +EntalpiaObj2.N2(T_ar)+" + " + hf_N2 + ")}) / " +γcomb+ "    [kJ/kMol]";
            // This overwrites H_reagentes with the total reactant enthalpy per kmol of fuel. Because γcomb
            // is 1 after normalisation, the fuel sum enters without scaling. The air side uses the
            // O2 moles as γArPad, and the N2 moles are taken from the product N2 count.
            H_reagentes = γcomb * H_reagentes + γArPad * (hf_O2 + EntalpiaObj2.O2(T_ar)) + γNPad * (hf_N2 + EntalpiaObj2.N2(T_ar));
            // deltaH is the products' enthalpy minus the reactants' enthalpy per kmol of fuel,
            // matching the report's (Q − W)/n_comb. For example, products at −800000 and reactants
            // at −75000 give −725000, a negative value that shows heat leaving.
            double deltaH = (γCO2prodPad * (EntalpiaObj2.CO2(T_produtos) + hf_CO2_gas) + γCOprodPad * (EntalpiaObj2.CO(T_produtos) + hf_CO_gas) + γArProdPad * (EntalpiaObj2.O2(T_produtos) + hf_O2) + γNPad * (EntalpiaObj2.N2(T_produtos) + hf_N2) + γH2OprodPad * (EntalpiaObj2.H2O(T_produtos) + hf_H2O_gas)) - H_reagentes;
            texto += "\n\n(Q-W)/n_comb = " + deltaH + " kJ/Kmol_comb";
            texto += "\n<print><!real!>" + "Δh = " + deltaH + " kJ/Kmol_comb";
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
        }

        /// <summary>
        /// Finds the adiabatic flame temperature. The reactant enthalpy is built as in
        /// PotenciaRejeitadaComoCalor, and the product formation enthalpies are subtracted to get
        /// the sensible enthalpy the products must hold. That value seeds the N2 guess, the
        /// bracketing table and the final interpolation, in that order.
        /// </summary>
        public void TemperaturaAdiabaticaChamada(double T_combustivel, double T_ar, Dictionary<string, Dictionary<string, string>> combustiveis, string estado_fisico_comb, double γcombustivel, double γar, double γCO2prod, double γCOprod, double γArprod, double γN2, double γH2Oprod)
        {

            Entalpias EntalpiaObj = new Entalpias();            
            γcombustivel = Math.Round(γcombustivel, 3);
            γar = Math.Round(γar, 3);
            γCO2prod = Math.Round(γCO2prod, 3);
            γCOprod = Math.Round(γCOprod, 3);
            γArprod = Math.Round(γArprod, 3);
            γN2 = Math.Round(γN2, 3);
            γH2Oprod = Math.Round(γH2Oprod, 3);
            double γcomb = γcombustivel / γcombustivel;
            double γArPad = γar / γcombustivel;
            double γCO2prodPad = γCO2prod / γcombustivel;
            double γCOprodPad = γCOprod / γcombustivel;
            double γArProdPad = γArprod / γcombustivel;
            double γNPad = γN2 / γcombustivel;
            double γH2OprodPad = γH2Oprod / γcombustivel;
            γcomb = Math.Round(γcomb, 3);
            γArPad = Math.Round(γArPad, 3);
            γCO2prodPad = Math.Round(γCO2prodPad, 3);
            γCOprodPad = Math.Round(γCOprodPad, 3);
            γArProdPad = Math.Round(γArProdPad, 3);
            γNPad = Math.Round(γNPad, 3);
            γH2OprodPad = Math.Round(γH2OprodPad, 3);

            Dictionary<string, double> hf_GAS = SubstânciasObj.hf_GAS();
            Dictionary<string, double> hf_LIQ = SubstânciasObj.hf_LIQ();
            double hf_O2 = 0.0;
            double hf_N2 = 0.0;
            double hf_CO2_gas = hf_GAS["CO2"];
            double hf_CO_gas = hf_GAS["CO"];
            double hf_H2O_gas = hf_GAS["H2O"];
            //Dados importantes para a resolução do problema
            double total_kMols = 0;
            foreach (KeyValuePair<string, Dictionary<string, string>> entrada in combustiveis)
            {
                total_kMols += Double.Parse(entrada.Value["kMols"]);
            }
            string texto = "\n<bloco> Temp adiabatica\n" +
                "Calculando a temperatura adiabatica de chama:\n";
            texto += "\nθ = (Tref + (T_comb - Tref) / 2) / 1000 = " + ((298.15 + (T_combustivel - 298.15) / 2) / 1000);
            texto += "\n(Q-W)/n = 0 = H{p} - H{r} = Σ{p} γj (hf0 + Δh) - Σ{r} γi (hf0 + Δh)\nH{r} = ( ";
            foreach (KeyValuePair<string, Dictionary<string, string>> entrada in combustiveis)
            {
                texto += "γ" + entrada.Key + " * (hf0 + Δh)" + entrada.Key + " + ";
            }
            texto += "γO2 * (hf0 + Δh)O2 + γN2 * (hf0 + Δh)N2 ) / n_comb = ";
            double H_reagentes = 0.0;
            foreach (KeyValuePair<string, Dictionary<string, string>> entrada in combustiveis)
            {
                //Acrescentando um somatório simples que na realidade serve mais para questões de estilo
                double somatorio = 0.0;
                //hf_i é a entalpia de formação do combustivel
                double hf_Comb = 0.0;
                double temp_i = 0.0;

                double multiplicador_mi = (Double.Parse(entrada.Value["kMols"]) / total_kMols);
                double hf_i = Double.Parse(entrada.Value["Hf0"]);
                hf_Comb = hf_i;
                temp_i = Double.Parse(entrada.Value["Cp"]) * Double.Parse(entrada.Value["MM"]) * (T_combustivel - 298.15);
                somatorio += multiplicador_mi * (hf_Comb + temp_i);
                //Continuação montagem do relatorio
                texto += multiplicador_mi + "* [" + hf_i + " + " + (Double.Parse(entrada.Value["Cp"])) + "*" + Double.Parse(entrada.Value["MM"]) + " * (" + (T_combustivel) + " - 298.15)] + ";
                H_reagentes += somatorio;
            }
            texto += γArPad + " * (" + EntalpiaObj.O2(T_ar) + " + " + hf_O2 + ") + " + γNPad + " * (" + EntalpiaObj.N2(T_ar) + " + " + hf_N2 + ")}) / " + γcomb + "    [kJ/kMol]";
            // The air adds its O2 and N2 at T_ar. The N2 entering is taken as the product N2 count
            // γNPad, so any N2 released from the fuel is counted on this side too.
            H_reagentes += γArPad * (hf_O2 + EntalpiaObj.O2(T_ar)) + γNPad * (hf_N2 + EntalpiaObj.N2(T_ar));
            // γcomb is already 1, so this division does not change H_reagentes unless the rounded
            // γcomb is not 1.
            H_reagentes /= γcomb;
            texto += "\nH{r} = " + H_reagentes + " kJ/kMol";
            //---------------------Calculo h produtos------------------
            double γN2_prod = γCO2prodPad + γCOprodPad + γArProdPad + γNPad + γH2OprodPad;
            // The sum of all product coefficients is used as if every product were N2. The
            // per-kmol enthalpy can then be looked up on a single N2 curve to pick a starting
            // temperature.
            texto += "\n\nConsiderando todos os produtos N2 temos:\nn_N2 = " + γCO2prodPad + "+" + γCOprodPad + "+" + γArProdPad + "+" + γNPad + "+" + γH2OprodPad + " = " + γN2_prod + " kMol";
            texto += "\n\n [" + γCO2prodPad + "*ΔhCO2 + " + γCOprodPad + "*ΔhCO + " + γArProdPad + "*ΔhO2 + " + γNPad + "*ΔhN2 + " + γH2OprodPad + "*ΔhH2O]_produtos = h{r} - (" + γCO2prodPad + "*hf0CO2 + " + γCOprodPad + "*hf0CO + " + γH2OprodPad + "*hf0H2O";
            texto += "\n = " + H_reagentes + " - (" + γCO2prodPad + "*" + hf_CO2_gas + " + " + γCOprodPad + "*" + hf_CO_gas + " + " + γH2OprodPad + "*" + hf_H2O_gas + ")";
            // With no heat or work, the products' enthalpy equals H_reagentes, so their sensible
            // part is H_reagentes minus their formation enthalpies. O2 and N2 are left out because
            // their hf is 0. For example, −75000 − (−877000) = 802000.
            double prodI = H_reagentes - (γCO2prodPad * hf_CO2_gas + γCOprodPad * hf_CO_gas + γH2OprodPad * hf_H2O_gas);
            texto += "\n [" + γCO2prodPad + "*ΔhCO2 + " + γCOprodPad + "*ΔhCO + " + γArProdPad + "*ΔhO2 + " + γNPad + "*ΔhN2 + " + γH2OprodPad + "*ΔhH2O]_produtos = " + prodI + " kJ/kMol combustível";
            // Divides by the total product moles. For example, 802000 / 10.52 ≈ 76236 per kmol,
            // the value ChuteN2 searches for.
            double prodIII = prodI / γN2_prod;
            //---------Relatório-------------
            texto += "\n<print><!real!>" + "Δh = " + prodI + " kJ/kMol combustível";
            texto += "\nDividindo pelo número de kmols dos produtos:\nΔhᵀᵖₙ₂ = " + prodI + "/" + γN2_prod + " = " + prodIII + " kJ/kMol_N2";
            //---------Tabela     
            texto += "\n<bloco> Tabela";
            double chute_inicial_N2 = ChuteN2(prodIII);
            texto += "\nChute inicial segundo a tabela N2 com T = " + chute_inicial_N2 + " K";
            // This text must be written before the next two calls, because they append the table
            // and the interpolated temperature to the same file.
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            var rangeT_H = CriadorTabelaEntalpias_Por_Temperatura(chute_inicial_N2, prodI, γCO2prodPad, γCOprodPad, γArProdPad, γNPad, γH2OprodPad);
            T_Adiabatica(rangeT_H, prodI);
        }
        /// <summary>
        /// Steps the temperature up from 0 in 100 K increments until the N2 enthalpy reaches the
        /// target, so the guess is the first hundred at or above it. Entalpias.N2 is assumed to
        /// rise with temperature.
        /// </summary>
        public double ChuteN2(double h_prod_N2)
        {
            Entalpias EntalpiaObj = new Entalpias();
            double temp = 0;
            double h = EntalpiaObj.N2(temp);
            while (h < h_prod_N2)
            {
                temp += 100;
                h = EntalpiaObj.N2(temp);
            }
            // Above 2000 K an odd hundred is pushed to the next even one: 2100 becomes 2200, while
            // 1800 or 2400 stay. The guess then lies on the 200 K grid that the table uses above
            // 2000 K.
            if (temp > 2000 && (temp / 100 % 2 == 1))
            {
                temp += 100;
            }
            return temp;
        }
        /// <summary>
        /// Walks down from T_inicial, summing coefficient times gas enthalpy at each temperature,
        /// until the sum is no longer above the target. It returns the last two temperatures with
        /// their sums, one on each side of the target. Gases whose rounded coefficient is 0 are
        /// skipped.
        /// </summary>
        public Dictionary<double, double> CriadorTabelaEntalpias_Por_Temperatura(double T_inicial, double h_SubirTemperatura_prod, double γCO2, double γCO, double γO2, double γN2, double γH2O)
        {
            γCO2 = Math.Round(γCO2, 3);
            γCO = Math.Round(γCO, 3);
            γO2 = Math.Round(γO2, 3);
            γN2 = Math.Round(γN2, 3);
            γH2O = Math.Round(γH2O, 3);
            Entalpias EntalpiaObj = new Entalpias();
            string texto = "";
            texto += "\n-------------------------------------------------------";
            Dictionary<string, double> gases = new Dictionary<string, double> { { "CO2", γCO2 }, { "CO", γCO }, { "O2", γO2 }, { "N2", γN2 }, { "H2O", γH2O } };
            // Only the first element of this starting pair is used: the first pass shifts
            // T_inicial into both slots, and rangeH starts as zeros.
            double[] rangeT = new double[2] { T_inicial, T_inicial + 200 };
            double[] rangeH = new double[2];
            string controle = "s";
            while (controle == "s")
            {
                texto += "\nT = " + T_inicial + " K:";
                double somatorio = 0.0;
                foreach (var item in gases)
                {
                    if (item.Value != 0.0)
                    {
                        double entalpia = 0.0;
                        if (item.Key == "CO2")
                        {
                            entalpia = EntalpiaObj.CO2(T_inicial);
                        }
                        if (item.Key == "CO")
                        {
                            entalpia = EntalpiaObj.CO(T_inicial);
                        }
                        if (item.Key == "O2")
                        {
                            entalpia = EntalpiaObj.O2(T_inicial);
                        }
                        if (item.Key == "N2")
                        {
                            entalpia = EntalpiaObj.N2(T_inicial);
                        }
                        if (item.Key == "H2O")
                        {
                            entalpia = EntalpiaObj.H2O(T_inicial);
                        }
                        double gasH = (item.Value * entalpia);
                        somatorio += gasH;
                        texto += "    " + item.Value + " * h [" + item.Key + "] = " + gasH;
                    }
                }
                // Sliding window: slot 0 gets the current temperature and sum, and slot 1 keeps
                // the previous step's values.
                rangeT = new double[2] { T_inicial, rangeT[0] };
                rangeH = new double[2] { somatorio, rangeH[0] };
                // The step is 100 K at or below 2000 K and 200 K above. For example, from 2400:
                // 2400, 2200, then 2000, where the next step would be to 1900.
                if (T_inicial <= 2000)
                {
                    T_inicial -= 100;
                }
                else
                {
                    T_inicial -= 200;
                }
                texto += "\nh_total = " + somatorio + " kJ";
                // The loop continues while the sum is still above the target. When it stops, slot
                // 0 holds the first temperature at or below the target, and slot 1 the temperature
                // just above it.
                if (somatorio > h_SubirTemperatura_prod)
                {
                    controle = "s";
                }
                else
                {
                    controle = "n";
                }

            }
            texto += "\n-------------------------------------------------------";
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            // T_Adiabatica reads these entries by position. It relies on the dictionary
            // enumerating in the order they are added here: lower temperature first.
            Dictionary<double, double> rangeT_H = new Dictionary<double, double>
            {
                { rangeT[0], rangeH[0] },
                { rangeT[1], rangeH[1] }
            };
            return rangeT_H;
        }

        /// <summary>
        /// Straight-line interpolation of temperature between the two table points. For example, T1
        /// = 2000, H1 = 90000, T2 = 2200, H2 = 100000 and a target of 95000 give 2000 + 5000 * 200
        /// / 10000 = 2100 K. The value is returned and also written to the file.
        /// </summary>
        public double T_Adiabatica(Dictionary<double, double> rangeT_H, double h_total)
        {
            double T_1 = rangeT_H.ElementAt(0).Key;
            double H_1 = rangeT_H.ElementAt(0).Value;
            double T_2 = rangeT_H.ElementAt(1).Key;
            double H_2 = rangeT_H.ElementAt(1).Value;
            double T_prod = T_1 + ((h_total - H_1) * ((T_2 - T_1) / (H_2 - H_1)));
            string texto = "\nINTERPOLANDO:\n<print><!real!>T[produtos] = " + T_prod + " K";
            List<String> linhasRelatorio = new List<String> { texto };
            System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            return T_prod;
        }



        /// <summary>
        /// Holds the theoretical complete-combustion steps and the mixture fraction calculations.
        /// It keeps its own helper instances, and each new instance also creates a Passo_a_passo.
        /// </summary>
        public class CombustãoCompletaTeorica
        {

            Thermal_Calculator.Banco_de_dados.Interpolações InterpolaçõesObj = new Thermal_Calculator.Banco_de_dados.Interpolações();
            Substâncias SubstânciasObj = new Substâncias();
            Misturas MisturasObj = new Misturas();
            Reação ReaçãoObj = new Reação();
            Passo_a_passo Passo_a_passoObj = new Passo_a_passo();
            /// <summary>
            /// For k kmol of fuel with x C, y H, z O and nitrogenio_entrada N atoms per kmol, this
            /// balances complete combustion with exactly the oxygen needed. It writes the steps and
            /// returns ACmol in kmol air per kmol fuel. For example, x = 1, y = 4, z = 0, k = 1
            /// gives CO2 1, H2O 2, O2 2, N2 7.52 and ACmol 9.52.
            /// </summary>
            public double Teoricas(double x_medio, double y_medio, double z_medio, double nitrogenio_entrada, double massa_media, string metodo_calculo_massa, double k = 1)
            {
                //Surgiu a necessidade de corrigir erros como: "-0,0000000001", de modo a não atrapalhar resultados podemos definir o número de casas que serão arredondadas aqui:
                int casas_arredondar = 3;
                List<String> linhasRelatorio = new List<String> { };
                double x = x_medio;
                double y = y_medio;
                double z = z_medio;
                //--------------------------- Cálculo dos produtos (kmols) ---------------------
                double γcomb = k;
                // All carbon goes to CO2, and each pair of H atoms to one H2O. Rounding to five
                // places removes tiny binary residues before the three-place rounding below.
                double γCO2 = Math.Round(k * x, 5);
                double γH2O = Math.Round((k * y) / 2, 5);
                // The oxygen balance is O atoms needed in the products minus O atoms supplied by
                // the fuel, halved to give kmol of O2. For methane this is (2 * 1 + 2 − 0) / 2 =
                // 2.
                double γO2 = Math.Round(((2 * γCO2 + γH2O - (z * k)) / 2), 5);
                // The nitrogen is the 3.76 N2 carried with each O2 plus one N2 for every two N atoms
                // in the fuel. With 2 O2 and no fuel N, this is 7.52.
                double γN2 = Math.Round((3.76 * γO2 + (nitrogenio_entrada * k / 2)), 5);
                // A second rounding, to casas_arredondar places, gives the values shown in the
                // report. This keeps results such as "-0,0000000001" out of the text.
                γcomb = Math.Round(γcomb, casas_arredondar);
                γO2 = Math.Round(γO2, casas_arredondar);
                γCO2 = Math.Round(γCO2, casas_arredondar);
                γN2 = Math.Round(γN2, casas_arredondar);
                γH2O = Math.Round(γH2O, casas_arredondar);
                //--------------------Relatorio passo-a-passo e final----------------
                //Denominador comum
                double γcombPad = γcomb / γcomb;
                double γO2Pad = γO2 / γcomb;
                double γCO2Pad = γCO2 / γcomb;
                double γN2Pad = γN2 / γcomb;
                double γH2OPad = γH2O / γcomb;
                //Calculo AC teorico
                double M_comb = massa_media;
                //Relatorio passo-a-passo
                γcombPad = Math.Round(γcombPad, casas_arredondar);
                γCO2Pad = Math.Round(γCO2Pad, casas_arredondar);
                γO2Pad = Math.Round(γO2Pad, casas_arredondar);
                γN2Pad = Math.Round(γN2Pad, casas_arredondar);
                γH2OPad = Math.Round(γH2OPad, casas_arredondar);
                String teorica = "<bloco> Teorica \n";
                teorica += "Para γcombustivel = " + γcomb + "kmol \nC:      γCO2 = γcombustivel * x = " + γcomb + " * " + x_medio + " = " + γCO2 + "kmol";
                teorica += "\nH:      γH2O = γcombustivel * y / 2 = " + γcomb + " * " + y_medio + "/2 = " + γH2O + "kmol";
                teorica += "\nO:      γO2 = (2 * γCO2 + γH2O - γcomb * z) / 2 = (2 * " + γCO2 + " + " + γH2O + " - " + γcomb + " * " + z + ")/2 = " + γO2 + "kmol";
                teorica += "\nN:      γN2 = (2 * γO2)  = (2 * " + γO2 + " = " + γN2 + "kmol";
                //Calculo AC teorico
                double N2 = Math.Round(4.76 * γO2 / γcomb, 5);
                // The variable N2 holds ACmol = 4.76 * γO2 / γcomb, that is, O2 plus its 3.76 N2
                // per kmol of fuel. Multiplying by the air molar mass and dividing by M_comb turns
                // it into kg of air per kg of fuel. This is the method's return value.
                double ACkg = Math.Round((N2 * SubstânciasObj.Mar_padrão / M_comb), 5);
                //Relatorio passo-a-passo
                teorica += "\nReagentes em kmols\nMistura:" + γcomb;
                teorica += "\n(O2+ 3.76 N2):" + γO2;
                teorica += "\nProdutos em kmols\nCO2:" + γCO2;
                teorica += "\nN2:" + γN2;
                teorica += "\nH2O" + γH2O;
                teorica += "\nReação\n<print><!teórica!>" + γcomb + "Mistura +" + γO2 + "(O2+ 3.76 N2) -> " + γCO2 + "CO2 +" + γN2 + "N2 +" + γH2O + "H2O";
                teorica += "\n\n" +
                        " ACmol = (γO2 + γN2) / γComb = (" + γO2 + " + " + γN2 + ") / " + γcomb;
                teorica += "\n<print><!teórica!>" + "ACmol =" + N2 + "kmol ar/kmol comb" +
                    "\nACkg = ACmol * Mar/Mcomb = "+SubstânciasObj.Mar_padrão+"/"+M_comb+" = " + ACkg + "kg ar/kg comb";
                teorica += "\n<print><!teórica!>" + "ACkg = " + ACkg + " kg ar/kg comb";
               
                linhasRelatorio.Add(teorica);
                System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
                return N2;
            }

            /// <summary>
            /// Mass fractions: each fuel's mass is rho times VolumeLiquido, divided by the total.
            /// For example, 0.8 * 10 = 8 and 1.0 * 2 = 2 give a total of 10 and fractions 0.8 and
            /// 0.2. A total of 0 makes every fraction NaN.
            /// </summary>
            public Dictionary<string, double> CalculaX(Dictionary<string, Dictionary<string, string>> combustiveis)
            {
                string texto = "";
                //Dicionario a ser retornado com a fração mássica de cada combustível
                Dictionary<string, double> xis = new Dictionary<string, double>();
                //Cálculo da massa total da mistura
                double m_total = 0.0;
                texto += "m_total = Σmi \n";
                texto += "m_total = ";
                // The first pass only sums masses and builds the text. The fractions need the full
                // total, so they are computed in a second pass over the same dictionary.
                foreach (KeyValuePair<string, Dictionary<string, string>> entrada_usuario in combustiveis)
                {
                    double densidade = Double.Parse(entrada_usuario.Value["rho"]);
                    double Volume_liq = Double.Parse(entrada_usuario.Value["VolumeLiquido"]);
                    //Somatorio densidade*volume(Resultado em kg)
                    m_total += densidade * Volume_liq;
                    texto += (densidade * Volume_liq) + " + ";
                }
                texto += " = "+ m_total + " kg\n";
                //Cálculo da fração mássica de cada combustível
                foreach (KeyValuePair<string, Dictionary<string, string>> entrada_usuario in combustiveis)
                {
                    double densidade = Double.Parse(entrada_usuario.Value["rho"]);
                    double Volume_liq = Double.Parse(entrada_usuario.Value["VolumeLiquido"]);
                    xis.Add(entrada_usuario.Key, (densidade * Volume_liq)/m_total);
                    texto += "x[" + entrada_usuario.Key + "] = "+ (densidade * Volume_liq) + " / " + m_total + " = " + ((densidade * Volume_liq)/m_total) + " kg/kg mistura \n";
                }
                List<String> linhasRelatorio = new List<String> { texto };
                //Código para passar o texto do relatorio intermediario
                System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
                return xis;
            }

            /// <summary>
            /// Mole fractions from each fuel's "kMols" over the total; for example, 1 and 3 give
            /// 0.25 and 0.75. The text prints the raw "kMols" strings, while the fractions use
            /// their parsed values.
            /// </summary>
            public Dictionary<string, double> CalculaY(Dictionary<string, Dictionary<string, string>> combustiveis)
            {
                string texto = "";
                //Dicionario a ser retornado com a fração molar de cada combustível
                Dictionary<string, double> ispolon = new Dictionary<string, double>();
                //Cálculo do número total de kmols da mistura
                double n_total = 0.0;
                texto += "n_total = Σγi \n";
                texto += "n_total = ";
                foreach (KeyValuePair<string, Dictionary<string, string>> entrada_usuario in combustiveis)
                {
                    n_total += Double.Parse(entrada_usuario.Value["kMols"]);
                    texto += entrada_usuario.Value["kMols"] + " + ";
                }
                texto += " = " + n_total + " kMols";
                //Cálculo da fração molar de cada combustível
                foreach (KeyValuePair<string, Dictionary<string, string>> entrada_usuario in combustiveis)
                {
                    double fracao_mol = Double.Parse(entrada_usuario.Value["kMols"]);
                    // The input dictionary's keys are unique, so adding them to the result
                    // dictionary never repeats a key.
                    ispolon.Add(entrada_usuario.Key, fracao_mol / n_total);
                    texto += "y[" + entrada_usuario.Key + "] = " + fracao_mol + " / " + n_total + " = " + (fracao_mol / n_total) + " kmol/kmol mistura \n";
                }
                List<String> linhasRelatorio = new List<String> { texto };
                //Código para passar o texto do relatorio intermediario
                System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
                return ispolon;
            }
            //------------------- Entalpia_e_Energias -----------------------------------
            public void Entalpia_e_Energias(Dictionary<string, Dictionary<string, string>> combustiveis, string estado_fisico_comb, double γcomb, double γO2rep, double γCO2Produto, double γCOProduto, double γO2Produto, double γH2OGasProduto, double γN2Produto, double x, double y, double massa_comb)
            {
                // Computes the enthalpy of reaction twice: once with water as vapour for the lower
                // heating value (PCI), and once with liquid water for the higher one (PCS). Each
                // takes the products' formation enthalpies minus the reactants', per kmol of fuel,
                // and divides the magnitude by massa_comb.
                double hrp0_PCI = 0.0;
                double hrp0_PCS = 0.0;
                double hf0 = 0.0;

                Dictionary<string, double> hf_LIQ = SubstânciasObj.hf_LIQ();
                Dictionary<string, double> hf_GAS = SubstânciasObj.hf_GAS();
                //Entalpias de formação para os produtos
                
                γcomb = Math.Round(γcomb, 3);
                γO2rep = Math.Round(γO2rep, 3);
                γCOProduto = Math.Round(γCOProduto, 3);
                γCO2Produto = Math.Round(γCO2Produto, 3);
                γO2Produto = Math.Round(γO2Produto, 3);
                γN2Produto = Math.Round(γN2Produto, 3);
                γH2OGasProduto = Math.Round(γH2OGasProduto, 3);



                //hf[O2] e hf[N2] serão zero e consequentemente podem ser desconsideradas da soma total, estão presente para fins de estilo de codificação
                double hf_O2 = 0.0;
                double hf_N2 = 0.0;
                double hf_CO2_gas = hf_GAS["CO2"];
                double hf_CO_gas = hf_GAS["CO"];
                double hf_H2O_liq = hf_LIQ["H2O"];
                double hf_H2O_gas = hf_GAS["H2O"];

                //Produtos hrp = (Σ{p} γj*(hf0 + Δh)j) - Σ{r} γi*(hf0 + Δh)i



                hrp0_PCI = (γCOProduto * hf_CO_gas + γCO2Produto * hf_CO2_gas + γO2Produto * hf_O2 + γN2Produto * hf_N2 + γH2OGasProduto * hf_H2O_gas) / γcomb;
                // The lower and higher product sums differ only in the water term: hf of H2O gas
                // versus hf of H2O liquid. The difference between the two results is therefore the
                // water moles per kmol of fuel times the gap between those two values.
                hrp0_PCS = (γCOProduto * hf_CO_gas + γCO2Produto * hf_CO2_gas + γO2Produto * hf_O2 + γN2Produto * hf_N2 + γH2OGasProduto * hf_H2O_liq) / γcomb;


                string texto = "\n\n\n\n\nCALCULANDO OS hrp SUPERIOR E INFERIOR \n" +
                    " ΔHformação:\n:";
                double hf_mistura = 0.0;
                double total_x = 0;
                //Calcula a entalpia dos reagentes, usando següencia de procedimentos para calculo da entalpia de formação e energia liberada em reação a combustão para mistura de gases/lídos/sólidos.
                foreach (KeyValuePair<string, Dictionary<string, string>> entrada_usuario in combustiveis)
                {
                    // The total "kMols" makes each fuel's weight its mole fraction in the mixture.
                    // A mixture of a single fuel gets weight 1.
                    total_x += Double.Parse(entrada_usuario.Value["kMols"]);
                }
                foreach (KeyValuePair<string, Dictionary<string, string>> entrada_usuario in combustiveis)
                {
                    //Somatorio da fração*entalpia(Resultado em kJ)
                    double hf_Comb = Double.Parse(entrada_usuario.Value["Hf0"]);
                    texto += "Δhf[" + entrada_usuario.Key + "] = " + hf_Comb + " kJ/kmol; ";
                    // Each fuel's formation enthalpy is weighted by its share of the "kMols"
                    // total. The result is the mixture's hf0 per kmol of fuel.
                    hf_mistura += (Double.Parse(entrada_usuario.Value["kMols"])/total_x) * hf_Comb;
                }
                texto += "\nΔhf[O2] = " + hf_O2 + " kJ/kmol; Δhf[N2] = " + hf_N2 + " kJ/kmol; Δhf[CO2] = " + hf_CO2_gas + " kJ/kmol; Δhf[CO] = " + hf_CO_gas + " kJ/kmol; ";
                texto += "\nΔhf[H2Oliq] = " + hf_H2O_liq + " kJ/kmol; Δhf[H2Ogas] = " + hf_H2O_gas + " kJ/kmol; \n";
                // Dividing by γcomb, the fuel moles, gives the result per kmol of fuel. A value of 0
                // gives infinity or NaN.
                hf0 = (γcomb * hf_mistura + γO2rep * hf_O2 + γN2Produto * hf_N2) / γcomb;
                // The reaction enthalpy is product hf minus reactant hf. For example, products at
                // −800000 and reactants at −75000 give −725000 per kmol of fuel. The negative sign
                // marks heat released, which is why the heating values below use the absolute
                // value.
                double hrp_inf = hrp0_PCI - hf0;
                double hrp_sup = hrp0_PCS - hf0;
                texto += "\n hf0 dos reagente:\n hf0,reag = (";
                foreach (KeyValuePair<string, Dictionary<string, string>> entrada_usuario in combustiveis)
                {
                    texto += "y " + entrada_usuario.Key + " * hf[" + entrada_usuario.Key + "] + ";
                }
                texto += "yO2 * hf[O2] + yN2 * hfN2) / ycomb \n";
                foreach (KeyValuePair<string, Dictionary<string, string>> entrada_usuario in combustiveis)
                {
                    //Somatorio da fração*entalpia(Resultado em kJ)
                    texto += (Double.Parse(entrada_usuario.Value["kMols"])/total_x) + " * (" + Double.Parse(entrada_usuario.Value["Hf0"]) + ") + ";
                }
                texto += γO2rep + " * " + hf_O2 + " + " + γN2Produto + " * " + hf_N2 + "\n hf0,reag = " + hf0 + "kJ/kmol comb\n";
                texto += "\n hf0 dos produtos com H2O GASOSO:\n" +
                    " hf0,prod = ";
                //Entalpia dos Produtos
                texto += "(γCO2 * hf[CO2] + γCO * hf[CO] + γO2 * hf[O2] + γN2 * hfN2 + γHO2 * hf[H2O,gas]) / γcomb \n" +
                    " hf0,prod = " + hrp0_PCI + "kJ/kmol comb\n";
                //Relatorio final------------------
                texto += "hrp_inferior = hf0_prod - hr0_reag = ";
                texto += hrp_inf + " kJ/kmol comb\n";
                // The magnitude of each hrp is divided by massa_comb, the mixture's molar mass, so
                // that the heating value is expressed per unit mass of fuel.
                texto += "PCI[kg] = |hrp|/Mcomb " + Math.Abs(hrp_inf / massa_comb) +"kJ/kmol comb";
                texto += "\n\n hf0 dos produtos com H2O liquido:\n" +
                    " hf0,prod = ";
                //Entalpia dos Produtos
                texto += "(γCO2 * hf[CO2] + γCO * hf[CO] + γO2 * hf[O2] + γN2 * hfN2 + γHO2 * hf[H2O,liq]) / γcomb \n" +
                        " hf0,prod = " + hrp0_PCS + "kJ/kmol comb\n";
                //Relatorio final------------------
                texto += "hrp_superior = hf0_prod - hr0_reag = ";
                texto += hrp_sup + " kJ/kmol comb\n";
                texto += "PCS[kg] = |hrp|/Mcomb " + Math.Abs(hrp_sup / massa_comb) + "kJ/kmol comb";

                List<String> linhasRelatorio = new List<String> { texto };
                System.IO.File.AppendAllLines("relatórioTemp", linhasRelatorio);
            }
            public void método_dict_Entalpia_e_Energias(Dictionary<string, Dictionary<string, double>> produtos, Dictionary<string, Dictionary<string, double>> reagentes)
            {

                Dictionary<string, double> hf_LIQ = SubstânciasObj.hf_LIQ();
                Dictionary<string, double> hf_GAS = SubstânciasObj.hf_GAS();
            }
        }
    }
}
