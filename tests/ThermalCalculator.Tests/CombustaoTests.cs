/*
 * Drives the combustion report writers in Passo_a_passo with methane and reads back the numbers
 * they write to the temporary report through Preparar.Relatorio and Preparar.Numero. The tests
 * cover theoretical complete combustion (air-fuel ratio, PCI and PCS), the order of the
 * incomplete-combustion blocks built from dry products, heat released, and adiabatic flame
 * temperature. Each call appends to the same report, so a test that compares two runs calls
 * NovoCalculo between them. Metano builds the nested string dictionary these methods take, with Cp
 * passed in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Thermal_Calculator.Manipular_Arquivos;
using Thermal_Calculator.Métodos.Combustão;
using Thermal_Calculator.Métodos;
using Thermal_Calculator.Métodos.Relatorio.Combustão;
using Xunit;

namespace ThermalCalculator.Tests
{
    public class CombustaoTests
    {
        public CombustaoTests() => Preparar.NovoCalculo();

        /// <summary>One kmol of CH4 keyed as getCombustiveis hands it on: the grid's headers plus
        /// what AtualizaPropriedadesCombustivel writes.</summary>
        static Dictionary<string, Dictionary<string, string>> Metano(string cp) => new()
        {
            ["CH4"] = new()
            {
                ["Fórmula"] = "CH4", ["kMols"] = "1", ["C"] = "1", ["H"] = "4", ["O"] = "0", ["N"] = "0", ["MM"] = "16.043",
                ["Hf0"] = "-74850", ["Estado"] = "Gas", ["Massa"] = "16.043", ["rho"] = "1", ["Cp"] = cp, ["VolumeLiquido"] = "16.043"
            }
        };

        [Fact]
        public void CombustaoTeorica_Metano_RazoesArCombustivelPciEPcs()
        {
            var teorica = new Passo_a_passo.CombustãoCompletaTeorica();
            // C 1, H 4: O2 = 1 + 4/4 = 2 kmol, and the air is 2 × 4.76 = 9.52 kmol per kmol of
            // fuel.
            Assert.Equal(9.52, teorica.Teoricas(1, 4, 0, 0, 16.043, "tabelada", 1));
            Assert.Equal(1, teorica.CalculaX(Metano("2.254"))["CH4"]);
            Assert.Equal(1, teorica.CalculaY(Metano("2.254"))["CH4"]);
            // The arguments carry the balanced equation CH4 + 2(O2 + 3.76 N2) → CO2 + 2 H2O + 7.52
            // N2.
            teorica.Entalpia_e_Energias(Metano("2.254"), "Gas", 1, 2, 1, 0, 0, 2, 7.52, 1, 4, 16.043);

            string relatorio = Preparar.Relatorio();
            // 9.52 × 28.97 / 16.043 ≈ 17.19 kg of air per kg of fuel.
            Assert.Equal(17.19, Preparar.Numero(relatorio, "<print><!teórica!>ACkg = "), 0.01);
            // With H2O as vapor, |hrp| = 393520 + 2 × 241820 − 74850 = 802310, and 802310 / 16.043
            // ≈ 50010.
            Assert.Equal(50010, Preparar.Numero(relatorio, "PCI[kg] = |hrp|/Mcomb "), 1.0);
            // With liquid H2O, |hrp| = 393520 + 2 × 285830 − 74850 = 890330, and 890330 / 16.043 ≈
            // 55496.
            Assert.Equal(55496, Preparar.Numero(relatorio, "PCS[kg] = |hrp|/Mcomb "), 1.0);

            // 2 kmol of fuel with twice the products: the same heating values per kg.
            Preparar.NovoCalculo();
            teorica.Entalpia_e_Energias(Metano("2.254"), "Gas", 2, 4, 2, 0, 0, 4, 15.04, 1, 4, 16.043);
            Assert.Equal(50010, Preparar.Numero(Preparar.Relatorio(), "PCI[kg] = |hrp|/Mcomb "), 1.0);
            // This variant takes the fuel as name → [kmol, hf] and returns its text, which is
            // searched directly.
            string calculo = new Teórica.CombustãoCompletaTeorica().Entalpia_e_Energias(
                new Dictionary<string, double[]> { ["CH4"] = new[] { 2, -74850.0 } }, "Gas", 2, 4, 2, 0, 0, 4, 15.04, 1, 4, 16.043);
            Assert.Equal(55496, Preparar.Numero(calculo, "PCS[kg] = |hrp|/Mcomb "), 1.0);

            // CH3NH2: its one N atom gives half a kmol of N2.
            Preparar.NovoCalculo();
            // C 1, H 5, N 1: O2 = 1 + 5/4 = 2.25, so N2 = 3.76 × 2.25 from the air plus 0.5 from
            // the fuel.
            teorica.Teoricas(1, 5, 0, 1, 31.057, "tabelada", 1);
            // The leading newline anchors the label to the start of a report line.
            Assert.Equal(3.76 * 2.25 + 0.5, Preparar.Numero(Preparar.Relatorio(), "\nN2:"), 9);
        }

        [Fact]
        public void CombustaoIncompleta_PassosDoMetodoProdutosSecosNaOrdem()
        {
            // CH4 with dry products CO2 0.9, CO 0.1, O2 0.5 kmol, balanced as MetodoProdutosSecos does.
            double a = 1, b = 2, c = 2.45, d = 9.212, acMol = 4.76 * 2.45;
            var passo = new Passo_a_passo();
            // The theoretical run writes its own block first, so it must precede the incomplete
            // block in the order check.
            double acTeorico = new Passo_a_passo.CombustãoCompletaTeorica().Teoricas(1, 4, 0, 0, 16.043, "tabelada", 1);
            passo.MensagemInicioIncompleta();
            passo.Produtos(0.9, 0.1, 0.5, d);
            passo.EquilibrioQuimico(a, c, 0.9, 0.1, 0.5, b, d, 1, 4, 0);
            // acMol = 4.76 × 2.45 = 11.662, which matches the label searched below; the mass ratio
            // scales it by 28.97 / 16.043.
            passo.ArCombustivel(a, c, 0.9, 0.1, 0.5, d, b, acMol, 16.043, acMol * 28.97 / 16.043);
            // The actual-to-theoretical ratio is 11.662 / 9.52 ≈ 1.225.
            Assert.Equal(acMol / 9.52, passo.RazãoArTeorico(acTeorico, acMol), 9);
            passo.TemperaturaOrvalho(b, new[] { 0.9, 0.1, 0.5, d, b }, 101.325);

            string relatorio = Preparar.Relatorio();
            // IndexOf gives −1 for a missing label, which the next assert rejects.
            int[] posicoes = { relatorio.IndexOf("<bloco> Teorica"), relatorio.IndexOf("<bloco> COMBUSTÃO INCOMPLETA"),
                relatorio.IndexOf("γAr = "), relatorio.IndexOf("<print><!real!>ACmol = 11.662"), relatorio.IndexOf("<bloco> T orvalho") };
            Assert.DoesNotContain(-1, posicoes);
            // Ascending positions mean the blocks were written in the order of the calls.
            Assert.Equal(posicoes.OrderBy(p => p), posicoes);
            // The H2O partial pressure lies between the 15 and 20 kPa rows of the water table.
            double pp = 101.325 * 2 / (0.9 + 0.1 + 0.5 + d + 2);
            // pp = 202.65 / 12.712 ≈ 15.94 kPa, interpolated between 15 kPa (53.97 °C) and 20 kPa
            // (60.06 °C).
            Assert.Equal(53.97 + (pp - 15) * (60.06 - 53.97) / 5, Preparar.Numero(relatorio, "/(20-15) = "), 9);
        }

        [Fact]
        public void CalorLiberado_Metano_DeltaHContraASomaDasTabelas()
        {
            // Fuel at 398.15 K with Cp 2.5 kJ/kg K, theoretical air at 298.15 K, products at 1000 K.
            var passo = new Passo_a_passo();
            new Passo_a_passo.CombustãoCompletaTeorica().Teoricas(1, 4, 0, 0, 16.043, "tabelada", 1);
            passo.MassaMolar("tabelada", 16.043, 1, 4, 0, 0);
            passo.Produtos(1, 0, 0, 7.52);
            // The temperatures are fuel 398.15 K, air 298.15 K and products 1000 K.
            passo.PotenciaRejeitadaComoCalor(398.15, 298.15, 1000, Metano("2.5"), "Gas", 1, 2, 1, 0, 0, 7.52, 2);

            // Each product term is its hf plus its enthalpy change to 1000 K: CO2 −393520 + 33397,
            // N2 21468, H2O −241820 + 26003.
            double produtos = (33397 - 393520) + 7.52 * 21468 + 2 * (26003 - 241820);
            // The fuel adds Cp × MM × 100 K above its hf; air at 298.15 K adds nothing.
            double reagentes = -74850 + 2.5 * 16.043 * 100;
            string relatorio = Preparar.Relatorio();
            Assert.Equal(produtos - reagentes, Preparar.Numero(relatorio, "<print><!real!>Δh = "), 6);

            // The Passo a passo window opens a tab at each <bloco> line, in the order written.
            var linhas = new ArquivosTemp().LerTempFile();
            // MassaMolar adds no block of its own, so only these two headers appear, trailing
            // space included.
            Assert.Equal(new[] { "<bloco> Teorica ", "<bloco> PotenciaRejeitada" }, linhas.Where(l => l.Contains("<bloco>")));
            // The molar mass line falls before the PotenciaRejeitada header, which places it in
            // the Teorica tab.
            Assert.True(linhas.IndexOf("Pela tabela: Mcomb =16.043 kg/kMol") < linhas.IndexOf("<bloco> PotenciaRejeitada"));
        }

        [Fact]
        public void TemperaturaFinal_MetanoComArTeorico_TemperaturaAdiabaticaDeChama()
        {
            // Cp(t) as AtualizaPropriedadesCombustivel stores it for a fuel at 298.15 K.
            string cp = new Substâncias.Cp().CalculaCp("CH4", 298.15, "Cp(t)", 298.15).ToString();
            new Passo_a_passo().TemperaturaAdiabaticaChamada(298.15, 298.15, Metano(cp), "Gas", 1, 2, 1, 0, 0, 7.52, 2);
            Assert.InRange(Preparar.Numero(Preparar.Relatorio(), "T[produtos] = "), 2250, 2400);
        }
    }
}
