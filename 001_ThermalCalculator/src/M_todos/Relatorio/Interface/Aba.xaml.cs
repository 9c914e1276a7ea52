using System.Windows;
using System.Windows.Controls;

namespace Thermal_Calculator.Métodos.Relatorio.Interface
{
    /// <summary>
    /// Derives from Page, so it must be hosted in a Frame or NavigationWindow, not shown directly.
    /// </summary>
    public class Aba : Page
    {
    
    }
}
