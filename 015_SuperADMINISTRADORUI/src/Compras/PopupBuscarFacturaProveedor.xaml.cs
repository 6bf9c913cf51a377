/*
 * Looks up a supplier invoice by folio or by UUID, using two server requests filtered by the
 * supplier's RFC as issuer and the company's RFC as receiver. Leaving the folio box runs the folio
 * lookup. A hit shows series, UUID, date and total, stores the UUID and then runs the UUID lookup.
 * The UUID lookup also fills the folio and warns when the XML is attached to other documents. A
 * UUID passed in makes Loaded run the UUID lookup at once. Accept raises CerroVentana only when a
 * UUID was found, then closes.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Compras
{
    public partial class PopupBuscarFacturaProveedor : VelleLio.Silverlight.Controls.Popup
    {
        /// <summary>
        /// Raised with the found UUID string as sender.
        /// </summary>
        public event EventHandler CerroVentana;
        private string _rfcProveedor = "";
        private string _rfcEmpresa = "";
        /// <summary>
        /// Holds the UUID of the last successful lookup and is emptied on a miss, so Accept then
        /// closes without raising CerroVentana.
        /// </summary>
        private string _uuid = "";
        private string _uuidActual = "";
        private long _idCompra;


        public PopupBuscarFacturaProveedor(string rfcEmpresa, string rfcProveedor, string uuidActual, long idCompra)
        {
            
            InitializeComponent();
            _rfcProveedor = rfcProveedor;
            _rfcEmpresa = rfcEmpresa;
            _uuidActual = uuidActual;
            _idCompra = idCompra;

            this.btnAceptar.Boton_Click += new EventHandler(delegate(object s, EventArgs a)
            {
               //--Valida que Factura encontrada
                if (!String.IsNullOrEmpty(this._uuid))
                {
                    this.CerroVentana(_uuid, new EventArgs());
                }
                this.Close();
            });

            this.txtFacturaProveedor.LostFocus += new RoutedEventHandler(this.txtFacturaProveedor_LostFocus);
            this.btnCancelar.Boton_Click += new EventHandler(delegate(object s, EventArgs a)
            {
                this.Close();
            });

            this.Loaded += new RoutedEventHandler(PopupBuscarFacturaProveedor_Loaded);

        }

        void PopupBuscarFacturaProveedor_Loaded(object sender, RoutedEventArgs e)
        {
            // With a known UUID the popup shows that invoice directly and skips focusing the folio
            // box.
            if (!String.IsNullOrEmpty(_uuidActual))
            {
                this.ObtenerDatosFacturaProveedorPorUUID(_uuidActual);
                return;
            }
            this.txtFacturaProveedor.Foco(50);
        }


        private void txtFacturaProveedor_LostFocus(object sender, RoutedEventArgs e)
        {
            ObtenerDatosFacturaProveedor();
        }

        /// <summary>
        /// Returns at once when the folio box is empty. The reply is split on '|': field 0 is the
        /// UUID, 1 the date, 2 the total, 3 the series. An empty first field means no match. For
        /// example, the reply "U|F|T|S" shows Serie S, UUID U, Fecha F, Total T. The cb callback
        /// runs after either branch but not when the request fails.
        /// </summary>
        private void ObtenerDatosFacturaProveedor(EventHandler cb = null )
        {
            
            if (String.IsNullOrEmpty(this.txtFacturaProveedor.Text)) { return; }

            this.busy.IsBusy = true;

            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Compras/ObtenerDatosFacturaProveedor";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("folio",this.txtFacturaProveedor.Text);
            peticion.Params.Add("rfcEmisor", this._rfcProveedor );
            peticion.Params.Add("rfcReceptor", this._rfcEmpresa);
            peticion.Params.Add("tipo", 1);  

            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                this.busy.IsBusy = false;
                if (a.Error != null) { return; }
                string[] parametros = a.Result.Split('|');

                if ( parametros[0] != "" ) 
                {
                    
                    this.img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/FinAsistente.PNG", UriKind.RelativeOrAbsolute));
                    this.lblInfo.Text = "Serie: "+ parametros[3]+ "\nUUID: " + parametros[0] + "\n Fecha: " + parametros[1] + "\n Total: " + parametros[2];
                    this._uuid = parametros[0];
                    this.btnAceptar.Foco(50);
                    // The follow-up lookup by UUID fills the folio and reports other documents
                    // that already carry this XML.
                    this.ObtenerDatosFacturaProveedorPorUUID(this._uuid);

                }
                else
                {
                    this.img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EquisGrande.jpg", UriKind.RelativeOrAbsolute));
                    this._uuid = "";
                    this.lblInfo.Text = "";
                }
                if (cb != null)
                {
                    cb(null, new EventArgs());
                }

             });


            peticion.Request();
        }



        /// <summary>
        /// Reads fields 0 to 5 of a successful reply. Fields 0 to 3 are shown as in the folio
        /// lookup, field 4 is the folio written back to the text box, and field 5, when not empty,
        /// lists the documents shown in a warning.
        /// </summary>
        private void ObtenerDatosFacturaProveedorPorUUID(string uuidBuscar)
        {
            this.busy.IsBusy = true;

            AjaxRequest peticion = new AjaxRequest();
            peticion.Uri = "Compras/ObtenerDatosFacturaProveedorPorUUID";
            peticion.Params = new Dictionary<string, object>();
            peticion.Params.Add("Uuid", uuidBuscar);
            peticion.Params.Add("rfcEmisor", this._rfcProveedor);
            peticion.Params.Add("rfcReceptor", this._rfcEmpresa);
            peticion.Params.Add("idCompra", this._idCompra);//si es cero se omite la comparacion posterior se usa para comparar con el idcompra que se esta actualizando



            peticion.AjaxResponse += new System.Net.UploadStringCompletedEventHandler(delegate(object s, System.Net.UploadStringCompletedEventArgs a)
            {
                this.busy.IsBusy = false;
                if (a.Error != null) { return; }
                string[] parametros = a.Result.Split('|');

                if (parametros[0] != "")
                {
                    this.txtFacturaProveedor.Text = parametros[4];
                    this.img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/FinAsistente.PNG", UriKind.RelativeOrAbsolute));
                    this.lblInfo.Text = "Serie: " + parametros[3] + "\nUUID: " + parametros[0] + "\n Fecha: " + parametros[1] + "\n Total: " + parametros[2];
                    this._uuid = parametros[0];
                    this.btnAceptar.Foco(50);

                    if (!String.IsNullOrEmpty(parametros[5]))
                    {
                        CajaAlerta.Mostrar("Se encontró el XML anexado en los siguientes documentos:\n" + parametros[5] , enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, null, "", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                    } 

                }
                else
                {
                    this.img.Source = new System.Windows.Media.Imaging.BitmapImage(new Uri("/SuperADMINISTRADOR.UI;component/Content/css/iconos/EquisGrande.jpg", UriKind.RelativeOrAbsolute));
                    this._uuid = "";
                    this.lblInfo.Text = "";
                }
            });


            peticion.Request();
        }
    }
}
