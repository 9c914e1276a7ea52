/*
 * Shows a report string in a WPF page: the constructor builds the XAML controls, then swaps the
 * rich text box's content for one paragraph holding the text.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using Thermal_Calculator.Manipular_Arquivos;

namespace Thermal_Calculator.Métodos.Relatorio.Interface
{
    /// <summary>
    /// Lógica interna para Aba.xaml
    /// </summary>
    public partial class Aba : Page
    {
        ArquivosTemp ArquivosTempObj = new ArquivosTemp();
       
        public Aba(string texto)
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates RelatorioRichTextBox.
            AtualizaTexto(texto);
        }

        private void AtualizaTexto(string texto)
        {
            // Clearing first leaves only the passed text on the page.
            RelatorioRichTextBox.Document.Blocks.Clear();
            RelatorioRichTextBox.Document.Blocks.Add(new Paragraph(new Run(texto)));

        }
    }
}
