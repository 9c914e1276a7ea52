using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Metadata.Ecma335;
using System.Linq;
using Thermal_Calculator.Manipular_Arquivos;


namespace Thermal_Calculator.Métodos
{
    /// <summary>
    ///     <strong>
    ///       Substâncias
    ///     </strong>
    ///     <summary>
    ///         Substâncias como CO2, H2O, N2, O2 ...
    ///     </summary>
    /// 
    /// Holds molar masses in kg/kmol plus readers for the property tables placed in a Tabelas
    /// folder beside the executable.
    /// </summary>
    public class Substâncias
    {
        ArquivosTemp ArquivosTempObj = new ArquivosTemp();
        /*
         Objeto que guarda os dados que serão neccesarios para fazer o calculo de propriedades das substâncias nesse caso temos os formatos cu TxRCpCv.
                o nome do objeto é referente a pasta que contém a substância.
                Mudando a pasta de referência de uma parte deverá ser feita a troca da pasta e que muda um pouco na manipulação dos arquivos.
         */
        public double MCO2 = 44.01;
        public double MCO = 28.01;
        public double MH2O = 18.015;
        public double MO2 = 31.999;
        public double MO = 15.999;
        public double MC = 12.011;
        public double MH = 1.008;
        public double MN2 = 28.013;

        /// <summary>
        /// Standard molar mass of air in kg/kmol.
        /// </summary>
        public double Mar_padrão = 28.97;

        //Lista global com as massas molares tabeladas
        public Dictionary<string, double> CxHyMassas = new Dictionary<string, double>()
        {
            {"CH4",16.043 },
            {"CH3OH",32.042 },
            {"C2H2",26.038 },
            {"C2H4",28.054 },
            {"C2H5OH",46.069 },
            {"C2H6",30.070 },
            {"C3H8",44.094 },
            {"C4H10",58.124 },
            {"C6H6",78.114 },
            {"C6H14",86.178 },
            {"C7H16",100.205 },
            {"C8H18",114.232 },
            {"C3H6",42.081 },
            {"C5H12",72.151 },
            {"C14.4H24.9",198.06 },// combustivel
            {"H2O",18.015 },
            {"H2",2.016 },
            {"N2",28.013 },
            {"O2",31.99 },
            {"CO2",44.01 }




        };



        public Dictionary<string, double> hf_LIQ()
        {
            // Tables are located relative to the assembly, not the working directory, so they must
            // be deployed next to the executable.
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            path = path + "\\Tabelas\\hf.db";

            // The pattern selects liquid-phase entries from the same file that hf_GAS reads.
            return (ArquivosTempObj.BancoDados(path, "*LIQUIDO*"));
        }

        public Dictionary<string, double> hf_GAS()
        {
            string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

            path = path + "\\Tabelas\\hf.db";

            return (ArquivosTempObj.BancoDados(path, "*GAS*"));
        }

        /// <summary>
        /// Função para chamar o valor da massa molar que esta tabelado no dicionario de massa molar se não estiver lá ele calcula a marrota mesmo
        /// novamente fazemos uso do fato de dicionario primeiro pode retornar null caso não esteja lá o parametro que eu tentei acessar, então
        /// a função de menos erro faz uso dos sets do Dicionario na qual é o TryGetValue na qual verifica se a variavel é recebida por ele
        /// tanto faz o get que ela passada o valor 0 sempre, caso o valor acessado no CxHyMassas na qual eu procurei pela massa molar da forma CxHy molecula passa não tenha sido encontrado
        /// ela calculará de acordo com a x e y se não ela é retornada a massa molar.
        /// </summary>
        /// <param name="formula"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        public double getMassaMolar(string formula, double x, double y)
        {
            // A formula that is not tabled is computed from x and y using only carbon and
            // hydrogen, rounded to 5 decimals.
            double massamolar = 0;
            CxHyMassas.TryGetValue(formula, out massamolar);
            if (massamolar == 0.0)
            {
                massamolar = System.Math.Round((x * MC) + (y * MH), 5);
            }
            return massamolar;
        }

        /// <summary>
        /// Esse é o objeto de capacidades calóricas do cp
        /// </summary>
        public class Cp
        {

            /*Essa parte do código fez eu perceber que é possivel a construção de objetos dentro do próprio objeto que nada mais são objetos que exitem dentro de outro objetos e que em certas situações
             * que esse objeto inferior do objeto pegue alguns dados do objeto superior, para isso é bom nao usar log, para facilitor dentro do propio objeto que quer usar as informçãoe obtidas pelo
             * objeto que o contém ou coando na hora do contrutor da classe do objeto facilitando e nao fazendo tudo de novo
             */
            private Dictionary<string, double[]> ColetaDados(string substância)
            {
                // Usando essa forma para conseguir acessar o nivel de pasta que eu quero, e depois um laço pra poder coletar o tal objeto
                Manipular_Arquivos.ArquivosTemp ArquivosTempObj = new Manipular_Arquivos.ArquivosTemp();
                // The substância argument is not used for the lookup; the whole cp table is loaded
                // and the caller picks the entry.
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                string new_path = path + "\\Tabelas\\cp.db";

                return (ArquivosTempObj.BancoDadosArray(new_path));
            }

            /// <summary>
            /// Função para calcular o Cp no qual é passado a substância o delta de temperatura e se o usuario quiser passar um valor
            /// tabelado ela tem esse parametro, ela verifica todas as condições colocadas no dicionario, ela calcula com base na média das temperaturas
            /// </summary>
            /// <param name="substância"></param>
            /// <param name="T2"></param>
            /// <param name="Cp_str"></param>
            /// <param name="Tref"></param>
            /// <returns></returns>
            public double CalculaCp(string substância, double T2, string Cp_str = "", double Tref = 298.15)
            {


                // The table is read from disk on every call.
                Dictionary<string, double[]> objeto = ColetaDados(substância);


                // Mean temperature of the interval in thousands of kelvin; only the
                // string-coefficient branch uses it, e.g. Tref 298.15 and T2 698.15 give 0.49815.
                double T = (Tref + ((T2 - Tref) / 2));

                T = T / 1000.0;


                double[] Cp_sub = { };
                double Cp = 0;

                // A comma-formatted number without "t" has its commas removed before parsing, so
                // "1,005" becomes 1005; parse failure leaves Cp at 0.
                if (Cp_str.Contains(",") && !Cp_str.Contains("t"))
                {

                    Cp_str = string.Join("", (Cp_str.Split(',', StringSplitOptions.RemoveEmptyEntries)));
                    double.TryParse(Cp_str, out Cp);
                }

                //caso de ser variavel


                if (!Cp_str.Contains("&"))
                {
                    // A Cp parsed from Cp_str is kept; otherwise a substance in the table gets its
                    // mean Cp, and one missing from it 0.
                    if (Cp == 0 && objeto.ContainsKey(substância))
                    {
                        /*Calculando de acordo com a media*/

                        double T2_ = T2 / (1000.0);
                        double Tref_ = Tref / (1000.0);

                        Cp_sub = objeto[substância];

                        double a = Cp_sub[0];
                        // The coefficients are divided by 1, 2, 3 and 4 because the polynomial is
                        // integrated before averaging over the interval.
                        double b = Cp_sub[1] / 2;
                        double c = Cp_sub[2] / 3;
                        double d = Cp_sub[3] / 4;

                        // Mean Cp over Tref..T2 is ∫Cp dT/(T2−Tref) with T in thousands of kelvin,
                        // scaled by 1000 to undo that change of variable.
                        Cp = 1000 * (a * T2_ + b * Math.Pow(T2_, 2) + c * Math.Pow(T2_, 3) + d * Math.Pow(T2_, 4) - (a * Tref_ + b * Math.Pow(Tref_, 2) + c * Math.Pow(Tref_, 3) + d * Math.Pow(Tref_, 4))) / (T2 - Tref);
                        // When T2 equals Tref the division gives NaN, so Cp is evaluated at Tref
                        // instead.
                        if (Double.IsNaN(Cp) || Cp == 0)
                        {
                            Cp = Cp_sub[0] + Cp_sub[1] * Tref_ + Cp_sub[2] * Math.Pow(Tref_, 2) + Cp_sub[3] * Math.Pow(Tref_, 3);
                        }
                    }
                }
                else
                {
                    // Expects four coefficients separated by "&" or ","; fewer than four throws on
                    // the index.
                    String[] words = Cp_str.Split(new string[] { "&", "," }, StringSplitOptions.None);
                    Cp = Double.Parse(words[0]) + Double.Parse(words[1]) * T + Double.Parse(words[2]) * (Math.Pow(T, 2)) + Double.Parse(words[3]) * (Math.Pow(T, 3));
                }
                return Cp;
            }
        }



        /// <summary>
        /// Como podemos perceber, conseguimos criar objetos dentro de um objeto e isso facilita pra caramba a solução de vários erros que podem acontecer e facilitara de forma gigantesca a
        /// parte da leitura do código
        /// </summary>
        public class Entalpias
        {

            public Dictionary<string, double> N2_deltaH_REF298_15()
            {
                Manipular_Arquivos.ArquivosTemp ArquivosTempObj = new Manipular_Arquivos.ArquivosTemp();
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                // Each method reads the same file and differs only in the filter pattern.
                string new_path = path + "\\Tabelas\\1atm\\kmol\\h-hf0.db";
                return ArquivosTempObj.BancoDados(new_path, "*N2*");
            }
            public Dictionary<string, double> O2_deltaH_REF298_15()
            {
                Manipular_Arquivos.ArquivosTemp ArquivosTempObj = new Manipular_Arquivos.ArquivosTemp();
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                string new_path = path + "\\Tabelas\\1atm\\kmol\\h-hf0.db";
                return ArquivosTempObj.BancoDados(new_path, "*O2*");
            }
            public Dictionary<string, double> CO2_deltaH_REF298_15()
            {
                Manipular_Arquivos.ArquivosTemp ArquivosTempObj = new Manipular_Arquivos.ArquivosTemp();
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                string new_path = path + "\\Tabelas\\1atm\\kmol\\h-hf0.db";
                return ArquivosTempObj.BancoDados(new_path, "*CO2*");
            }
            public Dictionary<string, double> H2O_deltaH_REF298_15()
            {
                Manipular_Arquivos.ArquivosTemp ArquivosTempObj = new Manipular_Arquivos.ArquivosTemp();
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                string new_path = path + "\\Tabelas\\1atm\\kmol\\h-hf0.db";
                return ArquivosTempObj.BancoDados(new_path, "*H2O*");
            }
            public Dictionary<string, double> CO_deltaH_REF298_15()
            {
                Manipular_Arquivos.ArquivosTemp ArquivosTempObj = new Manipular_Arquivos.ArquivosTemp();
                string path = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);

                string new_path = path + "\\Tabelas\\1atm\\kmol\\h-hf0.db";
                // The "*CO*" pattern may also match CO2 entries depending on how BancoDados
                // applies it.
                return ArquivosTempObj.BancoDados(new_path, "*CO*");
            }
        }
    }
}
