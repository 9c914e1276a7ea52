using System;
using Thermal_Calculator.Banco_de_dados;
using Thermal_Calculator.Métodos;
using Xunit;

namespace ThermalCalculator.Tests
{
    public class TabelasTests
    {
        public TabelasTests() => Preparar.NovoCalculo();

        [Fact]
        public void AguaEVapor_Interpolar_TsatPelaPressao()
        {
            var agua = new Interpolações.Água();
            Assert.Equal(45.81, agua.T_dew(10), 9);
            Assert.Equal((45.81 + 53.97) / 2, agua.T_dew(12.5), 9);

            var tabela = agua.DataTableAgua();
            Assert.Equal(73, tabela.Rows.Count);
            Assert.Equal(("0.6113", "0.01"), (tabela.Rows[0]["Pressão_kPa"], tabela.Rows[0]["Tsat_C"]));
            Assert.Equal(("22089", "374.14"), (tabela.Rows[72]["Pressão_kPa"], tabela.Rows[72]["Tsat_C"]));
        }

        [Fact]
        public void Leitores_hf_EntalpiasECp()
        {
            var substancias = new Substâncias();
            Assert.Equal(-393520, substancias.hf_GAS()["CO2"]);
            Assert.Equal(-241820, substancias.hf_GAS()["H2O"]);
            Assert.Equal(-285830, substancias.hf_LIQ()["H2O"]);

            var entalpias = new Interpolações.Entalpias();
            Assert.Equal(0, entalpias.CO(298.15));
            Assert.Equal(21468, entalpias.N2(1000));
            Assert.Equal((21468 + 24770) / 2.0, entalpias.N2(1050), 9);
            // *CO* and *CO2* are separate blocks of the same file.
            Assert.Equal(33397, entalpias.CO2(1000));
            Assert.NotEqual(entalpias.CO2(1000), entalpias.CO(1000));

            // Mean Cp of CH4 over 298.15 .. 698.15 K from the tabled coefficients.
            static double F(double t) => 1.2 * t + 3.25 * t * t / 2 + 0.75 * Math.Pow(t, 3) / 3 - 0.71 * Math.Pow(t, 4) / 4;
            var cp = new Substâncias.Cp();
            Assert.Equal(1000 * (F(0.69815) - F(0.29815)) / 400, cp.CalculaCp("CH4", 698.15), 9);
            // C0&C1&C2&C3 typed in the dialog, at the mean θ = 0.49815.
            Assert.Equal(1 + 0.5 * 0.49815 + 0.2 * 0.49815 * 0.49815, cp.CalculaCp("C9H9", 698.15, "1&0.5&0.2&0"), 9);
            // A Cp typed with a comma, which the window can't parse, is kept over the table's.
            Assert.Equal(2254, cp.CalculaCp("CH4", 698.15, "2,254"));
        }
    }
}
