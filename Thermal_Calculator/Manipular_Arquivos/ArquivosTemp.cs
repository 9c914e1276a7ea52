using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Thermal_Calculator.Manipular_Arquivos
{
    /// <summary>
    ///     <strong>
    ///       ArquivosTemp
    ///     </strong>
    ///     <summary>
    ///       Arquivos temporários e leitura do banco de dados em xml usados pelo programa
    ///     </summary>
    /// </summary>
    class ArquivosTemp
    {
        public void CriaArquivosTemporários()
        {
            // Writing an empty string and then creating the file both truncate relatórioTemp. The
            // relative path resolves against the current working directory, not the executable's
            // folder.
            File.WriteAllText("relatórioTemp", string.Empty);
            File.Create("relatórioTemp").Close();
        }

        public List<string> LerTempFile()
        {
            List<string> listOfStrings = new List<string>();
            char[] delimiterChars2 = { '\t', '\n', '\r' };
            using (StreamReader readtext = new StreamReader("relatórioTemp"))
            {
                while (!readtext.EndOfStream)
                {
                    string readText = readtext.ReadLine();
                    // ReadLine already strips line breaks, so this split mainly breaks on tabs;
                    // each tab-separated piece becomes its own entry.
                    listOfStrings.AddRange(readText.Split(delimiterChars2));

                }
                readtext.Close();
            }
            return listOfStrings;
        }


        public Dictionary<string, double[]> BancoDadosArray(string caminho)
        {
            List<string> listOfStrings = new List<string>();
            Dictionary<string, double[]> lista = new Dictionary<string, double[]>();
            char[] delimiterChars = { '=', ' ' };
            char[] delimiterChars2 = { '\t', '\n', '\r' };
            using (StreamReader readtext = new StreamReader(caminho))
            {
                while (!readtext.EndOfStream)
                {
                    string readText = readtext.ReadLine();
                    // Each tab-separated field is treated as a separate record, so a record must
                    // not contain tabs.
                    listOfStrings.AddRange(readText.Split(delimiterChars2));

                }
                readtext.Close();
            }

            // Each record must read name=n1 n2 n3 n4 with single separators. A doubled space or
            // '=' leaves an empty field, and Double.Parse then throws. Parsing uses the current
            // culture.
            foreach (var item in listOfStrings)//Produzir um dicionário, em que define como 'key' o combustível, em 'value' vetor array[3]=fração molar, entalpia de formação e massa específica
            {
                string chave= item.Split(delimiterChars)[0];
                double valor0 = Double.Parse(item.Split(delimiterChars)[1]);
                double valor1 = Double.Parse(item.Split(delimiterChars)[2]);
                double valor2 = Double.Parse(item.Split(delimiterChars)[3]);
                double valor3 = Double.Parse(item.Split(delimiterChars)[4]);
                double[] array = { valor0, valor1, valor2, valor3 }; 
                // Add throws ArgumentException on a repeated fuel name.
                lista.Add(chave, array);
            }
            return lista;
        }

        /// <summary>
        /// Collects the key=value records between a line equal to bloco and the next *FIM* line.
        /// Records outside any block are ignored.
        /// </summary>
        public Dictionary<string, double> BancoDados(string caminho, string bloco)       //O caminho é o caminho do txt, o bloco é qual bloco do txt de análise. Eu só coloquei uma variável para esses dois para eu sempre conseguir usar os blocos do mesmo txt
        {
            List<string> listOfStrings = new List<string>();
            Dictionary<string, double> lista = new Dictionary<string, double>();
            char[] delimiterChars = { '=', ' ' };
            char[] delimiterChars2 = { '\t', '\n', '\r' };
            using (StreamReader readtext = new StreamReader(caminho))
            {
                while (!readtext.EndOfStream)
                {
                    string readText = readtext.ReadLine();
                    listOfStrings.AddRange(readText.Split(delimiterChars2));

                }
                readtext.Close();
            }
            string s = "não";
            foreach (var item in listOfStrings)
            {
                if (item == bloco)
                {
                    // s is a two-state flag ("sim"/"não"); the marker line itself is skipped
                    // below, not stored.
                    s = "sim";
                }
                if (item == "*FIM*")
                {
                    s = "não";
                }
                if (s == "sim")
                {
                    if (item != bloco)
                    {
                        string chave = item.Split(delimiterChars)[0];
                        // Last takes the final field, so extra fields between key and value are
                        // ignored. A blank line inside a block fails to parse, and a repeated key
                        // throws.
                        double valor = Double.Parse(item.Split(delimiterChars).Last());
                        lista.Add(chave, valor);
                    }
                }
            }
            return lista;
        }
    }
}
