using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;


namespace Thermal_Calculator.Banco_de_dados
{
    /// <summary>
    ///     <strong>
    ///       Interpolações
    ///     </strong>
    ///     <summary>
    ///       Para interpolar uma tabela, salvo em arquivos tipo xml, pasta BancoDeDados
    ///       <br>
    ///         Cria um dicionário que faz a interpolação linear entre dois pontos
    ///     </br>
    ///     </summary>
    ///     <br></br>
    /// 
    /// <br></br>
    ///     <strong>Cada item da tabela é chamada com sua propriedade, ex: "Temperatura, Entalpia, Pr ..."  </strong>
    /// </summary>
    class Interpolações
    {


        /// <summary>
        /// Linear interpolation over a table whose keys are numeric strings, relying on the
        /// dictionary yielding them in ascending order. An exact key match returns its value
        /// unchanged. If the input lies above every key, the loop ends without a match and the
        /// result is NaN.
        /// </summary>
        public double Interpolador(Dictionary<string, double> tabela, double entrada)
        {
            double keyMenor =0;
            double temp_dataMenor=0;
            double keyMaior=0;
            double temp_dataMaior=0;
            double temp = double.NaN;

            foreach(var column in tabela)
            {
                // double.Parse uses the current culture, so keys must be written in the culture's
                // decimal format.
                double menor = double.Parse(column.Key);

                if(entrada < menor)
                {
                    keyMaior = menor;
                    temp_dataMaior = column.Value;
                    // Weighted average of the bracketing rows. With keys 300 and 400, values 10
                    // and 20, and an input of 350: (50*10 + 50*20)/100 = 15. Below the first key
                    // the lower row is still 0, so the first value is scaled toward 0.
                    temp = (((keyMaior - entrada) * temp_dataMenor) + (entrada - keyMenor) * temp_dataMaior) / (keyMaior - keyMenor);
                    break;
                    
                }
                else if (entrada == menor)
                {
                    temp = column.Value;
                    break;
                }

                keyMenor = menor;
                temp_dataMenor = column.Value;
                
            }

            return temp;
        }



        /// <summary>
        /// Each method returns the enthalpy of one gas at temperature T, interpolated from the
        /// table for that gas.
        /// </summary>
        public class Entalpias
        {
            private Métodos.Substâncias.Entalpias EntalpiasDict = new Métodos.Substâncias.Entalpias();
            private Interpolações InterpolaçõesObj = new Interpolações();

            public double H2O(double T)
            {
                Dictionary<string, double> tabela = EntalpiasDict.H2O_deltaH_REF298_15();

                return InterpolaçõesObj.Interpolador(tabela, T);
            }

            public double CO2(double T)
            {
                Dictionary<string, double> tabela = EntalpiasDict.CO2_deltaH_REF298_15();

                return InterpolaçõesObj.Interpolador(tabela, T);
            }

            public double CO(double T)
            {
                Dictionary<string, double> tabela = EntalpiasDict.CO_deltaH_REF298_15();

                return InterpolaçõesObj.Interpolador(tabela, T);
            }

            public double N2(double T)
            {
                Dictionary<string, double> tabela = EntalpiasDict.N2_deltaH_REF298_15();

                return InterpolaçõesObj.Interpolador(tabela, T);
            }

            public double O2(double T)
            {
                Dictionary<string, double> tabela = EntalpiasDict.O2_deltaH_REF298_15();

                return InterpolaçõesObj.Interpolador(tabela, T);
            }

        }


        public class Água
        {
            Interpolações interpolações = new Interpolações();




            private int codigo;
            private double pressão;
            private double temperatura;


            public double Pressão
            {
                get { return pressão; }
                set { pressão = value; }
            }

            public double Temperatura
            {
                get { return temperatura; }
                set { temperatura = value; }
            }

            public System.Data.DataTable DataTableAgua()
            {
                var dataSet = new System.Data.DataSet();


                string path = System.IO.Path.GetDirectoryName(
                    System.Reflection.Assembly.GetExecutingAssembly().Location);
                path += @"\Tabelas\agua_vapor.xml";


                dataSet.ReadXml(path);


                return dataSet.Tables["Table1"];
            }




            /// <summary>
            /// Interpolates temperature from pressure using the steam table. The table must be
            /// ordered by ascending pressure. Above the last key there is no saturation temperature,
            /// and the result is NaN.
            /// </summary>
            public double T_dew(double P)
            {
                string tabela = "agua_vapor.xml";
                Dictionary<Double, Double> dataDict = interpolações.Xml_Dict(tabela);
                double keyPmenor = 0;
                double temp_dataPmenor = 0;
                double keyPmaior = 0;
                double temp_dataPmaior = 0;

                foreach(var column in dataDict)
                {
                    if(column.Key > P)
                    {
                        keyPmaior = column.Key;
                        temp_dataPmaior = column.Value;
                        break;
                    }

                    keyPmenor = column.Key;
                    temp_dataPmenor = column.Value;
                }


                if (keyPmaior == 0 && P > keyPmenor) return double.NaN;
                return ((keyPmaior - P) * temp_dataPmenor + (P - keyPmenor) * temp_dataPmaior) / (keyPmaior - keyPmenor);
            }




        }



        /// <summary>
        /// Reads each "Table1" element's concatenated text, splits it on the literal "separador"
        /// and maps the first field to the second. A duplicate first field makes Add throw.
        /// </summary>
        public Dictionary<double, double> Xml_Dict(string tabela)
        {
            string path = System.IO.Path.GetDirectoryName(
            System.Reflection.Assembly.GetExecutingAssembly().Location);
            path += @"\Tabelas\" + tabela;

            XDocument doc = XDocument.Load(path);
            List<string> l_xml = doc.Root.Elements("Table1")
                .Select(element => element.Value)
                .ToList<string>();


            Dictionary<double, double> dataDict = new Dictionary<double, double>();


            foreach (var group in l_xml)
            {
                // An empty element ends the read, so every row after it is ignored.
                if(group == "")
                {
                    break;
                }


                string[] values = group.Split("separador");
                dataDict.Add(Double.Parse(values[0]), Double.Parse(values[1]));
            }


            return dataDict;
        }
            





    }
}
