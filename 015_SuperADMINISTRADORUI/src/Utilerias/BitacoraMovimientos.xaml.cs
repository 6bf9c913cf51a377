/*
 * Collects the filters for a movement log report (date range, sort field and direction, company,
 * branch, user, catalog, movement type, report name and description) and sends them to the server.
 * When the page first loads, it wires itself into the enclosing PaginaBase and fills the combo
 * boxes, two from fixed lists and two from asynchronous server requests. It then restores the last
 * values saved in isolated storage, or builds current-month defaults, as the binding source
 * LayoutRoot_Fuente.DataContext. Printing starts from the parent's print button or from Enter in
 * the movement-type combo, and both go through MetodoImprimir. That method validates the inputs,
 * posts them while the imprimiendo flag blocks overlapping posts, and on success opens the report
 * viewer and saves the current values for the next visit.
 */
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

namespace SuperADMINISTRADOR.UI.Utilerias
{
    public partial class BitacoraMovimientos : PaginaBase
    {
        #region Variables

        /// <summary>
        /// Set to true just before the parameters are posted and back to false when the response
        /// arrives; while it is true, MetodoImprimir still validates but sends nothing.
        /// </summary>
        private bool imprimiendo;
        /// <summary>
        /// Isolated-storage file that holds the last successfully printed rptBitacoraMovimientos as
        /// JSON; it is read in CargarUltimoTeclado and written after a successful print.
        /// </summary>
        private string _nombreArchivoUltimosTecleados = "BitacoraMovimientos_rptBitacoraMovimientos.txt";
        /// <summary>
        /// Makes the Loaded handler's setup run once, because a Silverlight element raises Loaded
        /// again each time it re-enters the visual tree and the handlers would otherwise be
        /// attached twice.
        /// </summary>
        private bool _loaded;

        #endregion


        #region Eventos


        public BitacoraMovimientos()
        {
            InitializeComponent();

            _loaded = false;

            Loaded += new RoutedEventHandler(BitacoraMovimientos_Loaded);

            //Busquedas
            ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
            // The three lookup boxes share one ServiciosBusquedaGenerica and differ only in the
            // entity type. The callback gets the chosen object (null when nothing is chosen) and
            // writes its Nombre into the box through a one-shot 100 ms timer instead of writing it
            // right away.
            txtEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Empresa), txtEmpresa, false, (ss, aa) =>
                {
                    if (ss != null)
                    {
                        int _miliseconds = 100;
                        // Nombre is read through dynamic, so it is resolved at run time, and the
                        // selected object must expose a Nombre member.
                        EventHandler timer = (sss, aaa) => { txtEmpresa.Text = ((dynamic)ss).Nombre; };
                        Tools.TimerUnaSolaVez(_miliseconds, timer);
                    }
                });
            };
            txtSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), txtSucursal, false, (ss, aa) =>
                {
                    if (ss != null)
                    {
                        int _miliseconds = 100;
                        EventHandler timer = (sss, aaa) => { txtSucursal.Text = ((dynamic)ss).Nombre; };
                        Tools.TimerUnaSolaVez(_miliseconds, timer);
                    }
                });
            };
            txtUsuario.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(Usuario), txtUsuario, false, (ss, aa) =>
                {
                    if (ss != null)
                    {
                        int _miliseconds = 100;
                        EventHandler timer = (sss, aaa) => { txtUsuario.Text = ((dynamic)ss).Nombre; };
                        Tools.TimerUnaSolaVez(_miliseconds, timer);
                    }
                });
            }; 

            // Enter on the last field prints directly, then sets CancelarNavegacion on the combo.
            cboTipoMovimiento.ComboText_KeyDown += (s, a) =>
            {
                if (a.Key == Key.Enter)
                {
                    MetodoImprimir();
                    cboTipoMovimiento.CancelarNavegacion = true;
                }
            };
        }

        /// <summary>
        /// The fixed sort lists are filled before the saved values become the DataContext. Catalogs
        /// and movement types arrive later from the server, so their combos may be filled after the
        /// DataContext is set.
        /// </summary>
        private void BitacoraMovimientos_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                //Formamos barra de consulta
                if (PaginaBase != null)
                {
                    PaginaBase.Titulo = "Consulta y/o Impresión de Movimientos";
                    PaginaBase.AyudaPagina = "Ayuda10-03Utilerias-Bitacora-Movimientos.htm";
                    PaginaBase.ObtenerBarraBotones().Visibility = Visibility.Collapsed;
                    PaginaBase.MostrarRegistros = false;

                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                }

                CargarOrdenadoPor();

                CargarOrden();

                CargarCatalogos();

                CargarTiposMovimientos();

                CargarUltimoTeclado();

                ctrlFechaInicio.Foco(150);

                //Predefinidos
                ctrlPredefinidoImp.NombrePantalla = "BitacoraMovimientos";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                // The predefined-settings control works on the same data root and report type that
                // this page binds and saves.
                ctrlPredefinidoImp.TipoUI = typeof(rptBitacoraMovimientos);

                _loaded = true;
            }
        }

        /// <summary>
        /// If the storage file has content, it is deserialized into the report object and replaces
        /// the fresh instance. Otherwise the defaults cover the current month, with Ordenado por
        /// and Orden set to 1 and the numeric filters set to 0. For example, on day 15 of a month
        /// the start is day 1 and the end is the day Tools.DiasXMes returns for that year and
        /// month.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string _objeto = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            rptBitacoraMovimientos _reporte = new rptBitacoraMovimientos();
            if (_objeto != "")
            {
                _reporte = (rptBitacoraMovimientos)JsonManager.ConvertJsonToObject(typeof(rptBitacoraMovimientos), IsolatedStorage.LeerArchivo("BitacoraMovimientos_rptBitacoraMovimientos.txt")); 
            }
            else
            {
                _reporte.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                _reporte.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                _reporte.OrdenadoPor = 1;
                _reporte.Orden = 1;
                _reporte.NombreReporte = "BITÁCORA DE MOVIMIENTOS";
                _reporte.Empresa = "";
                _reporte.Sucursal = "";
                _reporte.Usuario = "";
                _reporte.Catalogo = 0;
                _reporte.TipoMovimiento = 0;
            }
            LayoutRoot_Fuente.DataContext = _reporte;
        }

        /// <summary>
        /// Ids and keys run from 1 to 3. The selected Id is posted as "orden", and the default of 1
        /// picks the company–branch–date–user order.
        /// </summary>
        private void CargarOrdenadoPor()
        {
            ListaConsultaGenerica _lista = new ListaConsultaGenerica();
            _lista.Add(obtenerConsultaGenerica(1, 1, "Empresa - Sucursal - Fecha - Usuario"));
            _lista.Add(obtenerConsultaGenerica(2, 2, "Fecha - Usuario"));
            _lista.Add(obtenerConsultaGenerica(3, 3, "Usuario"));

            cboOrdenadoPor.ItemsSource = _lista;
        }

        /// <summary>
        /// Id 1 is ascending and 2 is descending; the selected Id is posted as "tipoOrden".
        /// </summary>
        private void CargarOrden()
        {
            ListaConsultaGenerica _lista = new ListaConsultaGenerica();
            _lista.Add(obtenerConsultaGenerica(1, 1, "Asc"));
            _lista.Add(obtenerConsultaGenerica(2, 2, "Desc"));

            cboOrden.ItemsSource = _lista;
        }

        /// <summary>
        /// The request is asynchronous, and the catalog list is only assigned when the response has
        /// no error; otherwise the combo keeps whatever source it had.
        /// </summary>
        private void CargarCatalogos()
        {
            AjaxRequest _cliente = new AjaxRequest();
            _cliente.Uri = "Utilerias/ObtenerCatalogosBitacoraSL";
            _cliente.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ListaConsultaGenerica _lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboCatalogo.ItemsSource = _lista;
                }
            };
            _cliente.Request();
        }

        private void CargarTiposMovimientos()
        {
            AjaxRequest _cliente = new AjaxRequest();
            _cliente.Uri = "Utilerias/ObtenerTiposMovimientosSL";
            _cliente.AjaxResponse += (s, a) =>
            {
                if (a.Error == null)
                {
                    ListaConsultaGenerica _lista = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), a.Result);
                    cboTipoMovimiento.ItemsSource = _lista;
                    // After the server list is bound, the item named "Ninguno" is preselected, so
                    // the movement-type filter starts on that entry instead of no selection.
                    cboTipoMovimiento.SelectByProperty("Nombre", "Ninguno", true);
                }
            };
            _cliente.Request();
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            MetodoImprimir();
        }

        /// <summary>
        /// Checks run in a fixed order and stop at the first failure. Each shows a warning whose
        /// close handler puts focus back on the offending control. Both dates are required and the
        /// start must not be after the end, while a combo with SelectedId 0 counts as nothing
        /// selected. Company, branch, user and description are not checked and are sent as typed,
        /// even when empty.
        /// </summary>
        private void MetodoImprimir()
        {
            #region Validaciones

            if (ctrlFechaInicio.Fecha == null)
            {
                string _mensaje = ctrlFechaInicio.TextoObligatorio;
                enumTipoAlerta _tipo = enumTipoAlerta.Warning;
                enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                EventHandler _eventClose = (s, a) => { ctrlFechaInicio.Foco(100); };
                CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _eventClose);
                return;
            }
            if (ctrlFechaFin.Fecha == null)
            {
                string _mensaje = ctrlFechaFin.TextoObligatorio;
                enumTipoAlerta _tipo = enumTipoAlerta.Warning;
                enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                EventHandler _eventClose = (s, a) => { ctrlFechaFin.Foco(100); };
                CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _eventClose);
                return;
            }
            if (ctrlFechaInicio.Fecha > ctrlFechaFin.Fecha)
            {
                string _mensaje = "La fecha de inicio no puede ser mayor a la fecha de fin.";
                enumTipoAlerta _tipo = enumTipoAlerta.Warning;
                enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                EventHandler _eventClose = (s, a) => { ctrlFechaInicio.Foco(100); };
                CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _eventClose);
                return;
            }
            if (cboOrdenadoPor.SelectedId == 0)
            {
                string _mensaje = cboOrdenadoPor.TextoObligatorio;
                enumTipoAlerta _tipo = enumTipoAlerta.Warning;
                enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                EventHandler _eventClose = (s, a) => { cboOrdenadoPor.Foco(100); };
                CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _eventClose);
                return;
            }
            if (cboOrden.SelectedId == 0)
            {
                string _mensaje = cboOrden.TextoObligatorio;
                enumTipoAlerta _tipo = enumTipoAlerta.Warning;
                enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                EventHandler _eventClose = (s, a) => { cboOrden.Foco(100); };
                CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _eventClose);
                return;
            }
            if (txtNombreReporte.Text == "")
            {
                string _mensaje = txtNombreReporte.TextoObligatorio;
                enumTipoAlerta _tipo = enumTipoAlerta.Warning;
                enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                EventHandler _eventClose = (s, a) => { txtNombreReporte.Foco(100); };
                CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _eventClose);
                return;
            }
            if (cboCatalogo.SelectedId == 0)
            {
                string _mensaje = cboCatalogo.TextoObligatorio;
                enumTipoAlerta _tipo = enumTipoAlerta.Warning;
                enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                EventHandler _eventClose = (s, a) => { cboCatalogo.Foco(100); };
                CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _eventClose);
                return;
            }
            if (cboTipoMovimiento.SelectedId == 0)
            {
                string _mensaje = cboTipoMovimiento.TextoObligatorio;
                enumTipoAlerta _tipo = enumTipoAlerta.Warning;
                enumTipoSecuenciaBotones _secuencia = enumTipoSecuenciaBotones.AceptarCancelar;
                EventHandler _eventClose = (s, a) => { cboTipoMovimiento.Foco(100); };
                CajaAlerta.Mostrar(_mensaje, _tipo, _secuencia, _eventClose);
                return;
            }
            #endregion

            // The server gets the Nombre text of the selected catalog and movement type, not their
            // ids.
            string _clave = ((ConsultaGenerica)cboCatalogo.SelectedItem).Nombre;
            string _tipoMovimiento = ((ConsultaGenerica)cboTipoMovimiento.SelectedItem).Nombre;

            // The flag is checked after validation, so invalid input still shows its warnings
            // while an earlier post is pending.
            if (!imprimiendo)
            {
                imprimiendo = true;
                busy_bitacora_movimiento.IsBusy = true;
                AjaxRequest _cliente = new AjaxRequest();
                _cliente.Uri = "Utilerias/GuardarParametrosBitacora";
                _cliente.Params = new Dictionary<string, object>();
                _cliente.Params.Add("nombreReporte", txtNombreReporte.Text);
                // Both dates are known to be non-null here because validation returned otherwise.
                // In this custom format, "/" is replaced by the current culture's date separator.
                _cliente.Params.Add("fechaInicio", ctrlFechaInicio.Fecha.Value.ToString("dd/MM/yyyy"));
                _cliente.Params.Add("fechaFin", ctrlFechaFin.Fecha.Value.ToString("dd/MM/yyyy"));
                _cliente.Params.Add("orden", cboOrdenadoPor.SelectedId);
                _cliente.Params.Add("tipoOrden", cboOrden.SelectedId);
                _cliente.Params.Add("empresa", txtEmpresa.Text);
                _cliente.Params.Add("sucursal", txtSucursal.Text);
                _cliente.Params.Add("usuario", txtUsuario.Text);
                _cliente.Params.Add("catalogo", _clave);
                _cliente.Params.Add("tipoMovimiento", _tipoMovimiento);
                _cliente.Params.Add("descripcion", this.txtDescripcion.Text);
                _cliente.AjaxResponse += (s, a) =>
                {
                    // The busy indicator and the flag are cleared before the error check, so a
                    // failed or rejected post still lets the user try again.
                    busy_bitacora_movimiento.IsBusy = false;
                    imprimiendo = false;
                    if (a.Error == null)
                    {
                        ServerResult _resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        if (_resultado.success)
                        {
                            // Only a successful post opens the viewer and saves the DataContext.
                            // The saved values come from the bound report object, not from the
                            // parameter dictionary, and they are what CargarUltimoTeclado restores
                            // next time.
                            Tools.AbrirVisualizadorReporte(true);
                            rptBitacoraMovimientos _reporte = (rptBitacoraMovimientos)LayoutRoot_Fuente.DataContext;
                            IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(_reporte), _nombreArchivoUltimosTecleados);
                        }
                    }
                };
                _cliente.Request();
            }
        }


        /// <summary>
        /// Builds a combo item whose Clave is the number as text and whose ClaveNombre joins number
        /// and name; for example, (2, 2, "Desc") gives Clave "2", ClaveNumero 2, ClaveNombre "2
        /// Desc" and Id 2.
        /// </summary>
        private ConsultaGenerica obtenerConsultaGenerica(int id, int clave, string nombre)
        {
           return new ConsultaGenerica() { Clave = clave.ToString(), ClaveNumero = clave, ClaveNombre = string.Format("{0} {1}", clave, nombre), Id = id, Nombre = nombre };
        }

        /// <summary>
        /// Each access searches the parent chain again through
        /// AdministradorPersistencia.ObtenerPadre; no result is cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Uses the same parent search as PaginaBase, looking for the nearest Home.Principal
        /// ancestor.
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get
            {
                return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this);
            }
        }

        #endregion
    }
}
