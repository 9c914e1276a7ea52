using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.VisualBasic.FileIO;

namespace Thermal_Calculator.Conversões
{
    /// <summary>
    /// Conversion goes through the system clipboard, so it overwrites the user's clipboard and must
    /// run on the UI thread.
    /// </summary>
    public static class Datagrid
    {
        /// <summary>
        /// Converte o Datagrid para Datatable
        /// </summary>
        /// <param name="dg">Datagrid que será convertido</param>
        /// <returns></returns>
        public static DataTable DataGridtoDataTable(DataGrid dg)
        {
            dg.SelectAllCells();
            dg.ClipboardCopyMode = DataGridClipboardCopyMode.IncludeHeader;
            ApplicationCommands.Copy.Execute(null, dg);
            dg.UnselectAllCells();
            // GetData returns null when no CSV format is present, and the ToString call then
            // throws.
            string[] dgOutput = Clipboard.GetData(DataFormats.CommaSeparatedValue).ToString()
                .Split(new[] { "\r\n", "\n" }, StringSplitOptions.None);
            // The copy quotes a cell holding a comma, so the fields are split as CSV.
            string[] headers = CamposCsv(dgOutput[0]);
            int noOfColumn = headers.GetLength(0);
            DataTable dataTable = new DataTable();

            for (int i = 0; i < noOfColumn; i++)
            {
                // Add throws on duplicate or empty header text.
                dataTable.Columns.Add(headers[i], typeof(string));
            }

            // since we got the headers already, we can skip the headers(field naems) now, that's why we started the loop at 1.
            for (int i = 1; i < dgOutput.GetLength(0) - 1; i++)
            {
                headers = CamposCsv(dgOutput[i]);

                DataRow dataRow = dataTable.NewRow();
                for (int j = 0; j < noOfColumn; j++)
                {
                    // A row with fewer comma fields than headers throws IndexOutOfRangeException.
                    dataRow[j] = headers[j];
                }
                dataTable.Rows.Add(dataRow);
            }
            return dataTable;
        }

        /// <summary>
        /// Separa uma linha CSV nos seus campos, respeitando as aspas
        /// </summary>
        private static string[] CamposCsv(string linha)
        {
            using TextFieldParser parser = new TextFieldParser(new StringReader(linha)) { HasFieldsEnclosedInQuotes = true, TrimWhiteSpace = false };
            parser.SetDelimiters(",");
            return parser.ReadFields();
        }


        private static List<Dictionary<string, string>> GetDataTableDictionaryList(DataGrid dg)
        {
            DataTable dt = DataGridtoDataTable(dg);
            // Each row becomes a column-name to cell-text map, with every value kept as a string.
            List<Dictionary<string, string>> list = dt.AsEnumerable().Select(
            row => dt.Columns.Cast<DataColumn>().ToDictionary(
            column => column.ColumnName,
            column => row[column].ToString()
            )
            ).ToList();
            return list;
        }

        /// <summary>
        /// Converte o Datagrid em Dicionário
        /// </summary>
        /// <param name="dg">Datagrid de origem</param>
        /// <param name="coluna_chave">Coluna do Datagrid que corresponde ao primeiro elemento do dicionário</param>
        /// <returns></returns>
        public static Dictionary<string, Dictionary<string, string>> DataGrid_para_Dicionario(DataGrid dg, string coluna_chave)
        {
            Dictionary<string, Dictionary<string, string>> dicionario = new Dictionary<string, Dictionary<string, string>>();
            foreach (var row in GetDataTableDictionaryList(dg))
            {
                string chave = row[coluna_chave];
                // The key column must exist and hold unique values, or Add or the indexer throws.
                dicionario.Add(chave, row);
            }
            return dicionario;
        }
    }
}
