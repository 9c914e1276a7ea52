using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Thermal_Calculator.Métodos;
using Thermal_Calculator.Métodos.Relatorio.Interface;
using System.Windows.Documents;
using Thermal_Calculator.Manipular_Arquivos;
using System.IO;

namespace Thermal_Calculator
{
    /// <summary>
    /// Interação lógica para Passo_a_Passo
    /// </summary>
    public partial class Passo_a_Passo : Window
    {
        String nome_aba;
        ArquivosTemp ArquivosTempObj = new ArquivosTemp();
        public Passo_a_Passo()
        {
            InitializeComponent();
            // Builds the tabs from the temporary report before that file is cleared.
            MontarRelatorio();

            // Limpa arquivos temporários para a próxima vez
            File.WriteAllText("relatórioTemp", String.Empty);
        }

        void MontarRelatorio()
        {
            // Pega dados inicialmente do arquivo de relatório temporário
            List<string> arquivoLinhas_stringList = ArquivosTempObj.LerTempFile();

            // Busca informações específicas no relatório, troca de aba a cada bloco
            string[] blocoInString = new string[5000];
            string tabTitle = "inicio";
            int i = 0;

            foreach (var linha in arquivoLinhas_stringList)
            {
                // A "<bloco>" line closes the current tab and starts the next one. Text before the
                // first marker goes into a tab named "inicio".
                if (linha.Contains("<bloco>"))
                {
                    // Loop painelInfo já acaba, então monta a aba pertencente a esse bloco
                    string painelInformaçõesString = String.Join('\n', blocoInString, 0, i);
                    i = 0;

                    // Cria a aba com os dados do painelInfo
                    NovaAba(tabTitle, painelInformaçõesString);
                    blocoInString = new string[5000];

                    // Obtém título para a aba que criará posteriormente
                    tabTitle = linha.Substring(8, linha.Length - 9);
                    

                }
                else
                {
                    blocoInString[i] = linha;
                    i += 1;
                }
  
            }
            // A última aba ainda não foi criada
            string texto_PainelInformações = String.Join('\n', blocoInString, 0, i);
            // Cria a aba com os dados do painelInfo
            NovaAba(tabTitle, texto_PainelInformações);
        }

        void NovaAba(string titulo, string texto)
        {
            Frame aba = new Frame();

            // Each tab hosts an Aba page inside its own Frame, so every tab has a separate
            // navigation journal.
            aba.NavigationService.Navigate(new Aba(texto));

            TabItem delaAba = new TabItem
            {
                Header = titulo,
                Content = aba
            };

            ControleAbas.Items.Add(delaAba);

        }
    }
}
