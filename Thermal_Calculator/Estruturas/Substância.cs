/*
 * Carries the data of one substance in a combustion process: its name, a formula table, its
 * physical state, separate gas and liquid values, and per-kmol and per-kg quantities. The
 * constructor copies each argument into the matching property, while H_abs_kmol, U_abs_kmol and
 * Cv0_kmol have no parameter and stay 0 until set. All setters are public, so a change made
 * through one holder, such as a SubstanciasAr wrapper or a Produtos key, is seen by every other
 * holder of the same object.
 */
using System.Collections.Generic;

namespace Thermal_Calculator.Estruturas
{
    /// <summary>
    ///     <strong>
    ///       Substâncias
    ///     </strong>
    ///     <summary>
    ///       Estrutura básica das substâncias do processo de combustão, podem ser sobre o <strong>Reagente ou Produto</strong>
    ///     </summary>
    ///     <summary>
    ///       Chamando o método .<strong>Substância</strong> nas classes <strong>SubstâncisAr ou MisturaCombustivel</strong> respectivamente, 
    ///       é possível acessar as propriedades das substâncias que estão presentes nos relatórios.
    ///     </summary>
    /// </summary>
    public class Substância
    {
        /// <summary>
        /// Formula and Cp0_kg_teta keep the caller's dictionary and array themselves, so later
        /// edits to those collections show through this object.
        /// </summary>
        public Substância(string nome, Dictionary<string, double> formula, string estado, double hf0_mol_gas, double hf0_mol_liquido, double mm, 
                          double t, double deltaH_kmol, double deltaU_kmol, double cp0_kmol, double[] cp0_kg_teta, double rhoLiq)
        {
            Nome = nome;
            Formula = formula;
            EstadoFisico = estado;
            Hf0_mol_gas = hf0_mol_gas;
            Hf0_mol_liquido = hf0_mol_liquido;
            MM = mm;
            DeltaH_kmol = deltaH_kmol;
            T = t;
            DeltaU_kmol = deltaU_kmol;
            Cp0_kmol = cp0_kmol;
            Cp0_kg_teta = cp0_kg_teta;
            RhoLiq = rhoLiq;
        }

        public string                            Nome            { get; set; }
        public Dictionary<string, double>        Formula         { get; set; }
        public string                            EstadoFisico    { get; set; }
        public double                            Hf0_mol_gas     { get; set; }
        public double                            Hf0_mol_liquido { get; set; }
        public double                            MM              { get; set; }
        public double                            T               { get; set; }
        public double                            DeltaH_kmol     { get; set; }
        public double                            DeltaU_kmol     { get; set; }
        public double                            H_abs_kmol      { get; set; }
        public double                            U_abs_kmol      { get; set; }
        public double                            Cp0_kmol        { get; set; }
        public double                            Cv0_kmol        { get; set; }
        public double[]                          Cp0_kg_teta     { get; set; }
        public double                            RhoLiq          { get; set; }
    }
}
