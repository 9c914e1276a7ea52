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
        public string Nome { get; set; }
        /// <summary>
        /// Element symbol to atom count, e.g. CH4 as C:1, H:4.
        /// </summary>
        public Dictionary<string, double> Formula { get; set; }
        public string EstadoFisico { get; set; }
        /// <summary>
        /// Separate gas and liquid formation enthalpies; EstadoFisico picks which one applies.
        /// </summary>
        public double Hf0_mol_gas { get; set; }
        public double Hf0_mol_liquido { get; set; }

        public double MM { get; set; }
        public double T { get; set; }
        /// <summary>
        /// Changes relative to a reference state, per kmol; the absolute values follow below.
        /// </summary>
        public double DeltaH_kmol { get; set; }
        public double DeltaU_kmol { get; set; }
        public double H_abs_kmol { get; set; }
        public double U_abs_kmol { get; set; }
        public double Cp0_kmol { get; set; }
        public double Cv0_kmol { get; set; }
        /// <summary>
        /// Array with no fixed length enforced here.
        /// </summary>
        public double[] Cp0_kg_teta { get; set; }
        public double RhoLiq { get; set; }
    }

}
