/*
 * Popup for the SAT reconciliation step whose only behavior is opening a help guide PDF when the
 * lblGuia hyperlink is clicked.
 */
using System;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;

namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class PopupConciliacionSAT : VelleLio.Silverlight.Controls.Popup
    {
        #region Constructor
        public PopupConciliacionSAT()
        {
            InitializeComponent();
            lblGuia.Hipervinculo_onClick += new EventHandler(lblGuia_Hipervinculo_onClick);
        }

        void lblGuia_Hipervinculo_onClick(object sender, EventArgs e)
        {
             // Runs window.open through the browser's JavaScript, so the guide opens in a separate
             // browser window outside the Silverlight application.
             HtmlPage.Window.Eval("window.open(\"http://www.guias-soporte.example/web/ARCHIVOS/SA2019/AYUDAS/GuiasProceso/SA_ConciliarXML.pdf\")"); 
        }


        #endregion
    }
}
