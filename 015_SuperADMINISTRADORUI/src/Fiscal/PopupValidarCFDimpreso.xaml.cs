/*
 * Collects the data of a printed fiscal document and sends it to the server for validation. On
 * load, the AM/PM combo is filled and AM is preselected. The Validar button checks the required
 * fields in a fixed order, then sends them as a request to "Fiscal/CFDValidarPapel". If the server
 * returns a message, a result popup is shown. Focus handlers swap a button's background between
 * two gradient brushes from the resources. A link opens the SAT's own validation page in a new
 * browser window.
 */
using System; 
using System.Collections.Generic; 
using System.Windows; 
using System.Windows.Controls; 
using System.Windows.Documents; 
using System.Windows.Ink; 
using System.Windows.Media; 
using System.Windows.Media.Animation; 
using System.Windows.Browser;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
namespace SuperADMINISTRADOR.UI.Fiscal
{ 
    public partial class PopupValidarCFDimpreso: Popup
    {
        #region Constructores
        public PopupValidarCFDimpreso()
        {
            // Required to initialize variables 
            InitializeComponent();

            btnValidar.Boton_Click += new EventHandler(btnValidar_Boton_Click);
            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            this.Loaded += new RoutedEventHandler(PopupValidarCFDimpreso_Loaded);
            lnkValidarSAT.Hipervinculo_onClick += new EventHandler(lnkValidarSAT_Hipervinculo_onClick);
        }
        #endregion

        #region Eventos
        void PopupValidarCFDimpreso_Loaded(object sender, RoutedEventArgs e)
        {
            CargarAmPm();
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Both entries use the same number for Id and Clave, so the selected Id (1 or 2) tells AM
        /// from PM.
        /// </summary>
        private void CargarAmPm()
        {
            ListaConsultaGenerica _Lista = new ListaConsultaGenerica();
            _Lista.Add(obtenerConsultaGenerica(1, 1, "AM"));
            _Lista.Add(obtenerConsultaGenerica(2, 2, "PM"));
            cboAmPm.ItemsSource = _Lista;
            // AM is preselected, so the SelectedId == 0 check in MetodoValidar only fails if the
            // selection is cleared later.
            cboAmPm.SelectedId = 1;
        }

        private ConsultaGenerica obtenerConsultaGenerica(int id, int clave, string nombre)
        {
            ConsultaGenerica pGenerica = new ConsultaGenerica();
            pGenerica.Clave = clave.ToString();
            pGenerica.ClaveNumero = clave;
            // ClaveNombre joins key and name, for example clave 2 and "PM" give "2 PM".
            pGenerica.ClaveNombre = string.Format("{0} {1}", clave, nombre);
            pGenerica.Id = id;
            pGenerica.Nombre = nombre;
            return pGenerica;
        }
        #endregion

        #region Boton Validar
        private void btnValidar_Boton_Click(object sender, EventArgs e)
        { MetodoValidar(); }

        private void MetodoValidar()
        {
            // The checks run top to bottom and stop at the first failure. The alert shows that
            // field's required-field text, and its callback moves focus back to the field. Serie
            // is not checked and is sent as typed.
            if (txtRFC.Text == "")
            { CajaAlerta.Mostrar(txtRFC.TextoObligatorio, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { this.txtRFC.Foco(100); }); return; }

            if (txtFolio.Text == "")
            { CajaAlerta.Mostrar(txtFolio.TextoObligatorio, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { this.txtFolio.Foco(100); }); return; }

            if(txtNoAprobacion.Text=="")
            { CajaAlerta.Mostrar(txtNoAprobacion.TextoObligatorio, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { this.txtNoAprobacion.Foco(100); }); return; }

            if(txtAnioAprobacion.Text=="")
            { CajaAlerta.Mostrar(txtAnioAprobacion.TextoObligatorio, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { this.txtAnioAprobacion.Foco(100); }); return; }

            if (txtFecha.Fecha == null)
            { CajaAlerta.Mostrar(txtFecha.TextoObligatorio, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { this.txtFecha.Foco(100); }); return; }

            // A time of "00:00:00" is rejected the same way as an empty time.
            if (txtHora.Text == "00:00:00" || txtHora.Text == "")
            { CajaAlerta.Mostrar(txtHora.TextoObligatorio, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { this.txtHora.Foco(100); }); return; }

            if (cboAmPm.SelectedId == 0)
            { CajaAlerta.Mostrar(cboAmPm.TextoObligatorio, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { this.cboAmPm.Foco(100); }); return; }

            // The date is built as "dd/MM/yyyy", then the time text, then the combo text,
            // separated by spaces, for example "dd/MM/yyyy 10:30:00 PM". This line runs only after
            // the date, time and AM/PM checks have passed.
            string Mifecha = txtFecha.Fecha.Value.ToString("dd/MM/yyyy") + " " + txtHora.Text + " " + cboAmPm.Text;

            if(txtNoCertificado.Text=="")
            { CajaAlerta.Mostrar(txtNoCertificado.TextoObligatorio, enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) => { this.txtNoCertificado.Foco(100); }); return; }

            AjaxRequest _Ajax = new AjaxRequest();
            _Ajax.Uri = "Fiscal/CFDValidarPapel";
            _Ajax.Params = new Dictionary<string, Object>();
            _Ajax.Params.Add("rfcEmisor", txtRFC.Text);
            _Ajax.Params.Add("serie", txtSerie.Text);
            _Ajax.Params.Add("folio", txtFolio.Text);
            _Ajax.Params.Add("noAprobacion", txtNoAprobacion.Text);
            _Ajax.Params.Add("anioAprobacion", txtAnioAprobacion.Text);
            _Ajax.Params.Add("fechaEmision", Mifecha);
            _Ajax.Params.Add("noCertificado", txtNoCertificado.Text);
            // The handler is attached before Request is called. It reads the result only when no
            // error is reported, so errors show nothing to the user.
            _Ajax.AjaxResponse +=(s,a)=>
            {
                if (a.Error == null)
                {
                    ServerResult _result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // An empty message also shows nothing. Otherwise the message is split on
                    // commas into a list. That list and the parameters that were sent are both
                    // passed to the result popup.
                    if (_result.message != "")
                    {
                        List<String> _List = new List<string>(_result.message.Split(','));
                        PopupResultadoValidarCFDimpreso popup = new PopupResultadoValidarCFDimpreso(_List, _Ajax.Params);
                        popup.Show();
                    }
                }
            };
            _Ajax.Request(null);
            // The popup closes right after the request is issued. The result popup is opened from
            // the response handler and not through this popup.
            this.Close();

        }

        private void btnCancelar_Boton_Click(object sender, EventArgs e)
        { this.Close(); }
        #endregion

        #region Cambio Fondo Boton

        private void btn_LostFocus(object sender, RoutedEventArgs e)
        { cambiarFondo((Boton)sender, false); }

        private void btn_GotFocus(object sender, RoutedEventArgs e)
        { cambiarFondo((Boton)sender, true); }

        /// <summary>
        /// The button's Content is cast to StackPanel, and the brush is looked up by key in this
        /// popup's Resources. The cast throws if the content is another type. A missing key gives a
        /// null brush.
        /// </summary>
        private void cambiarFondo(Boton btn, bool seleccionado)
        {
            StackPanel _content = ((StackPanel)btn.Content);
            string _name = seleccionado ? "lgbBase_over" : "lgbBase";
            LinearGradientBrush _Brush = (LinearGradientBrush)this.Resources[_name];
            _content.Background = _Brush;
        }

        #endregion

        private void lnkValidarSAT_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The page is opened through JavaScript run by the host browser page, using
            // HtmlPage.Window.Eval.
            HtmlPage.Window.Eval("window.open(\"https://tramitesdigitales.sat.gob.mx/Sicofi.ValidacionCFD/ValidacionUnitaria.aspx\")");
        }
    }
}
