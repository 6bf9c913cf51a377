/*
 * Lets the user view and edit a supplier's accounting codes in a grid and save them to the server.
 * When the popup loads, it posts the supplier id to CuentasPorPagar/ObtenerCodigosContables and
 * binds the returned list to gridCodigosContables. Choosing an item in a ComboText in column 0
 * copies that item's Clave and Nombre into the selected row's Empresa. Proceder serializes the
 * grid list, Base64-encodes it, posts it with the supplier id and closes the popup when the
 * response arrives. Closing by either button runs the Closed handler, which raises
 * CerrarPopUpFaturas while entroProceder is false.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class PopupCodigosContables : Popup
    {
        /// <summary>
        /// Raised from the Closed handler with a null sender, and only when entroProceder is false.
        /// </summary>
        public event EventHandler CerrarPopUpFaturas;

        /// <summary>
        /// Recomputed on every read by casting the result of AdministradorPersistencia.ObtenerPadre
        /// for the PaginaBase type; nothing is cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        #region Constructor
        int IdProveedor;
        /// <summary>
        /// Starts false; the Closed handler reads it to choose between reading the grid list and
        /// raising CerrarPopUpFaturas.
        /// </summary>
        bool entroProceder = false;
        public PopupCodigosContables(int idProveedor)
        {
            InitializeComponent();
            IdProveedor = idProveedor;
            this.Loaded += new RoutedEventHandler(PopupResumenCuenta_Loaded);
            this.Closed += new EventHandler(PopupFacturasPendientes_Closed);
            // The grid's row type and list type are set here so the list that arrives on Loaded
            // can be bound and edited as CodigosContablesProveedor rows.
            this.gridCodigosContables.TipoEntidadCaptura = typeof(CodigosContablesProveedor);
            this.gridCodigosContables.TipoEntidadCapturaLista = typeof(ListaCodigosContablesProveedor);

            btnCancelar.Boton_Click += new EventHandler(btnCancelar_Boton_Click);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);


        }

        void btnCancelar_Boton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs after every close, whether it comes from Cancelar or from the save response calling
        /// Close.
        /// </summary>
        void PopupFacturasPendientes_Closed(object sender, EventArgs e)
        {
            if (entroProceder)
            {
                List<MovimientoAuxiliarDetalle> DetallesMovAuxiliar = new List<MovimientoAuxiliarDetalle>();
                List<MovimientoAuxiliarDetalle> detallesMovAuxiliarFacturas = new List<MovimientoAuxiliarDetalle>();
                List<MovimientoAuxiliarDetalle> movAuxiliarDetalle = new List<MovimientoAuxiliarDetalle>();

                // The grid's list is read only when a data source was bound, which needs a
                // non-empty server response on load.
                if (this.gridCodigosContables.FuenteDatos != null)
                {
                    ListaMovimientoAuxiliarDetalle listaDetalles = (ListaMovimientoAuxiliarDetalle)this.gridCodigosContables.ObtenerListaDatos();
                }
                
            }
            else
            {
                if (CerrarPopUpFaturas != null)
                    CerrarPopUpFaturas(null, new EventArgs());
            }
        }

        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            GuardarCodigosContables();
        }

        void PopupResumenCuenta_Loaded(object sender, RoutedEventArgs e)
        {
            ObtenerCodigosContables();
            this.gridCodigosContables.FinEdicionCelda += new EventHandler(gridFacturaPendiente_FinEdicionCelda);
        }

        /// <summary>
        /// The sender is an object array: index 0 holds the edited control and index 1 the column
        /// index. For example, {combo, 0} gives "0", so only edits in the first column get through.
        /// </summary>
        void gridFacturaPendiente_FinEdicionCelda(object sender, EventArgs e)
        {
            if (((object[])sender)[1].ToString() == "0")
            {
                UIElement control = (UIElement)((object[])sender)[0];
                if (control.GetType() == typeof(ComboText))
                {
                    ComboText celda = (ComboText)control;
                    // A selection whose runtime type is plain System.Object is treated as no real
                    // choice and ignored.
                    if (celda.SelectedItem != null && celda.SelectedItem.GetType().ToString() != "System.Object")
                    { 

                        // A row with no company yet gets a new EmpresaDTO, so that Clave and
                        // Nombre can be assigned below.
                        if(((CodigosContablesProveedor)this.gridCodigosContables.ItemSeleccionado).Empresa == null)
                        {
                            ((CodigosContablesProveedor)this.gridCodigosContables.ItemSeleccionado).Empresa = new EmpresaDTO();
                            int.Parse(Tools.ObtenerValorPropiedad("Id", celda.SelectedItem, false).ToString());
                        }
                        
                        ((CodigosContablesProveedor)this.gridCodigosContables.ItemSeleccionado).Empresa.Clave
                            = int.Parse(Tools.ObtenerValorPropiedad("Clave", celda.SelectedItem, false).ToString());
                        ((CodigosContablesProveedor)this.gridCodigosContables.ItemSeleccionado).Empresa.Nombre
                            = Tools.ObtenerValorPropiedad("Nombre", celda.SelectedItem, false).ToString();
                    }
                    
                }
            }
        }

        /// <summary>
        /// Sends the whole grid list, not only the changed rows. The popup closes in the callback
        /// whatever the response holds, and the Closed handler then runs.
        /// </summary>
        private void GuardarCodigosContables()
        {
            string Json = JsonManager.ConvertObjectToJSON(this.gridCodigosContables.ObtenerListaDatos());
            Json = Security.Base64Encode(Json);
            AjaxRequest Peticion = new AjaxRequest()
            {
                Uri = "CuentasPorPagar/GuardarCodigosContables",
                Params = new Dictionary<string, object>() {
                   { "Detalles", Json},
                   { "idProveedor", IdProveedor},
                 },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    this.Close();
                }
            };

            Peticion.Request();

        }

        /// <summary>
        /// Called from Loaded, so the request goes out once the popup is shown.
        /// </summary>
        private void ObtenerCodigosContables()
        {

            AjaxRequest Peticion = new AjaxRequest()
            {
                Uri = "CuentasPorPagar/ObtenerCodigosContables",
                Params = new Dictionary<string, object>() { { "idProveedor", IdProveedor} },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // An empty response leaves the grid without a data source.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        // The reply is parsed twice: first as a ServerResult, and then its message
                        // string is parsed as the JSON of the code list.
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        ListaCodigosContablesProveedor item 
                            = (ListaCodigosContablesProveedor)JsonManager.ConvertJsonToObject(typeof(ListaCodigosContablesProveedor), result.message);
                        this.gridCodigosContables.FuenteDatos = item;
                    }
                }
            };
            Peticion.Request();
        }
        #endregion
    }
}
