using System.Windows;

namespace interfaceAtivacao_renvero
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
