namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    /// Classe para tudo referente a uma reação genérica
    /// Pairs a reaction's reactant side with its product side.
    /// </summary>
    public class Reação
    {
        public Reagentes Reagentes { get; set; }
        public Produtos   Produtos  { get; set; }
    }
}
