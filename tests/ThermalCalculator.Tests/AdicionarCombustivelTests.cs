/*
 * Checks three steps of adding a fuel: reading a formula into C, H and O counts and its molar
 * mass, finding a formation enthalpy for each listed fuel, and converting a flow between units.
 * Each test first calls Preparar.NovoCalculo, which sets the invariant culture and empties the
 * report. The first test switches to a decimal-comma culture at its end, and the next test's reset
 * puts "." back.
 */
using System.Globalization;
using Thermal_Calculator.Métodos;
using Xunit;

namespace ThermalCalculator.Tests
{
    public class AdicionarCombustivelTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so this reset runs before every test.
        /// </summary>
        public AdicionarCombustivelTests() => Preparar.NovoCalculo();

        [Fact]
        public void FormulaEMassaMolar_TabeladoNaoTabeladoEFracionario()
        {
            var misturas = new Misturas();
            var propriedades = new Calculo_Propriedades();

            var ch4 = misturas.FormulaCxHyOz("CH4");
            Assert.Equal((1.0, 4.0, 0.0), (ch4["C"], ch4["H"], ch4["O"]));
            Assert.Equal(16.043, propriedades.CombustiveisMassaMolar("CH4", ch4));

            // Not in Substâncias.CxHyMassas: the mass comes from C, H and O.
            var propanol = misturas.FormulaCxHyOz("C3H7OH");
            // In C3H7OH the trailing OH adds one O and one more H, so H counts 7 + 1 = 8.
            Assert.Equal((3.0, 8.0, 1.0), (propanol["C"], propanol["H"], propanol["O"]));
            Assert.Equal(3 * 12.011 + 8 * 1.008 + 15.999, propriedades.CombustiveisMassaMolar("C3H7OH", propanol), 9);

            var diesel = misturas.FormulaCxHyOz("C14.4H24.9");
            Assert.Equal((14.4, 24.9), (diesel["C"], diesel["H"]));
            // With no precision argument the returned mass must equal 198.06 exactly as a double.
            Assert.Equal(198.06, propriedades.CombustiveisMassaMolar("C14.4H24.9", diesel));

            // A typed formula with N counts its N atoms; a culture with a decimal comma reads 14.4 alike.
            var metilamina = misturas.FormulaCxHyOz("CH3NH2");
            // The expected value is C 1, H 3 + 2 = 5, and one N atom counted as half of N2's
            // 28.013.
            Assert.Equal(12.011 + 5 * 1.008 + 28.013 / 2, propriedades.CombustiveisMassaMolar("CH3NH2", metilamina), 9);
            var virgula = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            virgula.NumberFormat.NumberDecimalSeparator = ",";
            virgula.NumberFormat.NumberGroupSeparator = ".";
            // The constructor sets the culture back to invariant before the next test.
            CultureInfo.CurrentCulture = virgula;
            Assert.Equal(14.4, misturas.FormulaCxHyOz("C14.4H24.9")["C"]);
        }

        [Fact]
        public void CadaCombustivelDaLista_TemHfEmAlgumEstado()
        {
            // Adicionar looks the chosen fuel up in hf_GAS or hf_LIQ by its name in the list.
            var substancias = new Substâncias();
            var gas = substancias.hf_GAS();
            var liquido = substancias.hf_LIQ();
            foreach (string combustivel in substancias.CxHyMassas.Keys)
                Assert.True(gas.ContainsKey(combustivel) || liquido.ContainsKey(combustivel), "sem hf: " + combustivel);
        }

        [Fact]
        public void ConversaoUnidade_PassaPelaVazaoEmKmolPorSegundo()
        {
            var misturas = new Misturas();
            // Element 0 is the converted flow; with equal units the input 2 comes back unchanged.
            Assert.Equal(new[] { 2.0, 1.0 }, misturas.ConversãoUnidade(18, "kmol/seg", "kmol/seg", 2));
            // 3600 kg/h is 1 kg/s, and with a molar mass of 18 that is 1/18 kmol/s.
            Assert.Equal(1.0 / 18, misturas.ConversãoUnidade(18, "kg/h", "kmol/seg", 3600)[0], 12);
            Assert.Equal(60.0, misturas.ConversãoUnidade(18, "kmol/min", "kmol/h", 1)[0], 12);
            // 2 kmol/s times 18 kg/kmol gives 36 kg/s.
            Assert.Equal(2 * 18.0, misturas.ConversãoUnidade(18, "kmol/seg", "kg/seg", 2)[0], 12);
        }
    }
}
