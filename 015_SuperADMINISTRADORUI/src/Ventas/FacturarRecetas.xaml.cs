/*
 * Lets the user list prescriptions (recetas) grouped for a date range and a branch filter, and
 * then send a billing request to the sales-voucher screen. Event handlers are attached once on
 * Loaded. FormComplete then selects the connection's empresa and sucursal, which reloads the
 * sucursal combo and the client catalog. Choosing a comprobante type reloads the series, and
 * choosing a series fetches the next folio. A client is resolved by clave into _cliente through an
 * ajax call. Buscar fills the grid, and Facturar packs the combo values, _cliente and the folio
 * into a RecetaFacturar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Ventas
{
    public partial class FacturarRecetas : PaginaBase
    {
        /// <summary>
        /// Silverlight can raise Loaded each time the page re-enters the visual tree, so this flag
        /// keeps the handlers from being attached twice.
        /// </summary>
        private bool _cargo = false;
        /// <summary>
        /// Set only by a successful BuscarCliente response. A failed lookup clears the label and
        /// _direccionCliente but leaves this value as it was.
        /// </summary>
        Cliente _cliente;
        Direccion _direccionCliente;
        int _idCliente;
        /// <summary>
        /// Returns the cast result of AdministradorPersistencia.ObtenerPadre for PaginaBase and
        /// this page. It is computed again on every access and nothing is cached.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase Pbase
        {
            get 
            { 
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); 
            }
        }
        /// <summary>
        /// Same lookup as Pbase, typed as the Home.Principal shell, which opens other screens and
        /// holds _datosConexion.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get { return (SuperADMINISTRADOR.UI.Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this); }
        }
    
        public FacturarRecetas()
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(FacturarRecetas_Loaded);
        }

        private void FacturarRecetas_Loaded(object sender, RoutedEventArgs e)
        {
            // Second and later Loaded events return here.
            if (_cargo) return;
            _cargo = true;

            Pbase.CajaTotalRegistros.Visibility = Visibility.Collapsed;
            Pbase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
            Pbase.Titulo = "Facturación de recetas médicas por volumen";
            txtFechaEmision.Fecha = DateTime.Today;
            txtHoraEmision.Hora = DateTime.Now;
            btnFacturar.Boton_Click += new EventHandler(btnFacturar_Boton_Click);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            cboTipoComprobanteFactura.ElementoSeleccionado += new EventHandler(cboTipoComprobanteFactura_ElementoSeleccionado);
            cboSerieFactura.ElementoSeleccionado += new EventHandler(cboSerieFactura_ElementoSeleccionado);
            cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            // One search-service instance is captured by the sucursal filter lambda and reused on
            // every key press.
            var sbg = new Servicios.ServiciosBusquedaGenerica();
            txtCliente.CajaTexto_SeleccionListaCatalogo += new EventHandler(txtCliente_CajaTexto_SeleccionListaCatalogo);
            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtFiltroSucursal, true);
            };
            // The FormComplete handler starts the empresa/sucursal cascade. Combo selections only
            // make sense after the form's data has arrived.
            Pbase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            txtCliente.Hipervinculo_onClick += (s, a) => Principal.AbrirPantalla("Clientes/Deudores", null, null, "", false, true);
            gridDetalle.HipervinculoCeldaClic += new EventHandler(gridDetalle_HipervinculoCeldaClic);
            btnBuscar.Boton_Click += new EventHandler(btnBuscar_Boton_Click);
            txtCliente.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCliente_CajaTexto_KeyDown);
            txtCliente.OnControlAdelante += new EventHandler(txtCliente_OnControlAdelante);
                     
            Pbase.AyudaPagina = "Ayuda02-27Ventas-EmitirFacturaRecetas.htm";

        }

        /// <summary>
        /// True from the moment a client is chosen from the catalog list until the BuscarCliente
        /// response arrives. While true, OnControlAdelante skips its own lookup, so the same client
        /// is not requested twice.
        /// </summary>
        bool _buscandoLista;
        void txtCliente_CajaTexto_SeleccionListaCatalogo(object sender, EventArgs e)
        {
            _buscandoLista = true;
            // sender is an object array whose element 1 holds the clave. Parsing it as an int and
            // back normalizes it, for example "007" becomes "7". A non-numeric value throws.
            txtCliente.Text = int.Parse(((object[])sender)[1].ToString()).ToString();
            BuscarCliente(txtCliente.Text);
        }

        /// <summary>
        /// A new sucursal points the client catalog at the current empresa/sucursal pair and
        /// reloads it.
        /// </summary>
        void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
       {
           txtCliente.IdEmpresa = cboEmpresas.SelectedId;
           txtCliente.IdSucursal = cboSucursales.SelectedId;
            txtCliente.CargarCatalogo(null);
        }

        void btnFacturar_Boton_Click(object sender, EventArgs e)
        {
            // Billing runs only when the grid holds at least one grouped row from a previous
            // Buscar.
            if (gridDetalle.ObtenerTotalRegistros() > 0)
            {
                var rf = new RecetaFacturar
                {
                    IdEmpresa = cboEmpresas.SelectedId,
                    IdSucursal = cboSucursales.SelectedId,
                    IdTipoComprobante = cboTipoComprobanteFactura.SelectedId,
                    Serie = cboSerieFactura.Text,
                    ClaveCliente = _cliente.Clave,
                    Folio = long.Parse(txtFolioSiguiente.Text),
                    FechaInicio = txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"),
                    FechaFin = txtFechaFin.Fecha.Value.ToString("yyyyMMdd")
                };
                // The filter is built the same way as in btnBuscar_Boton_Click, so the bill covers
                // the same rows the grid shows.
                var listCTL = new List<object>();
                listCTL.Add(txtFiltroSucursal);
                string filtros = "";
                string ordenp;
                var servicioImpresion = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
                servicioImpresion.ObtenerFiltros(out filtros, out ordenp, "", "", "", listCTL, false, "", "");
                // Every occurrence of "from" and "where" becomes a space, which leaves only the
                // condition text for the server.
                if (!string.IsNullOrEmpty(filtros)) filtros = filtros.Replace("from"," ").Replace("where", " ");

                rf.Filtros = filtros;
                // The RecetaFacturar goes as the last argument, so the voucher screen receives the
                // whole billing request.
                Principal.AbrirPantalla("Emitir Comprobantes de VENTAS", null, null, "", false, true, null, 0, 1, false, 0, null, null, rf);
            }
            else CajaAlerta.Mostrar("No hay recetas para facturar, verifique.");
        }



        void gridDetalle_HipervinculoCeldaClic(object sender, EventArgs e)
        {
            // sender is an object array whose element 0 is the clicked row index. Selecting that
            // row first makes ItemSeleccionado return the matching RecetaGlobal.
            var campo = (int)((object[])sender)[0];
            gridDetalle.SeleccionarRenglon(campo);
            var resultadoAgrupado = (RecetaGlobal)gridDetalle.ItemSeleccionado;
            // The detail window gets the same date range as the search, plus the clicked group's
            // sucursal and serie.
            var win = new FacturarRecetasDetalle(txtFechaInicio.Fecha.Value.ToString("yyyyMMdd"), txtFechaFin.Fecha.Value.ToString("yyyyMMdd"), resultadoAgrupado.Sucursal,resultadoAgrupado.Serie);
            win.Show();
        }

        void btnBuscar_Boton_Click(object sender, EventArgs e)
        {
            // Both dates are required, and focus returns to the empty field once the alert is
            // accepted. Checking Text here means Fecha.Value below is expected to be set.
            if (string.IsNullOrEmpty(txtFechaInicio.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha inicio.", enumTipoAlerta.Informacion,enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaInicio.Foco(50); });
                return;
            }
            if (string.IsNullOrEmpty(txtFechaFin.Text))
            {
                CajaAlerta.Mostrar("Debe de indicar la fecha final.", enumTipoAlerta.Informacion,enumTipoSecuenciaBotones.Aceptar, (s, a) => { txtFechaFin.Foco(50); });
                return;
            }

            // The busy indicator is cleared in the response handler.
            busy.IsBusy = true;
            var listCTL = new List<object>();
            listCTL.Add(txtFiltroSucursal);
            string filtros = "";
            string ordenp;
            var servicioImpresion = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
            servicioImpresion.ObtenerFiltros(out filtros, out ordenp, "", "", "", listCTL, false, "", "");
            if (!string.IsNullOrEmpty(filtros)) filtros = filtros.Replace("from", " ").Replace("where", " ");
            new AjaxRequest
            {
                Uri = "Ventas/ObtenerRecetasFacturarAgrupadas",
                Params = new Dictionary<string, object>{
                    { "fechaInicio", txtFechaInicio.Fecha.Value.ToString("yyyyMMdd") },
                    { "fechaFin", txtFechaFin.Fecha.Value.ToString("yyyyMMdd") },
                    { "filtro", filtros}
                },
                AjaxResponse = (s, a) =>
                {
                    busy.IsBusy = false;
                    var resultadoAgrupado = (ListaRecetaGlobal)JsonManager.ConvertJsonToObject(typeof(ListaRecetaGlobal), a.Result);
                    gridDetalle.FuenteDatos = resultadoAgrupado;
                    // Sums TotalRecetas over all grouped rows, with thousands separators. For
                    // example, groups of 12000 and 345 show as "12,345".
                    lblTotalRecetas.Text = resultadoAgrupado.Sum(P => P.TotalRecetas).ToString("#,##0");
                }
            }.Request();
        }

        void txtCliente_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            // Only F2 opens the client search.
            if (e.Key == Key.F2) VerificarComparteCatalogo(e);
        }

        void txtCliente_OnControlAdelante(object sender, EventArgs e)
        {
            // Runs the lookup when focus moves forward, unless a list selection already started
            // one.
            if (!_buscandoLista)
                BuscarCliente(txtCliente.Text);
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            busy.IsBusy = true;
            // Starts from the empresa of the current connection. RecargarSucursales then selects
            // the connection's sucursal.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            RecargarSucursales(Principal._datosConexion.idEmpresa, (s, a) => {
                busy.IsBusy = false;
                cboSucursales.Foco(50);
            });
        }

        void cboSerieFactura_ElementoSeleccionado(object sender, EventArgs e)
        {
            // The callback's sender is the next folio number, which is shown and then followed by
            // moving focus to the client.
            BuscarFolioPorSerie((x, y) =>
            {
                txtFolioSiguiente.Text = x.ToString();
                txtCliente.Foco(100);
            });
        }

        void cboTipoComprobanteFactura_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Series depend on empresa, sucursal and comprobante type, so they are reloaded here,
            // and focus moves to the series combo afterwards.
            RecargarSerieFactura((s,a) => cboSerieFactura.Foco());
        }

        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // A new empresa reloads its sucursales. After the reload, RecargarSucursales again
            // selects the connection's sucursal.
            RecargarSucursales(cboEmpresas.SelectedId, (s, a) => cboSucursales.Foco());
        }

        /// <summary>
        /// Asks the server whether the selected sucursal shares its client catalog. bool.Parse
        /// throws on any result other than "True" or "False", ignoring case.
        /// </summary>
        void VerificarComparteCatalogo(KeyEventArgs e)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarComparteCatalogo",
                Params = new Dictionary<string, object>{
                { "idSucursal", cboSucursales.SelectedId}              
                },
                AjaxResponse = (s, a) =>
                {                    
                    var lBool = bool.Parse(a.Result);
                    
                    if (lBool)
                    {
                        // The catalog is shared, so the client search runs without restriction. A
                        // non-empty clave picked there is then looked up.
                        new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(Cliente), txtCliente, false, (ss, aa) => {
                            if (!string.IsNullOrEmpty(txtCliente.Text))
                                BuscarCliente(txtCliente.Text);
                        });
                    }
                    else
                    {
                        // The catalog is not shared, so the search is limited by a where clause to
                        // clients of the selected empresa and sucursal.
                        new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica().FiltrarBusqueda(e.Key, typeof(Cliente), txtCliente, false, (ss, aa) => {
                            if (!string.IsNullOrEmpty(txtCliente.Text))
                                BuscarCliente(txtCliente.Text);
                        }, "Clave", 0, " where obj.Empresa.Id =  " + cboEmpresas.SelectedId + " and obj.Sucursal.Id = " + cboSucursales.SelectedId);
                    }                 
                }
            }.Request();            
        }

        /// <summary>
        /// An empty claveCliente falls back to the text box. The lookup is scoped to the selected
        /// empresa and sucursal.
        /// </summary>
        void BuscarCliente(string claveCliente = "", EventHandler callback = null)
        {
            new AjaxRequest
            {
                Uri = "CuentasPorCobrar/ObtenerClientePorClaveEmpresaSucursalSL",
                Params = new Dictionary<string, object>{
                { "claveCliente", string.IsNullOrEmpty(claveCliente) ? txtCliente.Text : claveCliente},
                { "empresa", cboEmpresas.SelectedId},
                { "sucursal", cboSucursales.SelectedId }
                },
                AjaxResponse = (s, a) =>
                {
                    // Cleared before checking the result, so the next OnControlAdelante triggers a
                    // lookup again.
                    _buscandoLista = false;
                    // An empty result means no client matched. After the alert the box and its
                    // previous value are cleared, so the same clave is not kept.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        var c = (Cliente)JsonManager.ConvertJsonToObject(typeof(Cliente), a.Result);
                        _cliente = c;
                        _direccionCliente = c.Direccion;
                        _idCliente = c.Id;
                        lblNombreCliente.Text = c.Nombre;
                    }
                    else
                    {
                        _direccionCliente = null;
                        lblNombreCliente.Text = string.Empty;
                        
                        CajaAlerta.Mostrar("No existe el Cliente indicado",
                            VelleLio.Silverlight.Controls.enumTipoAlerta.Error,
                            VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.Aceptar,
                            (ss, aa) => {
                                txtCliente.ValorAnterior = string.Empty;
                                txtCliente.Text = string.Empty;
                                txtCliente.Foco();
                            });
                    }
                }
            }.Request();
        }

        void BuscarFolioPorSerie(EventHandler callback = null)
        {
            // The busy flag is cleared when the response arrives, whether or not it succeeded.
            busy.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Ventas/BuscarSerieSL",
                Params = new Dictionary<string, object>{
                { "empresa", cboEmpresas.SelectedId},
                { "sucursal", cboSucursales.SelectedId },
                { "documento", cboTipoComprobanteFactura.SelectedId },
                { "serie", cboSerieFactura.Text },
                { "nolock", true }
                },
                AjaxResponse = (s, a) =>
                {
                    var sr = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    busy.IsBusy = false;
                    if (sr.success)
                    {
                        // The message is split on '|', and its first part is the last folio used.
                        // For example "41|..." hands 42 to the callback as the sender. Nothing is
                        // invoked when success is false.
                        var res = sr.message.ToString().Split('|');
                        callback.Invoke(long.Parse(res[0]) + 1, new EventArgs());
                    }
                }
            }.Request();
        }

        void RecargarSerieFactura(EventHandler callback)
        {
            // Restricts the series combo to the selected empresa, sucursal and comprobante type.
            // The callback runs after the reload.
            cboSerieFactura.Recargar("entidad.Empresa.Id =" + cboEmpresas.SelectedId + "and entidad.Sucursal.Id = " + cboSucursales.SelectedId + " and entidad.TipoComprobante = " + cboTipoComprobanteFactura.SelectedId, (s, a) =>
            {
                callback.Invoke(null,new EventArgs());
            }, null, "0");
        }

        void RecargarSucursales(int idEmpresa, EventHandler callback)
        {
            // After loading the empresa's sucursales, the connection's sucursal is always
            // selected. The client catalog is then retargeted to the pair before the caller's
            // callback runs.
            cboSucursales.Recargar("entidad.Empresa.Id = " + idEmpresa, (s, a) => {
                cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                txtCliente.IdEmpresa = cboEmpresas.SelectedId;
                txtCliente.IdSucursal = cboSucursales.SelectedId;
                txtCliente.CargarCatalogo();
                callback.Invoke(this,new EventArgs());
            }, null, "0");
        }
    }
}
