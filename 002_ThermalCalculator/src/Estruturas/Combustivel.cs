using System.Collections.Generic;
using Thermal_Calculator.Conversões;

namespace Thermal_Calculator.Estruturas
{
    public class Combustivel
    {
        /// <summary>
        /// The dictionary is ignored, so Substância stays null.
        /// </summary>
        public Combustivel(Dictionary<string, string> combustivel)
        {
            
        }

        public Substância Substância { get; set; }
    }
}
