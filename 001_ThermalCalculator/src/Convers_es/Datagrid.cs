using System.Windows.Controls;

namespace Thermal_Calculator.Conversões
{
    /// <summary>
    /// Static holder for DataGrid helpers in the Conversões namespace.
    /// </summary>
    public static class Datagrid
    {
    }
}
