/*
 * Builds a gas mixture row by row in a data grid and computes the mixture's initial temperature,
 * polytropic work, final temperature, internal energy change and heat, passing each step to a
 * Passo_a_passo object and then opening a Passo_a_Passo window. The grid is the only store of the
 * mixture: addGasesMisturaBtn converts the entered amount into kmol, mass and liquid volume and
 * adds an anonymous row, and getGases turns each row's text back into a per-gas dictionary keyed
 * by name. atualizaDataGrid then rebuilds every row with fresh mole and mass fractions. The
 * calculation buttons read the grid through TemperaturaInicialMistura and MM_media, then call the
 * work methods and the Passo_a_passo methods in a fixed order.
 */
using System;
using System.Windows.Controls;
using Thermal_Calculator.Métodos;
using static Thermal_Calculator.Métodos.Relatorio.Mistura_gases.Passo_a_passo;
using System.Windows.Input;
using static System.Math;
using System.Data.Common;
using System.Windows;
using System.Collections.Generic;

namespace Thermal_Calculator
{
    /// <summary>
    /// MisturaGasesPage.xaml
    /// </summary>
    public partial class MisturaGasesPage : Page
    {
        /// <summary>
        /// Receives every intermediate value (new gas data, temperatures, work, ΔU, Q) so each step
        /// of the calculation can be shown.
        /// </summary>
        Métodos.Relatorio.Mistura_gases.Passo_a_passo Passo_A_PassoObj = new Métodos.Relatorio.Mistura_gases.Passo_a_passo();
        /// <summary>
        /// Used only to count the C, H, O and N atoms in a hand-entered formula.
        /// </summary>
        Misturas MisturasObj = new Misturas();

        /// <summary>
        /// Molar masses in kg/kmol, keyed by hydrocarbon formula.
        /// </summary>
        public Dictionary<string, double> CxHyMassas = new Dictionary<string, double>
        {
            {"C2H2", 26.038}, {"C6H6", 78.114}, {"C4H10", 58.124}, {"CH4", 16.043}, {"C2H6", 30.07}, {"C2H4", 28.054}, {"C7H16", 100.025}, {"C8H18", 114.232}, {"C5H16", 72.151}, {"C3H8", 44.094}, {"C3H6", 42.081}
        };

        // Novos gases devem ser incluídos aqui, e no xaml respectivamente
        public Dictionary<string, Dictionary<string, double>> gasesDadosDict = new Dictionary<string, Dictionary<string, double>>
        {
            { "H2O", new Dictionary<string, double> { {"M", 18.015}, {"Cp0", 1.872}, {"Cv0", 1.41}, {"rhoLiq", 997} } },
            { "O2", new Dictionary<string, double> { {"M", 31.999}, {"Cp0", 0.9216}, {"Cv0", 0.662}, {"rhoLiq", 1149} } },
            { "CO2", new Dictionary<string, double> { {"M", 44.010}, {"Cp0", 0.842}, {"Cv0", 0.653}, {"rhoLiq", 680} } },
            { "N2", new Dictionary<string, double> { {"M", 28.013}, {"Cp0", 1.042}, {"Cv0", 0.745}, {"rhoLiq", 804} } },
        };

        /// <summary>
        /// Universal gas constant.
        /// </summary>
        public double Ru = 8.314; // KJ/kmol . K

        /// <summary>
        /// Supplies the atomic masses used to build the molar mass of a hand-entered gas.
        /// </summary>
        Substâncias SubstanciasObj = new Substâncias();

        public MisturaGasesPage()
        {
            // The manual-entry choice is appended after the XAML items, so it is the last entry in
            // the gas combo box.
            InitializeComponent();

            //Adiciona o "outro (entrar manualmente)" à comboBox
            comboBox_Gases.Items.Add("outro (entrar manualmente");
        }

        /// <summary>
        /// Rebuilds the mixture from the grid's rows, which hold anonymous objects, by parsing the
        /// text of each row, so the grid is the single source of truth for every calculation.
        /// </summary>
        private Dictionary<string, Dictionary<string, double>> getGases()
        {
            // Recebe dados da expander no formato dicionário
            var gases = new Dictionary<string, Dictionary<string, double>>();

            // Organiza dados recebidos para analisar
            int dataGridCount = 0;
            // Counts the rows first so the string array can be sized exactly.
            foreach (var dataGrid in misturagases_dataGrid.Items)
            {
                dataGridCount += 1;
            }

            string[] dataGrid_string = new string[dataGridCount];
            int i = 0;
            foreach (var dataGrid in misturagases_dataGrid.Items)
            {
                // An anonymous object's ToString gives text like "{ Fórmula = H2O, kMols = 1,
                // PressãoInicial = 100, ... }", with properties in declaration order.
                dataGrid_string[i] = dataGrid.ToString();
                i += 1;
            }



            // Removing the property names, spaces, "=" and braces leaves one token per value, each
            // ending in a comma except the last; gas names containing a space or any of these
            // strings would shift the token positions.
            string[] separadores = { " ", "=", "ID", "Fórmula", "kMols", "gas", "y_", "x_", "rhoLiq", "PressãoInicial", "Cp0", "Cv0", "MM", "Massa", "Volume", "TemperaturaInicial", "{", "}" };
            string[] gasItems = new string[10];
            string gasName = "";

            // Analisa cada um dos dados
            i = 0;
            foreach (string data in dataGrid_string)
            {
                // Tokens come in the row's property order: name, kMols, Pi, Ti, Cp0, Cv0, MM,
                // Massa, rhoLiq, y, x, Volume.
                gasItems = data.Split(separadores,StringSplitOptions.RemoveEmptyEntries);
                // Troca números String por Double
                gasName = gasItems[0].Substring(0, gasItems[0].Length - 1);
                double kmol = double.Parse(gasItems[1].Substring(0, gasItems[1].Length-1));
                double pi = double.Parse(gasItems[2].Substring(0, gasItems[2].Length-1));
                double ti = double.Parse(gasItems[3].Substring(0, gasItems[3].Length-1));
                double cp = double.Parse(gasItems[4].Substring(0, gasItems[4].Length-1));
                double cv = double.Parse(gasItems[5].Substring(0, gasItems[5].Length-1));
                double massa_molar = double.Parse(gasItems[6].Substring(0, gasItems[6].Length-1));
                double massa = double.Parse(gasItems[7].Substring(0, gasItems[7].Length-1));
                double rhoLiq = double.Parse(gasItems[8].Substring(0, gasItems[8].Length-1));
                double ygas = double.Parse(gasItems[9].Substring(0, gasItems[9].Length-1));
                double xgas = double.Parse(gasItems[10].Substring(0, gasItems[10].Length-1));
                // Volume is the last property, so it is followed by " }" rather than a comma and
                // needs no trimming.
                double volume = double.Parse(gasItems[11]);

                var gasDict = new Dictionary<string, double>
                {
                    {"kMols", kmol },
                    {"Pi", pi},
                    {"Ti", ti},
                    {"MM", massa_molar },
                    {"Cp0", cp },
                    {"Cv0", cv },
                    {"Massa", massa },
                    {"rhoLiq", rhoLiq },
                    {"y_gas", ygas },
                    {"x_gas", xgas },
                    {"Volume", volume }
                };

                // Dictionary.Add throws on a repeated name, which is why addGasesMisturaBtn
                // refuses duplicates before adding a row.
                gases.Add(gasName, gasDict);
            }

            return gases;

        }

        private void comboBox_Gases_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void fração_combustivel_TextChanged_1(object sender, TextChangedEventArgs e)
        {
        }



        /// <summary>
        /// Adds one gas to the grid from the combo box and the text boxes, converts the amount to
        /// kmol, kg and liquid m³, then refreshes the fractions and records the step.
        /// </summary>
        private void addGasesMisturaBtn(object sender, RoutedEventArgs e)
        {
            // Adiciona combustível da combobox na grid

            double num;
            // The non-short-circuit & runs all three TryParse calls, and num is only a discard
            // target; the gas is added only if temperature, pressure and amount are all numeric.
            if (double.TryParse(ti.Text, out num) & double.TryParse(pi.Text, out num) & double.TryParse(fração_gas.Text, out num))
            {
                // Recebe os dados da combo box e das caixas de texto
                string itemName = comboBox_Gases.SelectedItem.ToString();
                string unidadeIn = comboBox_UnidadeEntrada.SelectedItem.ToString();
                // SelectedItem is a ComboBoxItem whose text is
                // "System.Windows.Controls.ComboBoxItem: kg" and similar, so the label is taken
                // after the prefix.
                unidadeIn = unidadeIn.Split("ComboBoxItem: ")[1];
                double gasM = 0;
                double gasCp0 = 0;
                double gasCv0 = 0;
                double massa = 0;
                double mol = 0;
                string gasName = "NAN";
                double mistura_gRhoLiq = 0;
                double gasVolume = 0;


                if (itemName == "outro (entrar manualmente")
                {
                    DialogBox.gas_DiagBox GasIn = new DialogBox.gas_DiagBox();
                    if (GasIn.ShowDialog() == true)
                    {
                        // A leading "*" marks gases that were entered by hand. If the dialog is
                        // cancelled, nothing is added.
                        gasName = "*" + GasIn.NomeText;
                        // From here on itemName holds the chemical formula, and gasName holds the
                        // display name.
                        itemName = GasIn.FormulaText;
                        gasCp0 = double.Parse(GasIn.Cp0Text);

                        var CxHyOzFormula = MisturasObj.FormulaCxHyOz(itemName);

                        // The molar mass is built from the C, H, O and N atom counts.
                        gasM = CxHyOzFormula["C"] * SubstanciasObj.MC + CxHyOzFormula["O"] * SubstanciasObj.MO + CxHyOzFormula["H"] * SubstanciasObj.MH + CxHyOzFormula["N"] * SubstanciasObj.MN2 / 2;
                        // Cv0 follows from Cp0 - R with R = Ru/M; for M = 16.043 this subtracts
                        // about 0.518 kJ/kg·K.
                        gasCv0 = gasCp0 - Ru / gasM;
                        mistura_gRhoLiq = double.Parse(GasIn.RhoLiqText);
                    }
                    else
                    {
                        // Returning here leaves the grid and the step report untouched.
                        return;
                    }
                }
                else
                {
                    itemName = itemName.Split("ComboBoxItem: ")[1];
                    gasName = itemName;
                    // Reading a predefined gas throws if the combo box item is not a key of
                    // gasesDadosDict.
                    mistura_gRhoLiq = gasesDadosDict[itemName]["rhoLiq"];
                    gasM = gasesDadosDict[itemName]["M"];
                    gasCp0 = gasesDadosDict[itemName]["Cp0"];
                    gasCv0 = gasesDadosDict[itemName]["Cv0"];

                }

                // Each unit sets all three quantities; e.g. 2 kmol of CO2 gives 2 × 44.010 = 88.02
                // kg and 88.02 / 680 ≈ 0.129 m³. For an unrecognised unit label all three stay 0.
                if (unidadeIn == "kmol")
                {
                    mol = double.Parse(fração_gas.Text);
                    massa = gasM * double.Parse(fração_gas.Text);
                    gasVolume = massa / mistura_gRhoLiq;
                }

                if (unidadeIn == "kg")
                {
                    massa = double.Parse(fração_gas.Text);
                    mol = massa / gasM;
                    gasVolume = massa / mistura_gRhoLiq;
                }

                if (unidadeIn == "m3 líquido")
                {
                    gasVolume = double.Parse(fração_gas.Text);
                    massa = gasVolume * mistura_gRhoLiq;
                    mol = massa / gasM;
                }
                // x y vão ser atualizados quando todos os gases estiverem inseridos, usa atualizaDataGrid();

                // Each gas is one row, keyed by its name in getGases.
                if (getGases().ContainsKey(gasName))
                {
                    MessageBox.Show("O gás " + gasName + " já está na mistura");
                    return;
                }

                // Property names and order must match what getGases splits and indexes; y and x
                // start at 0 and are filled in by the refresh that follows.
                misturagases_dataGrid.Items.Add(new { Fórmula = gasName, kMols = mol, PressãoInicial = this.pi.Text, TemperaturaInicial = this.ti.Text, Cp0 = gasCp0, Cv0 = gasCv0, MM = gasM, Massa = massa, rhoLiq = mistura_gRhoLiq, y_gas = 0, x_gas = 0, Volume = gasVolume });

                

                // Recomputes the fractions of every gas now that the total has changed.
                atualizaDataGrid();


                   // Passo a Passo:
                   Passo_A_PassoObj.DadosNovoGás(unidadeIn,gasName, gasM, gasCp0, gasCv0, massa, mol, mistura_gRhoLiq, double.Parse(fração_gas.Text));
                    
               }
            

            else
            {
                // Shown when any of the three text boxes fails to parse.
                MessageBox.Show("Faltam dados termodinâmicos e/ou quantidade de gás");
            }
           
           

            
        }
        


        /// <summary>
        /// Sums kMols over the given gases; an empty dictionary gives 0.
        /// </summary>
        double NumeroMolsMistura(Dictionary<string, Dictionary<string, double>> gasesList)
        {
            double mol = 0.0;
            foreach (var gas in gasesList)
            {
                mol += gas.Value["kMols"];
            }

            return mol;
        }


        /// <summary>
        /// Clearing the grid empties the mixture for every later calculation, but the Passo_a_passo
        /// object is not reset.
        /// </summary>
        private void limparGasesMistura(object sender, RoutedEventArgs e)
        {
            // Botão para limpar a grid
            misturagases_dataGrid.Items.Clear();
        }

        private void misturagases_dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void calcularEntalpiaMisturaBtn(object sender, RoutedEventArgs e)
        {
        }
        /// <summary>
        /// Takes T1 from the grid, computes T2 for the polytropic process, refreshes the grid and
        /// records ΔU before showing the report.
        /// </summary>
        private void calcularEnergiaInternaMisturaBtn(object sender, RoutedEventArgs e)
        {
            /*
             Passo-a-passo:
             -> T2 = T1(P2/P1)^(n-1/n), antes precisa de:
                    DataGrid atualizado
                    T1 = ?
                    Calcular T1 = (Q - W+ Ut1)/somatório(m.Cv0)
                    x, y

            
             */

            double P2 = double.Parse(p2.Text);
            double P1 = double.Parse(p1.Text);
            double n = double.Parse(n_politropico.Text);

            double T1 = TemperaturaInicialMistura();
            double T2 = Passo_A_PassoObj.TemperaturaFinal(T1, P2, P1, n);
            atualizaDataGrid();
            Passo_A_PassoObj.DeltaU_Mistura(getGases(), T2,T1);

            // The report window reads the recorded steps when it is constructed, so it must be
            // opened after the calculations.
            new Passo_a_Passo().Show();


        }

        /// <summary>
        /// Reads all rows, clears the grid and re-adds each row with new fractions, so any earlier
        /// y and x are discarded.
        /// </summary>
        void atualizaDataGrid()
        {
            //Todos os dados do data grid serão reavaliados (pi, Ti, massa, mol, rhoLiq, valores derivados de)
            // Evita confusões com valores antigos, recalcula tudo e limpa o estado atual a cada vez
            var gases = getGases();

            // Novos x y
            double mol_geral = 0.0;
            // Volume is summed but not used for any fraction.
            double massa_geral = 0.0;
            double volume_geral = 0.0;

            foreach (var gasDict in gases)
            {
                mol_geral += gasDict.Value["kMols"];
                massa_geral += gasDict.Value["Massa"];
                volume_geral += gasDict.Value["Volume"];
            }

            // The rows are parsed into gases before clearing, so no data is lost.
            misturagases_dataGrid.Items.Clear();
            foreach (var gasDict in gases)
            {
                // Example: 1 kmol H2O (18.015 kg) and 1 kmol O2 (31.999 kg) give y = 0.5 for each,
                // and x(H2O) = 18.015 / 50.014 ≈ 0.360. An empty grid skips this loop.
                double xgas = gasDict.Value["Massa"] / massa_geral;
                double ygas = gasDict.Value["kMols"] / mol_geral;
                // atualizaDataGrid_2 takes the molar fraction y before the mass fraction x.
                atualizaDataGrid_2(gasDict.Key, gasDict.Value,ygas,xgas);
            }


        }

        /// <summary>
        /// Re-adds one row with the same property set and order as addGasesMisturaBtn, so getGases
        /// keeps parsing it the same way.
        /// </summary>
        void atualizaDataGrid_2(string nome, Dictionary<string,double> gas, double y, double x)
        {
            var gasM = gas["MM"];
            var gasCp0 = gas["Cp0"];
            var gasCv0 = gas["Cv0"];
            var massa = gas["Massa"];
            var mol = gas["kMols"];
            var gasRhoLiq = gas["rhoLiq"];
            var pi = gas["Pi"];
            var ti = gas["Ti"];
            var gasVolume = gas["Volume"];

            misturagases_dataGrid.Items.Add(new { Fórmula = nome, kMols = mol, PressãoInicial = pi, TemperaturaInicial = ti, Cp0 = gasCp0, Cv0 = gasCv0, MM = gasM, Massa = massa, rhoLiq = gasRhoLiq, y_gas = y, x_gas = x, Volume = gasVolume });

        }

        /// <summary>
        /// Energy balance for mixing: T = (Q - W + Σ m·Cv0·Ti) / Σ m·Cv0, so with the defaults it
        /// is the m·Cv0-weighted mean of the initial temperatures.
        /// </summary>
        double TemperaturaInicialMistura(double Q = 0, double W = 0) // Q é soma dos calores todos e w a soma dos net works
        {

            // Atualizar x, y e m, rhoLiq ... em todos gases antes de calcular a temperatura da mistura

            var gases = getGases();
            double numerador = 0, denominador = 0; // Soma da multiplicação dos itens (m.Cv0 e m.Ut1:
            foreach (var gas in gases)
            {
                denominador += gas.Value["Massa"] * gas.Value["Cv0"];
                numerador += gas.Value["Massa"] * gas.Value["Cv0"] * gas.Value["Ti"];
            }

            // Example: two gases with equal m·Cv0 at 300 K and 400 K give 350 K; an empty grid
            // gives 0/0, which is NaN.
            double Ti = (Q - W + numerador) / denominador;

            // Both step records use the gases as read before any refresh.
            Passo_A_PassoObj.TemperaturaInicialU(gases, Ti,Q,W);
            Passo_A_PassoObj.calculaYs_Xs(gases);

            return Ti;

        }

        private void comboBox_Gases_CombustivelSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }


        private void addGasesCombustivelMisturaBtn(object sender, RoutedEventArgs e)
        {
        }

        private void pi_TextChanged_1(object sender, TextChangedEventArgs e)
        {
        }

        private void ti_TextChanged_1(object sender, TextChangedEventArgs e)
        {
        }

        private void comboBox_UnidadeEntrada_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Mole-weighted mean molar mass; 1 kmol H2O and 1 kmol O2 give (18.015 + 31.999) / 2 =
        /// 25.007. An empty grid divides 0 by 0.
        /// </summary>
        double MM_media()
        {
            var gases = getGases();

            double mol_geral = 0.0, MMbarra = 0.0;

            foreach (var gas in gases)
            {
                mol_geral += gas.Value["kMols"];
                MMbarra += gas.Value["MM"] * gas.Value["kMols"];
            }

            return MMbarra / mol_geral;
        }



        /// <summary>
        /// Same process as Trabalho_kJ_kMol but with the specific gas constant R = Ru/M_medio; the
        /// caller ignores its result and it records no step.
        /// </summary>
        double Trabalho_kJ_kg(double Ti, double M_medio)
        {
            double W;
            double n = double.Parse(n_politropico.Text);
            double P1 = double.Parse(p1.Text);
            double P2 = double.Parse(p2.Text);
            double V1, V2;

            // The isothermal branch is taken only when n is exactly 1.
            if (n == 1)
            {
               // Derivado da fórmula, p*(v^-1)dv = Ru*T*(v^-1)dv, ja que pv = RT
                V1 = Ru * Ti / (P1 * M_medio); // Ru/M_medio = R
                V2 = Ru * Ti / (P2 * M_medio);

                W = P1 * V1 * Log(V2 / V1); // W em kJ/kg

            }
            else
            {
                double T2 = Ti * Pow(P2 / P1, (n - 1) / n);
                W = Ru / M_medio * (T2 - Ti) / (1 - n);

            }


            // Multiplying by M_medio returns the value on a per-kmol scale.
            return W * M_medio;
        }

        /// <summary>
        /// Molar work of a polytropic process from p1 to p2, with Ru in kJ/kmol·K, pressures in kPa
        /// and temperatures in K.
        /// </summary>
        double Trabalho_kJ_kMol(double T1, double M_medio)
        {
            double W;
            double n = double.Parse(n_politropico.Text);

            // Os P1 e P2 recebidos em caixas de texto em (KPa). Temperaturas em Kelvin
            double P1 = double.Parse(p1.Text);
            double P2 = double.Parse(p2.Text);
            double V1, V2;

            // Em processos isotérmicos calcula-se o trabalho de forma simples (nRTln(V2/V1));
            if (n == 1)
            {
                // Derivado da fórmula, p*(v^-1)dv = Ru*T*(v^-1)dv, ja que pv = RT
                V1 = T1 * Ru / P1;
                // Per kmol, v = Ru·T/P, so V2/V1 = P1/P2.
                V2 = T1 * Ru / P2;

                // Example: T1 = 300, P1 = 100, P2 = 200 gives 2494.2 × ln(0.5) ≈ -1728.9 kJ/kmol,
                // negative for compression.
                W = P1 * V1 * Log(V2 / V1);

                // Passo a Passo
                Passo_A_PassoObj.Trabalho(n, T1, P1, P2, T1, W, M_medio, V1, V2);
                // The isothermal step record passes T1 as the final temperature, together with
                // both volumes.
                return W;
            }

            // Já no caso politrópico:
            double T2 = T1 * Pow(P2 / P1, (n - 1) / n);

            // Example: n = 1.4, T1 = 300, P2/P1 = 2 gives T2 ≈ 300 × 2^0.2857 ≈ 365.7 K and W ≈
            // 8.314 × 65.7 / (-0.4) ≈ -1366 kJ/kmol.
            W = Ru * (T2 - T1) / (1 - n);

            // Passo a Passo
            Passo_A_PassoObj.Trabalho(n, T1, P1, P2, T2, W, M_medio);

            return W;
        }

        private void comboBox_UnidadeEntradaNovoGas_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }
        private void calcularTrabalhoBtn(object sender, RoutedEventArgs e)
        {

            // T1 is computed before the refresh; both read the same rows, so the order does not
            // change the fractions used.
            double T1 = TemperaturaInicialMistura();
            atualizaDataGrid();
            double M_medio = MM_media();
            Trabalho_kJ_kg(T1,M_medio); // Caso queira saber o W em kJ/kg
            // This call records the work step for the report.
            Trabalho_kJ_kMol(T1, M_medio);


            new Passo_a_Passo().Show();
            
        }

        private void calcularGeralBtn(object sender, RoutedEventArgs e)
        {
            // Full sequence: mixture temperature, mean molar mass, work, final temperature, ΔU,
            // then Q from ΔU and W.
            double T1 = TemperaturaInicialMistura();
            atualizaDataGrid();
            double M_medio = MM_media();
            Trabalho_kJ_kg(T1, M_medio); // Caso queira saber o W em kJ/kg
            double W = Trabalho_kJ_kMol(T1, M_medio);


            // Parte importante começa aqui:

            
            double P2 = double.Parse(p2.Text);
            double P1 = double.Parse(p1.Text);
            double n = double.Parse(n_politropico.Text);

            // Uses the same polytropic relation as the work methods, so T2 matches the temperature
            // used for W.
            double T2 = Passo_A_PassoObj.TemperaturaFinal(T1, P2, P1, n);
            atualizaDataGrid();
            double delta_U = Passo_A_PassoObj.DeltaU_Mistura(getGases(), T2, T1);
            // Q is obtained from ΔU and the molar work, so the work above must be computed first.
            Passo_A_PassoObj.Q_mol(delta_U, W);

            // Opened last so the report includes every step recorded above.
            new Passo_a_Passo().Show();
        }
    }
}
