using System;
using System.Collections.Generic;
using System.Globalization;

namespace Thermal_Calculator.Métodos
{
    /// <summary>
    ///     <strong>
    ///       Misturas
    ///     </strong>
    ///     <summary>
    ///         Funções específicas para misturas
    ///     </summary>
    /// </summary>
    internal class Misturas
    {
        Substâncias SubstânciasObj = new Substâncias();
        /*
         Objeto que contém métodos e materiais que sirvam para a parte da mistura de gáses, tantos relacionados ao gases usados, como a mistura
        de gases em geral, ex: conversão de de unidades, análise de Bunsen ou volumétrica e mais o que surgir.
     */
        public Dictionary<string, Dictionary<string, double>> FormulaCxHyOz(Dictionary<string, Dictionary<string, double>> dic)
        {
            //fazendo nada
            return dic;
        }

        /// <summary>
        /// Função que quebra a fórmula de qualquer composto passada em seus atomos indivíduais, retornando um dicionário já com os valores dos pesos dos atomos presentes.
        /// </summary>
        /// <param name="combustivel"></param>
        /// <returns></returns>
        public Dictionary<string, double> FormulaCxHyOz(string combustivel)
        {
            // Counts are doubles so fractional formulas such as C14.4H24.9 parse as C=14.4,
            // H=24.9.
            double C = 0.0;
            double H = 0.0;
            double O = 0.0;
            double N = 0.0;
            double S = 0.0;

            string checker = "";
            string valor_atomos = "";

            int contador = 0;

            // Each element letter closes the count of the previous element, so a count is only
            // added when the next letter or the end of the string is reached.
            foreach (char c in combustivel)
            {
                // Only C, H, O, N and S are recognised; any other character, including lowercase
                // letters and subscript digits, is appended to the pending count and will make
                // Double.Parse throw.
                if (c == 'C' || c == 'O' || c == 'H' || c == 'N' || c == 'S')
                {
                    if (checker == "C")
                    {
                        // An element with no digits after it counts as one atom, e.g. the O in CO.
                        if (valor_atomos == "")
                        {
                            valor_atomos = "1";
                        }
                        C += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);

                    }
                    if (checker == "H")
                    {
                        if (valor_atomos == "")
                        {
                            valor_atomos = "1";
                        }
                        H += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);
                    }
                    if (checker == "O")
                    {
                        if (valor_atomos == "")
                        {
                            valor_atomos = "1";
                        }
                        O += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);
                    }
                    if (checker == "N")
                    {
                        if (valor_atomos == "")
                        {
                            valor_atomos = "1";
                        }
                        N += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);
                    }
                    if (checker == "S")
                    {
                        if (valor_atomos == "")
                        {
                            valor_atomos = "1";
                        }
                        S += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);
                    }

                    // The pending count is cleared after it is added so it is not added again for
                    // the next element.
                    valor_atomos = "";
                }
                /*
                 Fazendo essa parte do append na lista separado de quando ocorres as somas de peso dos atomos porque no caso de fim de fórmula
                pode ocorrer os casos no qual temos que ler os ultimos atomos e assim adicionar para nossa string que armazena os antigos pesos dos atomos
                se a analise for feita no mesmo if somara umas 4 vezes o peso na iteração daquele mesmo caracter
             */
                if (c == 'C')
                {

                    checker = "C";
                }

                if (c == 'H')
                {

                    checker = "H";
                }
                if (c == 'O')
                {

                    checker = "O";
                }
                if (c == 'N')
                {

                    checker = "N";
                }
                if (c == 'S')
                {

                    checker = "S";
                }



                if (!(c == 'C' || c == 'O' || c == 'H' || c == 'N' || c == 'S'))
                {
                    // Digits and the decimal point accumulate here; they are parsed with the
                    // invariant culture, so "14.4" reads the same under any current culture.
                    valor_atomos = valor_atomos + c;
                }



                // The last character needs its own handling because no following letter will close
                // the count; e.g. "CO2" ends on '2', adding 2 to O.
                if (contador == combustivel.Length - 1)
                {
                    // A formula ending in a letter counts that element once, e.g. the final H in
                    // "CH3OH".
                    if (c == 'C')
                    {
                
                        C += 1;

                    }

              
                    if (c == 'H')
                    {
                    
                        H += 1;

                    }
                    if (c == 'O')
                    {
                     
                        O += 1;

                    }
                    if (c == 'N')
                    {
                 
                        N += 1;

                    }
                    if (c == 'S')
                    {
                    
                        S += 1;

                    }
                    if (!(c == 'C' || c == 'O' || c == 'H' || c == 'N' || c == 'S'))
                    {

                        if (checker == "C")
                        {
                            C += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);

                        }
                        if (checker == "H")
                        {
                            H += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);

                        }
                        if (checker == "O")
                        {
                            O += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);

                        }
                        if (checker == "N")
                        {
                            N += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);

                        }
                        if (checker == "S")
                        {
                            S += Double.Parse(valor_atomos, CultureInfo.InvariantCulture);

                        }
                    }
                }
                contador += 1;
            }



            // All five elements are always present, with 0 for elements absent from the formula,
            // so callers can index any of them.
            Dictionary<string, double> CxHyOz = new Dictionary<string, double>()
            {
                {"C",C },
                {"O",O },
                {"H",H },
                {"N",N },
                {"S",S },

            };






            return CxHyOz;
        }


        /// <summary>
        /// Converts a flow by first bringing the input to kmol/s and then scaling to the output
        /// unit; returns the converted flow and the factor used.
        /// </summary>
        public double[] ConversãoUnidade(double MMolar, string unidadeEntrada, string unidadeSaida, double vasãoEntrada)
        {
            // An unrecognised input or output unit contributes a factor of 1, so the value passes
            // through unconverted on that side.
            double fator_conversao = 1;

            if (unidadeEntrada == "kg/h")
            {
                // Example: 3600 kg/h of a gas with M=18 gives 3600/(3600*18) = 0.0556 kmol/s.
                // MMolar of 0 makes the factor infinite.
                fator_conversao = fator_conversao / (3600 * MMolar);
            }
            if (unidadeEntrada == "kg/min")
            {
                fator_conversao = fator_conversao / (60 * MMolar);
            }
            if (unidadeEntrada == "kg/seg")
            {
                fator_conversao = fator_conversao / (1 * MMolar);
            }

            if (unidadeEntrada == "kmol/h")
            {
                fator_conversao = fator_conversao / 3600;
            }
            if (unidadeEntrada == "kmol/min")
            {
                fator_conversao = fator_conversao / 60;
            }
            if (unidadeEntrada == "kmol/seg")
            {
                fator_conversao = fator_conversao / 1;
            }

            if (unidadeSaida == "kg/h")
            {
                fator_conversao = fator_conversao * 3600 * MMolar;
            }
            if (unidadeSaida == "kg/min")
            {
                fator_conversao = fator_conversao * 60 * MMolar;
            }
            if (unidadeSaida == "kg/seg")
            {
                fator_conversao = fator_conversao * 1 * MMolar;
            }
            if (unidadeSaida == "kmol/h")
            {
                fator_conversao = fator_conversao * 3600;
            }
            if (unidadeSaida == "kmol/min")
            {
                fator_conversao = fator_conversao * 60;
            }
            if (unidadeSaida == "kmol/seg")
            {
                fator_conversao = fator_conversao * 1;
            }
            
            // Returned as an array of two elements: index 0 is the converted flow, index 1 is the
            // factor.
            double Mol = vasãoEntrada * fator_conversao;
            return new double[] { Mol, fator_conversao };
        }

        /// <summary>
        /// Função auxiliar que converte um determinado input que esta em CxHyOz por exemplo: CO₂ em CO2.
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public string Subscript_para_normal(string str)
        {
            // Characters other than subscript digits are copied unchanged, so "CO₂" becomes "CO2".
            String a = "";
            //percorrendo toda a string
            foreach (char c in str)
            {

                //vendo se ela esta em subscript
                char d = c;
                if (c == '₁')
                    d = '1';
                if (c == '₂')
                    d = '2';
                if (c == '₃')
                    d = '3';
                if (c == '₄')
                    d = '4';
                if (c == '₅')
                    d = '5';
                if (c == '₆')
                    d = '6';
                if (c == '₇')
                    d = '7';
                if (c == '₈')
                    d = '8';
                if (c == '₉')
                    d = '9';
                if (c == '₀')
                    d = '0';

                a = a + d;
            }


            return a;
        }

        /// <summary>
        /// Função responsavel para calcular pressão parcial de um determinado gás em uma mistura
        /// ela também pode ser usada para descobrir agora a composição parcial do gás em questão através usando a fórmula de p1/p1+p2+...=y1 y2 .... 
        /// pressão real *(P1/(1/n1*Sn1 + 1/n2*Sn2 + ... + 1/nn*nn) 
        /// 
        /// </summary>
        /// <param name="gas_estudo"></param>
        /// <param name="gases"></param>
        /// <param name="pressão_ambiente"></param>
        /// <returns></returns>
        public double PressãoParcial(double gas_estudo, double[] gases, double pressão_ambiente)
        {
            // Returns P_total * n_i / Σn; e.g. 1 kmol in 4 kmol total at 100 kPa gives 25 kPa. An
            // empty or all-zero array divides by zero.
            double n_total = 0;
            foreach (double n in gases)
            {
                n_total = n_total + n;
            }

            // gas_estudo is expected to be included among the values in gases, otherwise the
            // result is not a fraction of the total pressure.
            return pressão_ambiente * gas_estudo / n_total;

        }
    }
}
