/*
 * Builds a fuel mixture and a list of measured flue-gas products in two data grids, then balances
 * a combustion reaction and shows the result in this WPF window. Each fuel added recomputes the
 * fraction-weighted average x, y, z, nitrogen and molar mass into text boxes, and every
 * calculation reads its inputs back from those boxes. The calculate button checks the flow box,
 * then dispatches on the reaction-type combo box to Opção1 (incomplete, from measured products),
 * Opção3 (theoretical complete) or Opção4 (complete with excess air). These methods write steps
 * through one shared Passo_a_passo object. When the step-by-step box is ticked, AtualizaRelatório
 * reads the temporary report back into the theoretical and real text blocks. The constructor
 * forces "." as the thread's decimal separator, and every double.Parse and ToString here depends
 * on that.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Automation;
using static Thermal_Calculator.Banco_de_dados.Interpolações;
using Thermal_Calculator.Métodos;
using Thermal_Calculator.Métodos.Relatorio;
using Thermal_Calculator.Métodos.Relatorio.Combustão;
using System.Threading;
using System.Linq;
using Thermal_Calculator.DialogBox;
using Thermal_Calculator.Manipular_Arquivos;

namespace Thermal_Calculator
{
    /// <summary>
    /// Thermal Calculator
    /// </summary>
    public partial class Tecnologia_do_Calor_P2 : Window
    {
        /// <summary>
        /// Water table used for the grid on load and for dew-point temperatures from a pressure.
        /// </summary>
        private Água TabelaAgua = new Água();
        private Calculo_Propriedades PropriedadesObj = new Calculo_Propriedades();
        private Substâncias Substâncias_obj = new Substâncias();
        /// <summary>
        /// One step-by-step reporter shared by every calculation, so the report steps accumulate in
        /// the order the calculation methods call them.
        /// </summary>
        private Passo_a_passo Passo_a_Passo = new Passo_a_passo();
        private Simplificado Simplificado = new Simplificado();
        private Misturas MisturasObj = new Misturas();
        private Reação ReaçãoObj = new Reação();
        /// <summary>
        /// Used only by the products-based method, for the theoretical air-fuel ratio that the
        /// report compares with the actual one; Opção3 builds its own instance instead.
        /// </summary>
        private Passo_a_passo.CombustãoCompletaTeorica CombustãoCompletaTeoricaObj = new Passo_a_passo.CombustãoCompletaTeorica();

        public Tecnologia_do_Calor_P2()
        {
            InitializeComponent();
            // The air-ratio box and the temperature and Cp inputs start hidden; the two
            // selection-changed handlers reveal them when a reaction type or analysis type that
            // needs them is chosen.
            RazãoArTeorico_Reacao.Visibility = Visibility.Hidden;
            razãoArLabel.Visibility = Visibility.Hidden;
            CpLabel.Visibility = Visibility.Hidden;
            Cp_txt.Visibility = Visibility.Hidden;
            T_ar_Label.Visibility = Visibility.Hidden;
            T_ar.Visibility = Visibility.Hidden;
            T_combustivel_Label.Visibility = Visibility.Hidden;
            T_combustivel.Visibility = Visibility.Hidden;
            T_produtos.Visibility = Visibility.Hidden;
            T_produtos_Label.Visibility = Visibility.Hidden;
            Cp_checkBox.Visibility = Visibility.Hidden;

            richtext_ResultadoCombustão.IsReadOnly = true;
            // Fills the fuel combo box with the keys of CxHyMassas; setting SelectedIndex inside
            // the loop leaves the first key selected whenever the table is non-empty.
            foreach (KeyValuePair<string, double> cxhymassa in Substâncias_obj.CxHyMassas)
            {
                comboBox_Combustivel.Items.Add(cxhymassa.Key);
                comboBox_Combustivel.SelectedIndex = 0;
            }

            // The current culture object can be read-only, so a clone is edited and then assigned
            // back to the thread.
            var C = (System.Globalization.CultureInfo)
            System.Threading.Thread.CurrentThread.CurrentCulture.Clone();
            C.NumberFormat.NumberDecimalSeparator = ".";
            System.Threading.Thread.CurrentThread.CurrentCulture = C;

            richtext_ResultadoCombustão.SetValue(Block.LineHeightProperty, 0.1);
            // Shows the water property table built by Água in the water/vapour grid.
            AguaVaporDatagrid.ItemsSource = new DataView(TabelaAgua.DataTableAgua());
        }



        #region -- Métodos --

        private void VasãoDadaCheckBoxEvent(object sender, RoutedEventArgs e) => MessageBox.Show("Não implementado, por default use 1 quando não souber");

        private void comboBox_vinculo_A_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The IsLoaded check skips selection events raised before the combo box has loaded,
            // and the null check skips a cleared selection.
            if (comboBox_TipoReação.IsLoaded && comboBox_TipoReação.SelectedItem != null)
            {
                string ValorItem = comboBox_TipoReação.SelectedItem.ToString();
                // SelectedItem.ToString() of a ComboBoxItem yields the type name, ": " and the
                // content, so these literals must match the XAML item text exactly, accents and
                // spacing included.
                if (ValorItem == "System.Windows.Controls.ComboBoxItem: Combustão Incompleta")
                {
                    RazãoArTeorico_Reacao.Visibility = Visibility.Hidden;
                    Label_a.Visibility = Visibility.Visible;
                    Label_b.Visibility = Visibility.Visible;
                    Label_d.Visibility = Visibility.Visible;
                    Label_e.Visibility = Visibility.Visible;
                    Label_f.Visibility = Visibility.Visible;
                    Label_g.Visibility = Visibility.Visible;
                    Label_h.Visibility = Visibility.Hidden;

                    razãoArLabel.Visibility = Visibility.Hidden;
                }
                if (ValorItem == "System.Windows.Controls.ComboBoxItem: Combustão Teorica (completa e razão 100%)")
                {
                    RazãoArTeorico_Reacao.Visibility = Visibility.Hidden;
                    Label_a.Visibility = Visibility.Visible;
                    Label_b.Visibility = Visibility.Visible;
                    Label_d.Visibility = Visibility.Visible;
                    Label_e.Visibility = Visibility.Hidden;
                    Label_f.Visibility = Visibility.Hidden;
                    Label_g.Visibility = Visibility.Visible;
                    Label_h.Visibility = Visibility.Visible;
                    razãoArLabel.Visibility = Visibility.Hidden;
                }
                if (ValorItem == "System.Windows.Controls.ComboBoxItem: Exceso de ar (>100%) .Completa.")
                {
                    // Excess air is the only mode that shows the air-ratio box, which Opção4
                    // parses as its multiplier.
                    RazãoArTeorico_Reacao.Visibility = Visibility.Visible;
                    Label_a.Visibility = Visibility.Visible;
                    Label_b.Visibility = Visibility.Visible;
                    Label_d.Visibility = Visibility.Visible;
                    Label_e.Visibility = Visibility.Hidden;
                    Label_f.Visibility = Visibility.Visible;
                    Label_g.Visibility = Visibility.Visible;
                    Label_h.Visibility = Visibility.Visible;
                    razãoArLabel.Visibility = Visibility.Visible;
                }
            }
        }
        private void CalcularReação()
        {
            // Choosing the manual-formula entry switches the molar mass from the averages box to
            // one rebuilt from the atom counts in Opção3 and Opção4.
            string comb_escolhido = comboBox_Combustivel.SelectedItem.ToString();
            string metodo_calculo_massa = "tabelada";
            if (comb_escolhido == "Outro (entrar manualmente com a fórmula)") metodo_calculo_massa = "calculada";
            string stringResultado = "";
            // Taking the text after "ComboBoxItem: " strips the type prefix; a type matching none
            // of the three literals leaves the result empty and the rich text box is cleared.
            string ValorItem = comboBox_TipoReação.SelectedItem.ToString().Split("ComboBoxItem: ")[1];
            if (ValorItem == "Combustão Incompleta") stringResultado = Opção1(metodo_calculo_massa);
            if (ValorItem == "Combustão Teorica (completa e razão 100%)") stringResultado = Opção3(metodo_calculo_massa);
            if (ValorItem == "Exceso de ar (>100%) .Completa.") stringResultado = Opção4(metodo_calculo_massa);

            // The previous result is removed first, so the box only ever holds the latest
            // calculation.
            richtext_ResultadoCombustão.Document.Blocks.Clear();
            richtext_ResultadoCombustão.Document.Blocks.Add(new Paragraph(new Run(stringResultado)));
        }

        private void GeraRelatorioPasso_a_Passo()
        {
            // Only when the step-by-step box is ticked are the text blocks rebuilt from the
            // temporary report and a new Passo_a_Passo shown.
            if (Passo_aPassoCheckBox.IsChecked == true)
            {
                AtualizaRelatório();
                new Passo_a_Passo().Show();
            }
        }

        private string Opção1(string metodo_calculo_massa)
        {
            // getProdutos indexes by formula and by the "kMols" column; VerificaErrosProdutos adds
            // CO2, CO, O2 and N2 at zero where the products grid lacks them.
            var dict = getProdutos();
            // A species missing from the products grid reads as "0" here, so absent CO, O2 or N2
            // simply drop out of the balance.
            double kMols_CO2 = double.Parse(dict["CO2"]["kMols"]);
            double kMols_CO = double.Parse(dict["CO"]["kMols"]);
            double kMols_O2 = double.Parse(dict["O2"]["kMols"]);
            double kMols_N2 = double.Parse(dict["N2"]["kMols"]);

            // These boxes are filled by AjustaCxCyMédio; after a list reset they are empty and
            // double.Parse throws FormatException.
            double x = Math.Round(double.Parse(x_medio.Text), 5);
            double y = Math.Round(double.Parse(y_medio.Text), 5);
            double z = Math.Round(double.Parse(z_medio.Text), 5);
            double nitrogenio_comb = Math.Round(double.Parse(nitrogenio_medio.Text), 5);

            // Product amounts are cut to three decimals before the balance, so the balance works
            // with the displayed values.
            kMols_CO2 = Math.Round(kMols_CO2, 3);
            kMols_CO = Math.Round(kMols_CO, 3);
            kMols_O2 = Math.Round(kMols_O2, 3);

            return MetodoProdutosSecos(metodo_calculo_massa, kMols_CO2, kMols_CO, kMols_O2, x, y, z, nitrogenio_comb);
        }
        private string MetodoProdutosSecos(string metodo_calculo_massa, double kMols_CO2, double kMols_CO, double kMols_O2, double x, double y, double z, double nitrogenio_comb)
        {
            // Products-based balance for one kmol-basis fuel CxHyOzNn. a = fuel kmol from the
            // carbon balance, b = H2O from hydrogen, c = O2 supplied from oxygen, and d = N2 from
            // the 3.76 N2 carried per O2 plus n/2 from the fuel's N atoms. For example, CO2 = 8, CO = 0, O2
            // = 0, x = 8, y = 18, z = 0, n = 0 gives a = 1, b = 9, c = (16 + 9)/2 = 12.5, d = 47.
            double a = Math.Round((kMols_CO2 + kMols_CO) / x, 5);
            // One kmol of fuel carries y H atoms, giving y/2 kmol of water per kmol of fuel.
            double b = Math.Round(y * a / 2.0, 5);
            double c = Math.Round((2.0 * kMols_CO2 + 2.0 * kMols_O2 + b + kMols_CO - z * a) / 2.0, 5);
            double d = Math.Round(3.76 * c + nitrogenio_comb * a / 2.0, 5);

            // a, b, c and the product amounts are cut to three decimals for the result text and
            // report; d keeps five.
            a = Math.Round(a, 3);
            c = Math.Round(c, 3);
            kMols_CO2 = Math.Round(kMols_CO2, 3);
            kMols_CO = Math.Round(kMols_CO, 3);
            kMols_O2 = Math.Round(kMols_O2, 3);
            b = Math.Round(b, 3);


            //Calculando o ar para combustiveis
            double massa = double.Parse(massa_media.Text);
            string unidadeCombustivel = unidadeCombustivelCombobox.Text;
            string unidadeSaida = unidadesSaídaCombobox.Text;
            double Vasao_comb;
            double mcomb = 0;
            // Theoretical air-fuel ratio for the same average formula, reported later against the
            // actual AC_mol.
            var AC_teorico = CombustãoCompletaTeoricaObj.Teoricas(x, y, z, nitrogenio_comb, massa, metodo_calculo_massa, 1d);
            Passo_a_Passo.MensagemInicioIncompleta();

            // The fuel amount mcomb is only set when the flow checkbox is ticked; otherwise it
            // stays 0 when passed to the stoichiometric-ratio steps below.
            if (vasãoCombustivelDadaCheckBox.IsChecked == true)
            {                          
                Vasao_comb = double.Parse(vasão_combustivel.Text);
                Passo_a_Passo.VasãoCombustivel(unidadeCombustivel, unidadeSaida, Vasao_comb, massa);
                mcomb = MisturasObj.ConversãoUnidade(massa, unidadeCombustivel, unidadeSaida, Vasao_comb)[0];
                Passo_a_Passo.MassaMolar(metodo_calculo_massa, massa, x, y, z, nitrogenio_comb);
            }


            // Each kmol of O2 brings 3.76 kmol of N2, so 4.76 kmol of air; per kmol of fuel this
            // is divided by a. With c = 12.5 and a = 1, AC_mol = 59.5.
            double AC_mol = Math.Round(4.76 * c / a, 5); //a/f na relação molar
            // The molar ratio becomes a mass ratio by multiplying by the standard air molar mass
            // and dividing by the fuel's average molar mass.
            double AC_mass = Math.Round(AC_mol * Substâncias_obj.Mar_padrão / massa, 5); //    a/f na relação mássica

            // The string returned here is what CalcularReação shows; the calls below only add
            // steps to the report.
            string returnStr = Simplificado.Produtos(a, c, kMols_CO, kMols_CO2, kMols_O2, d, b, massa, AC_mol, AC_mass);

            Passo_a_Passo.Produtos(kMols_CO2, kMols_CO, kMols_O2, d);
            Passo_a_Passo.EquilibrioQuimico(a, c, kMols_CO2, kMols_CO, kMols_O2, b, d, x, y, nitrogenio_comb);
            Passo_a_Passo.ArCombustivel(a, c, kMols_CO2, kMols_CO, kMols_O2, d, b, AC_mol, massa, AC_mass);
            Passo_a_Passo.razão_estequiometrica(a, mcomb);

            //Nova razão estequiometrica
            double razao_estequiometrica_nova = ReaçãoObj.razão_estequiometrica(a, mcomb);
            
            if (vasãoCombustivelDadaCheckBox.IsChecked == true) Passo_a_Passo.novaRazãoEstequiometrica(a, c, kMols_CO2, kMols_CO, kMols_O2, d, b, razao_estequiometrica_nova);
           
            
            Passo_a_Passo.RazãoArTeorico(AC_teorico, AC_mol);
            // Water's partial pressure is taken over the five product amounts at a fixed 101.3,
            // while the report step below uses the P_atmosferica box.
            double Pdeworvalho = MisturasObj.PressãoParcial(b, new double[] { kMols_CO2, kMols_CO, kMols_O2, d, b }, 101.3);
            TabelaAgua.T_dew(Pdeworvalho);

            Passo_a_Passo.TemperaturaOrvalho(b, new double[] { kMols_CO2, kMols_CO, kMols_O2, d, b }, double.Parse(P_atmosferica.Text));

            string estado_fisico_comb = comboBox_calorifico_estado_fisico.Text;
            // "Calor liberado" recomputes the balance in CalorLiberado from the controls rather
            // than reusing a, b, c and d from here.
            if (tipo_analise_ComboBox.Text == "Calor liberado") CalorLiberado();
            // The final-temperature step needs numeric fuel and air temperatures; an empty box
            // makes double.Parse throw here.
            if (tipo_analise_ComboBox.SelectedItem.ToString() == "System.Windows.Controls.ComboBoxItem: Temperatura final") Passo_a_Passo.TemperaturaAdiabaticaChamada(double.Parse(T_combustivel.Text), double.Parse(T_ar.Text), getCombustiveis(), estado_fisico_comb, a, c, kMols_CO2, kMols_CO, kMols_O2, d, b);



            // The report is generated last so it contains every step written above.
            GeraRelatorioPasso_a_Passo();
            return returnStr;
        }
        private string Opção3(string metodo_calculo_massa)
        {
            // A fresh instance, separate from CombustãoCompletaTeoricaObj, so state it keeps does
            // not carry over between calls.
            var PM_comb = new Passo_a_passo.CombustãoCompletaTeorica();
            double x = Math.Round(double.Parse(x_medio.Text), 5);
            double y = Math.Round(double.Parse(y_medio.Text), 5);
            double z = Math.Round(double.Parse(z_medio.Text), 5);
            double nitrogenio_comb = Math.Round(double.Parse(nitrogenio_medio.Text), 5);
            // Parsed unconditionally; when reached from the calculate button, VerificaErros has
            // already replaced a non-numeric flow with "1".
            double Vasao_comb = double.Parse(vasão_combustivel.Text);
            double Mcomb = double.Parse(massa_media.Text);
            string unidadeCombustivel = unidadeCombustivelCombobox.Text;
            string unidadeSaida = unidadesSaídaCombobox.Text;
            Passo_a_Passo.VasãoCombustivel(unidadeCombustivel, unidadeSaida, Vasao_comb, Mcomb);

            // Element 0 of the unit conversion becomes mcomb, the fuel amount that scales every
            // species below.
            double mcomb = MisturasObj.ConversãoUnidade(Mcomb, unidadeCombustivel, unidadeSaida, Vasao_comb)[0];
            Passo_a_Passo.MassaMolar(metodo_calculo_massa, Mcomb, x, y, z, nitrogenio_comb);

            PM_comb.Teoricas(x, y, z, nitrogenio_comb, Mcomb, metodo_calculo_massa, 1d);
            // Complete theoretical balance: all C to CO2, all H to H2O, O2 from the oxygen atoms,
            // N2 from air plus half the fuel N. For CH4 with mcomb = 2: CO2 = 2, H2O = 4, OX = (4
            // + 4 − 0)/2 = 4, N2 = 15.04.
            double CO2 = mcomb * x;
            double H2O = y * mcomb / 2.0;
            double OX = (2.0 * CO2 + H2O - z * mcomb) / 2.0;
            double N2 = 3.76 * OX + nitrogenio_comb * mcomb / 2.0;
            double massaMolar_comb = 0;

            // The values ending in _n are per kmol of fuel; comb_n is therefore 1 whenever mcomb
            // is nonzero.
            double comb_n = mcomb / mcomb;
            double OX_n = OX / mcomb;
            double CO2_n = CO2 / mcomb;
            double N2_n = N2 / mcomb;
            double H2O_n = H2O / mcomb;

            // Per-kmol values are cut to three decimals before they reach the enthalpy step.
            comb_n = Math.Round(comb_n, 3);
            OX_n = Math.Round(OX_n, 3);
            CO2_n = Math.Round(CO2_n, 3);
            N2_n = Math.Round(N2_n, 3);
            H2O_n = Math.Round(H2O_n, 3);

            mcomb = Math.Round(mcomb, 3);
            OX = Math.Round(OX, 3);
            CO2 = Math.Round(CO2, 3);
            N2 = Math.Round(N2, 3);
            H2O = Math.Round(H2O, 3);


            // With a tabulated fuel, the molar mass comes from the averages box. With a manually
            // entered formula, it is rebuilt from its C, H, O and N atoms.
            if (metodo_calculo_massa == "tabelada")
            {
                massaMolar_comb = double.Parse(massa_media.Text);
            }

            if (metodo_calculo_massa == "calculada")
            {
                // Fuel nitrogen is counted in N2 molecules, so N atoms times the N2 molar mass is
                // halved.
                massaMolar_comb = x * Substâncias_obj.MC + y * Substâncias_obj.MH + z * Substâncias_obj.MO + nitrogenio_comb * Substâncias_obj.MN2 / 2;
            }

            // Each getCombustiveis call rebuilds the fuel dictionary from the grid; it can show
            // the default-temperature message once per fuel with a non-numeric Cp on every call.
            PM_comb.CalculaX(getCombustiveis());
            PM_comb.CalculaY(getCombustiveis());
            Passo_a_Passo.MassaMolar(metodo_calculo_massa, massaMolar_comb, x, y, z, nitrogenio_comb);

            // For CH4, OX/mcomb = 2, so AC_mol = 4.76 × 2 = 9.52 kmol of air per kmol of fuel.
            double AC_mol = Math.Round(4.76 * OX / mcomb, 5); //a/f na relação molar
            double AC_mass = Math.Round(AC_mol * Substâncias_obj.Mar_padrão / massaMolar_comb, 5); //    a/f na relação mássica

            //Output geral
            string reagentes = "Reagentes em kmols" + "\n" +
                                "CxHy:" + mcomb.ToString() + "\n" +
                                "(O2+ 3.76 N2):" + OX.ToString();
            string produtos = "\n" + "Produtos em kmols" + "\n" + "CO2:" +
                               CO2.ToString() + "\n" + "N2:" + N2.ToString() + "\n" + "H2O" + H2O.ToString();
            string Reacao = "\n" + "Reação" + "\n" + mcomb.ToString() + "CxHy" + " +" + OX.ToString() + "(O2+ 3.76 N2)" +
             " -> " + CO2.ToString() + "CO2" + " +" + N2.ToString() + "N2" + " +" + H2O.ToString() + "H2O";
            string Relacao_AC = "\n\n" + "ACmol =" + AC_mol.ToString() + "kmol ar/kmol comb" + "\n" +
              "ACkg =" + AC_mass.ToString() + "kg ar/kg comb";
            string result = reagentes + produtos + Reacao + Relacao_AC;

            var combustiveis = getCombustiveis();
            string estado_fisico_comb = comboBox_calorifico_estado_fisico.Text;
            // CO and O2 are passed as 0 because the theoretical case leaves neither in the
            // products.
            PM_comb.Entalpia_e_Energias(combustiveis, estado_fisico_comb, comb_n, OX_n, CO2_n, 0, 0, H2O_n, N2_n, x, y, massaMolar_comb);

            // When the step-by-step box is ticked, GeraRelatorioPasso_a_Passo clears this text
            // block and refills it from the temporary report, replacing this text.
            teórica_textBlock.Text = result;
            if (tipo_analise_ComboBox.Text == "Calor liberado") CalorLiberado();

            GeraRelatorioPasso_a_Passo();

            return result;
        }
        private string Opção4(string metodo_calculo_massa)
        {
            // The air-ratio box is read as a multiplier of stoichiometric O2, not as a percentage.
            double percentual_estequiometrico = Math.Round(double.Parse(RazãoArTeorico_Reacao.Text), 5);
            double x = Math.Round(double.Parse(x_medio.Text), 5);
            double y = Math.Round(double.Parse(y_medio.Text), 5);
            double z = Math.Round(double.Parse(z_medio.Text), 5);
            double nitrogenio_comb = Math.Round(double.Parse(nitrogenio_medio.Text), 5);
            double Vasao_comb = double.Parse(vasão_combustivel.Text);
            double Mcomb = double.Parse(massa_media.Text);
            string unidadeCombustivel = unidadeCombustivelCombobox.Text;
            string unidadeSaida = unidadesSaídaCombobox.Text;
            Passo_a_Passo.VasãoCombustivel(unidadeCombustivel, unidadeSaida, Vasao_comb, Mcomb);
            double mcomb = MisturasObj.ConversãoUnidade(Mcomb, unidadeCombustivel, unidadeSaida, Vasao_comb)[0];
            Passo_a_Passo.MassaMolar(metodo_calculo_massa, Mcomb, x, y, z, nitrogenio_comb);

            // Same C and H balance as the theoretical case; only the supplied O2 differs.
            double CO2 = Math.Round(mcomb * x, 5);
            double H2O = Math.Round(y * mcomb / 2.0, 5);
            // The stoichiometric O2 is multiplied by the air ratio, where 1 means 100%. For CH4
            // with mcomb = 1 and a ratio of 1.5, O2_reagiu = 3, N2 = 11.28, and leftover O2 = (6 −
            // 2 − 2)/2 = 1.
            double O2_reagiu = Math.Round((2.0 * CO2 + H2O - z * mcomb) / 2.0, 5) * percentual_estequiometrico;
            double N2 = Math.Round(3.76 * O2_reagiu + nitrogenio_comb * mcomb / 2.0, 5);
            // The excess O2 appears in the products: the O atoms supplied by the air and the fuel
            // minus those bound in CO2 and H2O, halved.
            double O2_produto = Math.Round((2.0 * O2_reagiu + z * mcomb - 2.0 * CO2 - H2O) / 2.0, 5);

            // Rounding to three decimals comes after the O2 surplus is computed from the
            // five-decimal values.
            mcomb = Math.Round(mcomb, 3);
            O2_reagiu = Math.Round(O2_reagiu, 3);
            CO2 = Math.Round(CO2, 3);
            O2_produto = Math.Round(O2_produto, 3);
            N2 = Math.Round(N2, 3);
            H2O = Math.Round(H2O, 3);

            double massaMolar_comb = 0;
            if (metodo_calculo_massa == "tabelada")
            {
                massaMolar_comb = double.Parse(massa_media.Text);
            }

            if (metodo_calculo_massa == "calculada")
            {
                massaMolar_comb = x * Substâncias_obj.MC + y * Substâncias_obj.MH + z * Substâncias_obj.MO + nitrogenio_comb * Substâncias_obj.MN2 / 2;
            }

            // O2_reagiu already includes the excess, so for CH4 at ratio 1.5 the result is 4.76 ×
            // 3 = 14.28.
            double AC_mol = Math.Round(4.76 * O2_reagiu / mcomb, 5); //a/f na relação molar
            double AC_mass = Math.Round(AC_mol * Substâncias_obj.Mar_padrão / massaMolar_comb, 5); //    a/f na relação mássica

            //Output geral
            string reagentes = "Reagentes em kmols" + "\n" +
                                "CxHy:" + mcomb.ToString() + "\n" +
                                "(O2+ 3.76 N2):" + O2_reagiu.ToString();
            string produtos = "\n" + "Produtos em kmols" + "\n" + "CO2:" +
                               CO2.ToString() + "\n" + "O2:" + O2_produto.ToString() + "\n" + "N2:" + N2.ToString() + "\n" + "H2O" + H2O.ToString();
            string Reacao = "\n" + "Reação" + "\n" + mcomb.ToString() + "CxHy" + " +" + O2_reagiu.ToString() + "(O2+ 3.76 N2)" +
             " -> " + CO2.ToString() + "CO2" + " +" + O2_produto.ToString() + "O2" + " +" + N2.ToString() + "N2" + " +" + H2O.ToString() + "H2O";
            string Relacao_AC = "\n\n" + "ACmol =" + AC_mol.ToString() + "kmol ar/kmol comb" + "\n" +
              "ACkg =" + AC_mass.ToString() + "kg ar/kg comb";

            string result = reagentes + produtos + Reacao + Relacao_AC;
            // This mode runs neither the heat-released nor the final-temperature analysis.
            GeraRelatorioPasso_a_Passo();
            return result;

        }
        #endregion

        #region -- Eventos --

        private void NovoDocumento_Click(object sender, RoutedEventArgs e)
        {
            // Clears both grids, the averages, the result box and the two text blocks, then has
            // ArquivosTemp create the temporary files again for the next calculation.
            Combustiveis_dataGrid.Items.Clear();
            x_medio.Text = y_medio.Text = z_medio.Text = nitrogenio_medio.Text = massa_media.Text = "";
            Produtos_dataGrid.Items.Clear();
            richtext_ResultadoCombustão.Document.Blocks.Clear();
            teórica_textBlock.Text = "";
            real_textBlock.Text = "";
            new ArquivosTemp().CriaArquivosTemporários();
        }
        private void AT_Reacao_TextChanged_1(object sender, TextChangedEventArgs e)
        {

        }
        private void richtext_ResultadoCombustão_TextChanged(object sender, TextChangedEventArgs e)
        {
        }
        private void calcular_Combustao_button_Click(object sender, RoutedEventArgs e)
        {
            // Must run before CalcularReação, which parses the flow box in Opção3 and Opção4.
            VerificaErros();
            // AppendAllLines creates the file in the working directory if it is absent, then
            // appends one empty line.
            File.AppendAllLines("relatórioTemp", new[] {
            @""
            });
            CalcularReação();
        }

        private void VerificaErros()
        {
            // Only the flow box is checked; any non-numeric text becomes "1".
            if (double.TryParse(vasão_combustivel.Text, out _) == false)
            {
                vasão_combustivel.Text = "1";
                MessageBox.Show("A vasão de combustível foi autocompletada com 1");
            }
        }

        private void combustiveis_dataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

        }

        private void addCombustivel(string combustivel, double fração, Dictionary<string, double> formula, double massaMolar, double hfMol_comb, string estado_fisico_comb, double massaKg, double densidade, string cp)
        {
            // Property names and order matter: AjustaCxCyMédio parses this anonymous object's
            // ToString text by position. formula must contain the keys C, H, O and N or the
            // indexer throws.
            Combustiveis_dataGrid.Items.Add(new {Combustível =combustivel, Fração = fração, Cx =  formula["C"], Hy = formula["H"], Oz = formula["O"],
                MassaMolar=massaMolar, Hf = hfMol_comb,  StateForm = estado_fisico_comb, massaKg = massaKg, densidade = densidade,
                cp =cp, Nitrogenio = formula["N"]});
            // Every addition recomputes the averages over all rows, not only the new one.
            AjustaCxCyMédio();
        }


        private Dictionary<string, Dictionary<string, string>> getProdutos()
            => VerificaErrosProdutos(Conversões.Datagrid.DataGrid_para_Dicionario(Produtos_dataGrid, "Fórmula"));

        private Dictionary<string, Dictionary<string, string>> getCombustiveis()
        {
            Dictionary<string, Dictionary<string, string>> combustiveis = Conversões.Datagrid.DataGrid_para_Dicionario(Combustiveis_dataGrid, "Fórmula");
            // Adds Cp, Massa, Hf0 and VolumeLiquido to each row before the calculation steps use
            // the dictionary.
            combustiveis = AtualizaPropriedadesCombustivel(combustiveis);
            return combustiveis;
        }

        private Dictionary<string, Dictionary<string, string>> AtualizaPropriedadesCombustivel(Dictionary<string, Dictionary<string, string>> combustiveis)
        {
            var SubstanciaObj = new Substâncias();
            Dictionary<string, double> hfMolar_gas = SubstanciaObj.hf_GAS();
            Dictionary<string, double> hfMolar_liq = SubstanciaObj.hf_LIQ();



            // Writes go into each row's inner dictionary, not the outer one being enumerated, so
            // the loop can update while it iterates.
            foreach (KeyValuePair<string, Dictionary<string, string>> combustivel in combustiveis)
            {

                double cp = 0;
                // A Cp that is not a number, such as the "Cp(t)" the checkbox sets or an empty
                // box, is calculated at the fuel temperature; a numeric Cp is kept as entered.
                if (double.TryParse(combustivel.Value["Cp"], out _) == false)
                {
                    var parametroDeCalor = new Substâncias.Cp();
                    if (double.TryParse(T_combustivel.Text, out double temperaturaCombustivel) == false)
                    {
                        // Without a numeric fuel temperature, 298.15 K is used, and the message is
                        // shown again for each such fuel.
                        temperaturaCombustivel = 298.15;
                        MessageBox.Show("Temperatura de combustivel setada em 298.15 K");
                    }

                    cp = parametroDeCalor.CalculaCp(combustivel.Value["Fórmula"], temperaturaCombustivel, combustivel.Value["Cp"], 298.15);
                    combustiveis[combustivel.Key]["Cp"] = cp.ToString();
                }

                // Mass = kMols × molar mass, e.g. 2 kmol of a fuel with MM 16 gives 32.
                double massa = double.Parse(combustivel.Value["kMols"]) * double.Parse(combustivel.Value["MM"]);
                combustiveis[combustivel.Key]["Massa"] = massa.ToString();

                // Hf0 is replaced from the table of the row's state (liquid or gas), using the
                // formula as the key; a formula that the table lacks keeps the row's Hf0.
                var hfMolar = combustivel.Value["Estado"] == "liquido" ? hfMolar_liq : hfMolar_gas;
                if (hfMolar.TryGetValue(combustivel.Value["Fórmula"], out double hf))
                    combustiveis[combustivel.Key]["Hf0"] = hf.ToString();

                // Volume = mass / rho; a rho of 0 gives infinity rather than an exception, since
                // this is double division.
                double volume = massa / double.Parse(combustivel.Value["rho"]);
                combustiveis[combustivel.Key]["VolumeLiquido"] = volume.ToString();
            }
            return combustiveis;
        }

        /// <summary>
        /// Essa função é destinada a ajustar os parâmetros X, Y e Z média dos combustíveis na caixa de texto preência a média dos mesmos
        /// A média é ponderada de acordo com o valor do mol do mesmo, Ex: 0.5 O2, 0.5N2 => CO = {0.5 O, 0.5 C}, Os resultados são guardados
        /// na caixa de texto, para ser acessados pela função que calcula a reação de combustão
        /// PS2: Essa função é chamada quando um novo combustívem é adicionado
        /// </summary>
        private void AjustaCxCyMédio()
        {
            int LengthOfDatagrid = 0;
            // Counts the grid rows to size the array below.
            foreach (object obj in Combustiveis_dataGrid.Items)
            {
                ++LengthOfDatagrid;
            }

            //DataGrid 2 Text
            string[] arr = new string[LengthOfDatagrid];
            int i = 0;
            foreach (object obj in Combustiveis_dataGrid.Items)
            {
                // Each row is an anonymous object, whose ToString has the form "{ Combustível = …,
                // Fração = …, …, Nitrogenio = … }".
                arr[i] = obj.ToString();
                i++;
            }

            // Splitting on spaces, "=", braces and property names leaves the values with trailing
            // commas. For a row with an empty cp, the fuel name lands at 1, fraction 2, Cx/Hy/Oz
            // 3–5, molar mass 6, Hf 7 and nitrogen 16. A cp or name containing a space shifts
            // these indexes.
            string[] remove = new[] { " ", "=", "ID", "Fórmula", "Fração", "Cx", "Hy", 
                "Oz", "MassaMolar", "Hf", "{", "}", "Nitrogenio" }; //Removendo ID E Unecessarios
            string[] valores = new string[6];

            double cx_aux = 0;
            double hy_aux = 0;
            double oz_aux = 0;
            double n_aux = 0;
            double MM = 0;
            i = 0;
            double frações = 0;
            foreach (string line in arr)
            {
                valores = line.Split(remove, StringSplitOptions.RemoveEmptyEntries);
                // Every value but the last keeps its trailing comma, which Substring drops; the
                // nitrogen value at index 16 has none and is taken whole.
                string ID = valores[1].Substring(0, valores[1].Length - 1);
                double fração = double.Parse(valores[2].Substring(0, valores[2].Length - 1));
                double cx = double.Parse(valores[3].Substring(0, valores[3].Length - 1));
                double hy = double.Parse(valores[4].Substring(0, valores[4].Length - 1));
                double oz = double.Parse(valores[5].Substring(0, valores[5].Length - 1));
                double n = double.Parse(valores[16].Substring(0, valores[16].Length));
                double massaMolar = double.Parse(valores[6].Substring(0, valores[6].Length - 1));
                double Hf = double.Parse(valores[7].Substring(0, valores[7].Length - 1));

                // Sums are weighted by each row's fraction (kmol), so a row counts in proportion
                // to its amount.
                cx_aux += fração * cx;
                hy_aux += fração * hy;
                oz_aux += fração * oz;
                n_aux += fração * n;
                frações += fração;
                MM += fração * massaMolar;
            }

            // Dividing by the sum of fractions means fractions need not add to 1. Example: 0.5 of
            // x = 1, y = 4 plus 0.5 of x = 2, y = 6 gives x = 1.5, y = 5.
            MM = MM / frações;
            cx_aux = cx_aux / frações;
            hy_aux = hy_aux / frações;
            oz_aux = oz_aux / frações;
            n_aux = n_aux / frações;

            //Atualiza os Textboxs de Cx, Cy e Oz
            x_medio.Text = cx_aux.ToString();
            y_medio.Text = hy_aux.ToString();
            z_medio.Text = oz_aux.ToString();
            nitrogenio_medio.Text = n_aux.ToString();
            massa_media.Text = MM.ToString();
        }

        private void fração_combustivel_TextChanged_1(object sender, TextChangedEventArgs e)
        {
        }

        private void limparListaCombustivel(object sender, RoutedEventArgs e)
        {
            // Only a Yes answer clears the grid and the averages; any other answer leaves both as
            // they are.
            if (MessageBox.Show("Tem certeza que deseja limpar a lista?", "Sim",
                        MessageBoxButton.YesNo, MessageBoxImage.Question)
                    == MessageBoxResult.Yes)
            {
                Combustiveis_dataGrid.Items.Clear();
                // Empty averages make every calculation fail on double.Parse until a fuel is added
                // again.
                x_medio.Text = y_medio.Text = z_medio.Text = nitrogenio_medio.Text = massa_media.Text = "";
            }
        }

        private void mols_produto_TextChanged(object sender, TextChangedEventArgs e)
        {
        }

        private void adicionarProduto(object sender, RoutedEventArgs e)
        {
            // A non-numeric amount shows the message and adds no row.
            if (double.TryParse(mols_produto.Text, out var numeroMols))
            {
                string comboBoxFormula = comboBox_Produto.SelectedItem.ToString();
                // Subscript digits in the item text become normal digits, so the key matches
                // lookups such as "CO2".
                comboBoxFormula = MisturasObj.Subscript_para_normal(comboBoxFormula);

                // Text after "ComboBoxItem: " is the bare formula used as the grid's Fórmula
                // value.
                string formula = comboBoxFormula.Split("ComboBoxItem: ")[1];


                Produtos_dataGrid.Items.Add(new { Fórmula = formula, kMols = numeroMols });
            }
            else
            {
                MessageBox.Show("Entre com um valor real no campo 'Fração'");
            }
        }
       
        private Dictionary<string, Dictionary<string, string>> VerificaErrosProdutos(Dictionary<string, Dictionary<string, string>> dict)
        {
            string[] Componentes = new[] { "O2", "N2", "CO", "CO2"};
            // The same dictionary instance is shared by every component that gets added, and it
            // uses the key "kMols".
            var defaultDict = new Dictionary<string, string>() { { "kMols", "0" } };
            foreach (string Componente in Componentes)
            {
                // Only missing species are added; rows the user entered keep their amounts. The
                // passed dictionary is changed in place.
                if (!dict.ContainsKey(Componente)) dict.Add(Componente, defaultDict);
            }
            
            return dict;
        }
        private void limparListaProdutos(object sender, RoutedEventArgs e)
        {
            if (MessageBox.Show("Tem certeza que deseja limpar a lista?", "Sim",
                        MessageBoxButton.YesNo, MessageBoxImage.Question)
                    == MessageBoxResult.Yes)
            {
                Produtos_dataGrid.Items.Clear();
            }
        }

        private void InterpolarBTN_Click(object sender, RoutedEventArgs e)
            => Temperatura_interpol.Text = TabelaAgua.T_dew(double.Parse(Pressão_interpol.Text)).ToString();

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void adicionar_outro_combustivel_Click(object sender, RoutedEventArgs e)
        {
            var DiagBox = new combustivel_DiagBox();
            double MassaKg = 0;
            // Nothing is added unless the dialog returns true.
            if (DiagBox.ShowDialog() == true)
            {
                string combustivel = DiagBox.FormulaText;
                double hfMol_comb = DiagBox.hFormText;
                double fração = DiagBox.Quantidade;
                double densidade = DiagBox.Densidade;

                // Parses the typed formula into atom counts, which addCombustivel needs under C,
                // H, O and N.
                Dictionary<string, double> formula_comb = MisturasObj.FormulaCxHyOz(combustivel);
                double massaMol_comb = PropriedadesObj.CombustiveisMassaMolar(combustivel, formula_comb);

                //Adicionando em Kg
                string cp = DiagBox.Cp;
                string estado_fisico_comb = DiagBox.EstadoFisico;
                string base_fracao = DiagBox.Base;
                // A liquid volume becomes mass = volume × density and kmol = mass / molar mass;
                // for 0.01 at density 700 with molar mass 114, MassaKg = 7 and fração ≈ 0.0614.
                if (base_fracao == "m3 liquid")
                {
                    MassaKg = fração * densidade;
                    fração = fração * densidade / massaMol_comb;
                }
                // A kMol base keeps the amount and derives mass; any other base leaves MassaKg at
                // 0 and the amount as entered.
                if (base_fracao == "kMol")
                {
                    MassaKg = fração * massaMol_comb;
                }

                addCombustivel(combustivel, fração, formula_comb, massaMol_comb, hfMol_comb, estado_fisico_comb, MassaKg, densidade, cp);
            }
        }

        private void addCombustivelButton(object sender, RoutedEventArgs e)
        {
            string combustivel = comboBox_Combustivel.SelectedItem.ToString();
            if (double.TryParse(fração_combustivel.Text, out var fração))
            {
                Dictionary<string, double> formula_comb = MisturasObj.FormulaCxHyOz(combustivel);
    
                double massaMol_comb = PropriedadesObj.CombustiveisMassaMolar(combustivel, formula_comb);

                // Not guarded: a non-numeric density throws FormatException.
                double densidade = double.Parse(rho_combustivel.Text);
                double hfMol_comb = 0;
                string cp = Cp_txt.Text;
                string estado_fisico_comb = comboBox_calorifico_estado_fisico.Text;
                // Looks the fuel name up in the enthalpy tables; a name absent from the table
                // throws KeyNotFoundException, and a state other than "liquido" or "Gas" leaves Hf
                // at 0.
                if (estado_fisico_comb == "liquido") hfMol_comb = Substâncias_obj.hf_LIQ()[combustivel];
                if (estado_fisico_comb == "Gas") hfMol_comb = Substâncias_obj.hf_GAS()[combustivel];
                string base_fracao = comboBox_base_comb.Text;

                //Adicionando em Kg
                double MassaKg = 0;
                if (base_fracao == "m3 liquid")
                {
                    MassaKg = fração * densidade;
                    fração = fração * densidade / massaMol_comb;
                }
                if (base_fracao == "kMol")
                {
                    MassaKg = fração * massaMol_comb;
                }

                addCombustivel(combustivel, fração, formula_comb, massaMol_comb, hfMol_comb, estado_fisico_comb, MassaKg, densidade, cp);
            }
            else
            {
                MessageBox.Show("Entre com um valor real no campo 'Fração'");
            }
        }

        private void CalorLiberado()
        {
            // Repeats the balance independently of the calling method, reading products and
            // averages again from the controls.
            var dict = getProdutos();
            double kMols_CO2 = 0;
            double kMols_CO = 0;
            double kMols_O2 = 0;
            double kMols_N2 = 0;


            double x = Math.Round(double.Parse(x_medio.Text), 5);
            double y = Math.Round(double.Parse(y_medio.Text), 5);
            double z = Math.Round(double.Parse(z_medio.Text), 5);
            double nitrogenio_comb = Math.Round(double.Parse(nitrogenio_medio.Text), 5);
            double a = 0;
            double b = 0;
            double c = 0;
            double d = 0;
            // Only the incomplete and theoretical types fill a, b, c and d; for excess air every
            // amount stays 0.
            string ValorItem = comboBox_TipoReação.SelectedItem.ToString();
            if (ValorItem == "System.Windows.Controls.ComboBoxItem: Combustão Incompleta")
            {
                kMols_CO2 = double.Parse(dict["CO2"]["kMols"]);
                kMols_CO = double.Parse(dict["CO"]["kMols"]);
                kMols_O2 = double.Parse(dict["O2"]["kMols"]);
                kMols_N2 = double.Parse(dict["N2"]["kMols"]);

                a = Math.Round((kMols_CO2 + kMols_CO) / x, 5);
                b = Math.Round(y * a / 2.0, 5);
                c = Math.Round((2.0 * kMols_CO2 + 2.0 * kMols_O2 + b + kMols_CO - z * a) / 2.0, 5);
                d = Math.Round(3.76 * c + nitrogenio_comb * a / 2.0, 5);
            }

            if (ValorItem == "System.Windows.Controls.ComboBoxItem: Combustão Teorica (completa e razão 100%)")
            {
                // Despite its name, Mcomb holds the flow value here, passed in the same argument
                // position as the flow in Opção3.
                double Mcomb = double.Parse(vasão_combustivel.Text);
                double massaMolar_comb = double.Parse(massa_media.Text);
                string UnidadesCombustivel = unidadeCombustivelCombobox.Text;
                string UnidadesSaida = unidadesSaídaCombobox.Text;

                a = MisturasObj.ConversãoUnidade(massaMolar_comb, UnidadesCombustivel, UnidadesSaida, Mcomb)[0];

                kMols_CO2 = Math.Round(a * x, 5);
                b = Math.Round(y * a / 2.0, 5);
                // No O2 term, since the theoretical case leaves no O2 in the products.
                c = Math.Round((2.0 * kMols_CO2 + b - z * a) / 2.0, 5);
                d = Math.Round(3.76 * c + nitrogenio_comb * a / 2.0, 5);
            }

            string estado_fisico_comb = comboBox_calorifico_estado_fisico.Text;

            // The heat-rejected step runs only when all three temperatures parse; otherwise
            // nothing is reported and no message is shown.
            if (double.TryParse(T_produtos.Text, out var Tprod) && double.TryParse(T_combustivel.Text, out var Tcomb) && double.TryParse(T_ar.Text, out var Tar))
            {
                Passo_a_Passo.PotenciaRejeitadaComoCalor(Tcomb, Tar, Tprod, getCombustiveis(), estado_fisico_comb, a, c, kMols_CO2, kMols_CO, kMols_O2, d, b);
            }


        }

        private void tipo_analise_ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (tipo_analise_ComboBox.IsLoaded && tipo_analise_ComboBox.SelectedItem != null)
            {
                string ValorItem = tipo_analise_ComboBox.SelectedItem.ToString();
                if (ValorItem == "System.Windows.Controls.ComboBoxItem: Geral")
                {
                    CpLabel.Visibility = Visibility.Hidden;
                    Cp_txt.Visibility = Visibility.Hidden;
                    T_combustivel.Visibility = Visibility.Hidden;
                    T_combustivel_Label.Visibility = Visibility.Hidden;
                    T_ar.Visibility = Visibility.Hidden;
                    T_ar_Label.Visibility = Visibility.Hidden;
                    T_produtos.Visibility = Visibility.Hidden;
                    T_produtos_Label.Visibility = Visibility.Hidden;
                    Cp_checkBox.Visibility = Visibility.Hidden;
                }
                if (ValorItem == "System.Windows.Controls.ComboBoxItem: Calor liberado")
                {
                    CpLabel.Visibility = Visibility.Visible;
                    Cp_txt.Visibility = Visibility.Visible;
                    T_combustivel.Visibility = Visibility.Visible;
                    T_combustivel_Label.Visibility = Visibility.Visible;
                    T_ar.Visibility = Visibility.Visible;
                    T_ar_Label.Visibility = Visibility.Visible;
                    T_produtos.Visibility = Visibility.Visible;
                    T_produtos_Label.Visibility = Visibility.Visible;
                    Cp_checkBox.Visibility = Visibility.Visible;
                }
                // T_produtos and its label are not touched here, so they keep the visibility left
                // by the previous choice.
                if (ValorItem == "System.Windows.Controls.ComboBoxItem: Temperatura final")
                {
                    CpLabel.Visibility = Visibility.Visible;
                    Cp_txt.Visibility = Visibility.Visible;
                    T_combustivel.Visibility = Visibility.Visible;
                    T_combustivel_Label.Visibility = Visibility.Visible;
                    T_ar.Visibility = Visibility.Visible;
                    T_ar_Label.Visibility = Visibility.Visible;
                    Cp_checkBox.Visibility = Visibility.Visible;
                }
            }
        }

        private void Cp_checkBox_Checked(object sender, RoutedEventArgs e)
        {
            // "Cp(t)" is not numeric, so fuels added while this box is ticked get their Cp
            // calculated at the fuel temperature by AtualizaPropriedadesCombustivel.
            if (Cp_checkBox.IsChecked == true)
            {
                Cp_txt.IsEnabled = false;
                Cp_txt.Text = "Cp(t)";

            }
            // Unticking clears the box for a constant Cp typed by the user.
            if (Cp_checkBox.IsChecked == false)
            {
                Cp_txt.IsEnabled = true;
                Cp_txt.Text = "";
            }
        }

        private void AtualizaRelatório()
        {
            ArquivosTemp arquivosTemp = new ArquivosTemp();
            List<string> filelines = arquivosTemp.LerTempFile();
            // The text after "<print>" is split on these markers; the first piece is the target
            // key and the second is the step text.
            string[] Remove = new[] { "<!", "!>" };

            // Both blocks are emptied first, so repeated calls do not duplicate steps.
            teórica_textBlock.Text = "";
            real_textBlock.Text = "";
            foreach (string FileLine in filelines)
            {
                if (FileLine.Contains("<print>"))
                {
                    // Only the text after the first "<print>" is used; a line that yields fewer
                    // than two pieces throws IndexOutOfRangeException.
                    string OutputUp = FileLine.Split("<print>")[1];
                    string Key = OutputUp.Split(Remove, StringSplitOptions.RemoveEmptyEntries)[0];
                    string Step = OutputUp.Split(Remove, StringSplitOptions.RemoveEmptyEntries)[1];

                    // Keys other than "teórica" and "real" are skipped; each step is appended on a
                    // new line.
                    if (Key == "teórica") teórica_textBlock.Text = teórica_textBlock.Text + "\n" + Step;
                    if (Key == "real") real_textBlock.Text = real_textBlock.Text + "\n" + Step;
                }
            }

        }


        #endregion

    }
}
