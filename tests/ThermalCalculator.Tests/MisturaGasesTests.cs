/*
 * Checks the gas-mixture report steps: each added gas's mass or moles by input unit, mole and mass
 * fractions, polytropic final temperature and ΔU, the isothermal and polytropic work branches, and
 * q = ΔU + W. xUnit builds a new instance for each test, so the passo field is fresh, and the
 * constructor empties the report.
 */
using System;
using System.Collections.Generic;
using Thermal_Calculator.Métodos.Relatorio.Mistura_gases;
using Xunit;

namespace ThermalCalculator.Tests
{
    public class MisturaGasesTests
    {
        readonly Passo_a_passo passo = new Passo_a_passo();

        public MisturaGasesTests() => Preparar.NovoCalculo();

        /// <summary>Two gases keyed as MisturaGasesPage.getGases keys them.</summary>
        static Dictionary<string, Dictionary<string, double>> Gases() => new()
        {
            ["O2"] = new() { ["kMols"] = 1, ["MM"] = 31.999, ["Cp0"] = 0.9216, ["Cv0"] = 0.662, ["Massa"] = 32, ["Ti"] = 300, ["y_gas"] = 0.25 },
            ["N2"] = new() { ["kMols"] = 3, ["MM"] = 28.013, ["Cp0"] = 1.042, ["Cv0"] = 0.745, ["Massa"] = 84, ["Ti"] = 400, ["y_gas"] = 0.75 },
        };

        [Fact]
        public void Adicionar_DadosDoGasPorUnidadeEFracoes()
        {
            // With the "kmol" unit, mass = M × n = 31.999 × 2.
            passo.DadosNovoGás("kmol", "O2", 31.999, 0.9216, 0.662, 63.998, 2, 1149);
            // With the "kg" unit, n = 56.026 / 28.013 = 2 kmol.
            passo.DadosNovoGás("kg", "N2", 28.013, 1.042, 0.745, 56.026, 2, 804);
            // With "m3 líquido", mass = 1 m³ × 997 kg/m³.
            passo.DadosNovoGás("m3 líquido", "H2O", 18.015, 1.872, 1.41, 997, 997 / 18.015, 997, 1);
            // y[O2] = 1/4; x[N2] = 84 / (32 + 84) from the Massa values.
            passo.calculaYs_Xs(Gases());

            string relatorio = Preparar.Relatorio();
            Assert.Contains("Logo a massa é M * n = 31.999 * 2 = 63.998 kg", relatorio);
            Assert.Contains("Logo temos n = massa / m = 56.026 / 28.013 = 2 kmols", relatorio);
            Assert.Contains("Logo a massa é Vol * rho = 1 * 997 = 997 kg", relatorio);
            Assert.Equal(0.25, Preparar.Numero(relatorio, "y[O2] = n/n_total = 1 / 4 = "), 12);
            Assert.Equal(84.0 / 116, Preparar.Numero(relatorio, "x[N2] = massa/m_total = 84 / 116 = "), 12);
        }

        [Fact]
        public void CalcularDeltaU_TemperaturaFinalPolitropicaEDeltaUDaMistura()
        {
            // T2 = 300 × (200/100)^(0.4/1.4) ≈ 365.7 K.
            double t2 = passo.TemperaturaFinal(300, 200, 100, 1.4);
            Assert.Equal(300 * Math.Pow(2, 0.4 / 1.4), t2, 9);

            double deltaU = passo.DeltaU_Mistura(Gases(), t2, 300);
            // The molar cv of each gas is Cp0 × MM − 8.314; these are weighted by y and multiplied
            // by ΔT.
            double esperado = ((0.9216 * 31.999 - 8.314) * 0.25 + (1.042 * 28.013 - 8.314) * 0.75) * (t2 - 300);
            Assert.Equal(esperado, deltaU, 9);
            Assert.Contains("ΔU = " + deltaU + " kJ/kMol mistura", Preparar.Relatorio());
        }

        [Fact]
        public void CalcularW_RamoIsotermicoERamoPolitropico()
        {
            // n = 1 selects the logarithmic isothermal formula, and the polytropic one must be
            // absent.
            passo.Trabalho(1, 300, 200, 100, 300, 1729, 29, 12.471, 24.942);
            string isotermico = Preparar.Relatorio();
            Assert.Contains("W = Pi * vi * ln(vf / vi)", isotermico);
            Assert.DoesNotContain("(1 - n)", isotermico);

            Preparar.NovoCalculo();
            // n = 1.4 selects the polytropic formula, and no logarithm appears.
            passo.Trabalho(1.4, 300, 100, 200, 365.7, -1366.6, 29);
            string politropico = Preparar.Relatorio();
            Assert.Contains("W̅ = R*(T2-T1) / (1 - n)", politropico);
            Assert.DoesNotContain("ln(", politropico);
        }

        [Fact]
        public void Calcular_QIgualADeltaUMaisW()
        {
            // 1500.5 + (−1200.25) = 300.25.
            passo.Q_mol(1500.5, -1200.25);
            Assert.Contains("q_mol = 300.25 kJ/kMol", Preparar.Relatorio());
        }
    }
}
