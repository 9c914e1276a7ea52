using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using Thermal_Calculator.Manipular_Arquivos;
using Xunit;

// Every report step appends to the same file, relatórioTemp: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ThermalCalculator.Tests
{
    public static class Preparar
    {
        // The program builds its table paths as <exe folder> + "\\Tabelas\\..." (right on Windows);
        // on Linux such a path is one file name holding backslashes, so each table is copied once
        // to that name.
        static Preparar()
        {
            string pasta = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            string tabelas = Path.Combine(pasta, "Tabelas");
            if (Path.DirectorySeparatorChar != '\\')
                foreach (string arquivo in Directory.GetFiles(tabelas, "*", SearchOption.AllDirectories))
                    File.Copy(arquivo, pasta + "\\Tabelas\\" + Path.GetRelativePath(tabelas, arquivo).Replace('/', '\\'), true);
        }

        /// <summary>Culture with "." as the main window sets it, and an empty report, as Arquivo > Novo leaves it.</summary>
        public static void NovoCalculo()
        {
            CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
            new ArquivosTemp().CriaArquivosTemporários();
        }

        /// <summary>The report as the Passo a passo window reads it.</summary>
        public static string Relatorio() => string.Join("\n", new ArquivosTemp().LerTempFile());

        /// <summary>The number written right after a label in the report.</summary>
        public static double Numero(string texto, string rotulo)
        {
            int i = texto.IndexOf(rotulo, StringComparison.Ordinal);
            Assert.True(i >= 0, "falta no relatório: " + rotulo);
            return double.Parse(Regex.Match(texto.Substring(i + rotulo.Length), @"^\s*-?[\d.]+(E[-+]?\d+)?").Value);
        }
    }
}
