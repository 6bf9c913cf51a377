/*
 * A popup for looking up one client's overdue and upcoming amounts as of a date fixed when the
 * popup is created. Typing a client key and pressing a navigation key sends a lookup to the
 * server. A found client is stored in _clienteGlobal, and focus moves to the account combo.
 * Picking an account then requests the summary for that client, account and date. The summary
 * fills the grid, and its last row supplies the total label. The Proceder button only closes the
 * popup.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;



namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupResumenVencimiento : Popup
    {
        /// <summary>
        /// Each read walks up from this popup to find the nearest PaginaBase ancestor; nothing is
        /// cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        private Home.Principal Principal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }

        /// <summary>
        /// Holds the client from the last lookup. It starts as an empty Cliente and is reset to one
        /// when a key is not found, so the summary request sends that object's Id.
        /// </summary>
        private Cliente _clienteGlobal = new Cliente();

        int _idEmpresa;
        int _idSucursal;
        DateTime _fecha;
        /// <summary>
        /// The company and branch scope the client lookup, and the date is sent with every summary
        /// request.
        /// </summary>
        public PopupResumenVencimiento(int idEmpresa, int idSucursal, DateTime fecha)
        {

            InitializeComponent();
            _fecha = fecha;
            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;
            Loaded += new RoutedEventHandler(PopupResumenVencimiento_Loaded);
            cboCuenta.ElementoSeleccionado += new EventHandler(cboConcepto_ElementoSeleccionado);
            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCliente_CajaTexto_KeyDown);
            btnProceder.Boton_Click += new EventHandler(btnProceder_Boton_Click);
        }

        void btnProceder_Boton_Click(object sender, EventArgs e)
        {
            Close();
        }

        void txtCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            var servicio = new ServiciosBusquedaGenerica();
            servicio.FiltrarBusqueda(e.Key, typeof(Cliente), txtCliente);
            // Runs the lookup only when a navigation key is pressed and the value is neither empty
            // nor "0", so ordinary typing only filters.
            if ((txtCliente.Valor != "") && (txtCliente.Valor != "0") && (Tools.teclaNavegacionSiguiente(e)))
            {
                BuscarCliente();
            }
        }

        void cboConcepto_ElementoSeleccionado(object sender, EventArgs e)
        {
            ObtenerResumenVencimientos();
        }

        void PopupResumenVencimiento_Loaded(object sender, RoutedEventArgs e)
        {
            gridDetalle.TipoEntidadCaptura = typeof(ResumenVencimiento);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaResumenVencimiento);
            txtCliente.Foco(1000);
        }

        void ObtenerResumenVencimientos()
        {
            // Shows the alert and stops before any request when the text box is empty while
            // _clienteGlobal holds a non-zero Id.
            if ((txtCliente.Text == "") && (_clienteGlobal.Id != 0))
            {
                CajaAlerta.Mostrar("Debe seleccionar un Cliente.", enumTipoAlerta._Error, enumTipoSecuenciaBotones._aceptar, (ss, aa) => { txtCliente.Foco(100); });
                return;
            }
            AjaxRequest RequestManager = new AjaxRequest();
            RequestManager.Uri = "CuentasPorCobrar/ObtenerResumenVencimientosCliente";
            // The date is sent as text in the current culture's short date format.
            RequestManager.Params = new System.Collections.Generic.Dictionary<string, object>() { { "fecha", _fecha.ToShortDateString() }, { "idCliente", _clienteGlobal.Id }, { "idCuenta", cboCuenta.SelectedId } };
            RequestManager.AjaxResponse += (s, a) =>
            {
                ListaResumenVencimiento _listaResumenVencimiento = (ListaResumenVencimiento)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(ListaResumenVencimiento), a.Result);
                // The last row of the returned list is read as the total, and its ImporteVencido
                // is formatted with thousands separators and two decimals, for example 1234.5
                // becomes "1,234.50".
                lblTotal.Text = string.Format("Total Vencido + Vencer:  {0}", _listaResumenVencimiento[_listaResumenVencimiento.Count - 1].ImporteVencido.ToString("#,##0.00"));
                // The total row is removed before binding, so the grid shows only the detail rows.
                _listaResumenVencimiento.RemoveAt(_listaResumenVencimiento.Count - 1);
                gridDetalle.FuenteDatos = _listaResumenVencimiento;
                gridDetalle.SeleccionarRenglon(1, false, false, false, false, true, false);
            };
            RequestManager.Request((BusyIndicator)null);
        }



        void BuscarCliente()
        {
            try
            {
                // Sets CancelarNavegacion on the client box while the lookup runs.
                txtCliente.CancelarNavegacion = true;
                AjaxRequest RequestManager = new AjaxRequest();
                RequestManager.Uri = "CuentasPorCobrar/BuscarClientePorClaveCompletoSL";
                // int.Parse throws on a non-numeric key before any request is sent, and the catch
                // below then shows the generic error.
                RequestManager.Params = new System.Collections.Generic.Dictionary<string, object>() { { "claveCliente", int.Parse(txtCliente.Valor) }, { "idEmpresa", _idEmpresa }, { "idSucursal", _idSucursal } };
                RequestManager.AjaxResponse += (s, a) =>
                {
                    // A reply whose first '|'-separated field is "false" means the key matched no
                    // client; any other reply is parsed as Cliente JSON.
                    if (a.Result.Split('|')[0] == "false")
                    {
                        CajaAlerta.Mostrar("El Cliente indicado no existe.", enumTipoAlerta._Error, enumTipoSecuenciaBotones._aceptar, (ss, aa) =>
                        {
                            // The stored client, the name label and the grid are reset only after
                            // the user dismisses the alert.
                            _clienteGlobal = new Cliente();
                            lblNombreCliente.Text = string.Empty;
                            gridDetalle.FuenteDatos = new ListaResumenVencimiento();
                            txtCliente.Foco(700);
                        });
                    }
                    else
                    {
                        Cliente _clienteTemp = (Cliente)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result);
                        _clienteGlobal = _clienteTemp;
                        lblNombreCliente.Text = _clienteTemp.Nombre;
                        // Focus moves to the account combo, whose selection triggers the summary
                        // request.
                        cboCuenta.Foco(70);
                    }
                };
                RequestManager.Request((BusyIndicator)null);
            }
            catch
            {
                CajaAlerta.Mostrar("Ocurrio un error al buscar el Cliente.");
            }
        }
    }
}
