using System.Windows.Controls;

namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    /// Classe para tudo referente a uma reação genérica
    /// </summary>
    public class Reação
    {
        #region Reagentes e produto
        /// <summary>
        /// Lives in Estruturas despite the file path; distinct from Métodos.Reação.
        /// </summary>
        public Reagentes Reagentes { get; set; }
        public Produtos Produtos { get; set; }
        #endregion
    }
}
