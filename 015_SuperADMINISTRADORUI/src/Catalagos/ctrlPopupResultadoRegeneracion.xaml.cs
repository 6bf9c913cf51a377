/*
 * Shows the messages for CFDs that could not be regenerated, passed in at construction. On load
 * they become one HTML block, each followed by a rule, with a total at the end, shown in
 * divHTMLResultados. Aceptar closes the popup.
 */
using System;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using System.Collections.Generic;
namespace SuperADMINISTRADOR.UI.Catalagos
{
    public partial class ctrlPopupResultadoRegeneracion : VelleLio.Silverlight.Controls.Popup
    {
        List<string> _resultadosError;
        public ctrlPopupResultadoRegeneracion(List<string> resultadosError)
        {
            InitializeComponent();
            _resultadosError = resultadosError;
            this.Loaded += new RoutedEventHandler(ctrlPopupResultadoRegeneracion_Loaded);
            // Every mouse move over the popup asks the HTML element to re-arrange.
            this.MouseMove += new MouseEventHandler((s, a) => divHTMLResultados.InvalidateArrange());
            btnAceptar.Boton_Click += new EventHandler(btnAceptar_Boton_Click);
        }
        void ctrlPopupResultadoRegeneracion_Loaded(object sender, RoutedEventArgs e)
        {
            divHTMLResultados.SourceHtml = ConstruirHTML();
        }
        string ConstruirHTML()
        {
            StringBuilder html = new StringBuilder();
            html.Append( "<div style='font-family:Tahoma;font-size:11px;'><hr/>");
            foreach (string res in _resultadosError)
            {
                // Each message is inserted into the markup unchanged, followed by a line break and
                // a rule.
                html.Append(res + "<br><hr/>");
            }
            // The total is the number of messages, so an empty list shows 0.
            html.Append("<b>Total de CFD'S que no se pudieron regenerar: " + _resultadosError.Count + "</b><br></div>");
            return html.ToString();
        }
        void btnAceptar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
