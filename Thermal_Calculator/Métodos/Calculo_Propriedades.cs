using System;
using System.Collections.Generic;

namespace Thermal_Calculator.Métodos
{
    /// <summary>
    ///     <strong>
    ///       Calcular Propriedades
    ///     </strong>
    ///     <summary>
    ///       Para calcular as propriedades dos materiais e misturas
    ///     </summary>
    /// Computes molar masses for fuels; the Misturas instance is created per object and is not used
    /// by the methods shown here.
    /// </summary>
    class Calculo_Propriedades
    {

        private Misturas MisturasObj = new Misturas();
        private Substâncias SubstânciasObj = new Substâncias();




        /// <summary>
        /// Função auxiliar da MCalculo_Propriedades, ela verifica se  é para usar a massa molar tabelada e caso sim a chama as que calculo que criamos na classe Substâncias se não ela calcula com os atomos padrões.
        /// </summary>
        /// <param name="metodo_calculo_massa"></param>
        /// <param name="formula"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <returns></returns>
        private double MassaMolar(string metodo_calculo_massa, string formula, double x, double y)
        {
            double MM = 0;
            // Any method string other than "tabelada" or "calculada" leaves MM at 0, so callers
            // must pass one of those two exactly.
            if (metodo_calculo_massa == "tabelada")
            {
                //verificando se é pra usar valores tabelados
                MM = SubstânciasObj.getMassaMolar(formula, x, y);
            }
            if (metodo_calculo_massa == "calculada")
            {
                // Only carbon and hydrogen are counted here, e.g. x=1, y=4 gives 12.011 + 4*1.008
                // = 16.043; oxygen in the formula is ignored.
                MM = (x * SubstânciasObj.MC + y * SubstânciasObj.MH);
            }

            return MM;
        }



        /// <summary>
        /// Função para encontrar massa molar dos combustíveis 
        /// </summary>
        /// <param name="formula"></param>
        /// <param name="CHO"></param>
        /// <returns></returns>
        public double CombustiveisMassaMolar(string formula, Dictionary<string, double> CHO)
        {
            /*
                 Como funciona aqui: 
                    Verificamos se na nossa lista dos dados tabelados possui o combustivel passado como parametro, caso ele exista 
                    retornamos a sua massa molar que esta tabelada, caso ele não exista, basta pegarmos o seu CHO e calcularmos a massa molar
               realizando as somas de seus atomos
            
             */
            double massamolar = 0.0;

            // TryGetValue leaves massamolar at 0 when the formula is not a key, and a tabled value
            // of 0 is treated the same as absent.
            SubstânciasObj.CxHyMassas.TryGetValue(formula, out massamolar);
            if (massamolar == 0.0)
            {

                // CHO must hold "C", "H", "O" and "N" keys or the indexer throws; e.g. CH3OH as C=1,
                // H=4, O=1 gives 32.042.
                massamolar = System.Math.Round((CHO["C"] * SubstânciasObj.MC) + (CHO["H"] * SubstânciasObj.MH) + (CHO["O"] * SubstânciasObj.MO) + (CHO["N"] * SubstânciasObj.MN2 / 2), 5);
            }



            return massamolar;
        }
    }
}
