namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    /// Pairs a reaction's reactant side with its product side.
    /// </summary>
    public class Reação
    {
        public Reagentes Reagentes { get; set; }
        public Produtos   Produtos  { get; set; }
    }
}
