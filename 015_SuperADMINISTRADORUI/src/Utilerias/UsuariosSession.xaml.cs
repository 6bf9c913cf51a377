/*
 * Page for user sessions that only builds its XAML components and subscribes a Loaded handler with
 * an empty body, so what it shows comes from its markup and the PaginaBase base class.
 */
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;

using VelleLio.ToolBar;
using Lite.ExcelLibrary.SpreadSheet;
using C1.Silverlight.Extended;


using VelleLio.Silverlight.Base.Excel;
using Lite.ExcelLibrary.BinaryFileFormat;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class UsuariosSession : PaginaBase
    {
        public UsuariosSession()
        {
            InitializeComponent();
            this.Loaded += UsuariosSession_Loaded;
                       
        }

        void UsuariosSession_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
