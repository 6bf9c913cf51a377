/*
 * A popup whose three hyperlink labels each open a fixed download or help document in a new
 * browser window. The constructor wires each label to its handler, and every handler calls
 * window.open through HtmlPage.Window.Eval.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class PopupDescarga : Popup
    {
        public PopupDescarga()
        {
            InitializeComponent();
            // Handlers are attached only after InitializeComponent, because lbl1, lbl2 and
            // lblguia1 exist once the markup is loaded.
            lbl1.Hipervinculo_onClick += new EventHandler(lbl1_Hipervinculo_onClick);
            lbl2.Hipervinculo_onClick += new EventHandler(lbl2_Hipervinculo_onClick);
            lblguia1.Hipervinculo_onClick += new EventHandler(lblguia1_Hipervinculo_onClick);
        }

        private void lblguia1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"http://www.descargas.example/web/ARCHIVOS/SA2019/AYUDAS/Utilerias/SA_ImpresionDirecta.pdf\")");
        }
        private void lbl2_Hipervinculo_onClick(object sender, EventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"http://www.descargas.example/ARCHIVOS/SADMIN2019/ReactivarActiveX.zip\")");
        }

        private void lbl1_Hipervinculo_onClick(object sender, EventArgs e)
        {
            HtmlPage.Window.Eval("window.open(\"http://www.descargas.example/ARCHIVOS/SADMIN2019/ImpresionDirectaSetup.zip\")");
        }
    }
}
