/*
 * Drives a Silverlight page that collects filters for a loyalty-card movement verification report,
 * asks the server to produce the report and remembers the last settings used. The constructor
 * wires lookup searches on the filter boxes and reads preset values from a pipe-separated
 * parameter string. The Loaded handler runs its setup once: it hooks the host page's print button,
 * fills the combos, restores the previous settings from isolated storage and starts two
 * asynchronous lookups. It then copies any preset values onto the controls. Printing packs the
 * filters into a positional string array for an AjaxRequest, and the response saves the bound
 * settings as JSON, which the next load reads back.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.CRM.ProgramaLealtad
{
    public partial class VerificadordeMovimientosdeTarjeta : PaginaBase
    {
        /// <summary>
        /// Asks AdministradorPersistencia.ObtenerPadre for the PaginaBase that contains this
        /// control. The Loaded handler treats a null result as having no host and skips the
        /// button-bar and title setup.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        #region Propiedades de Clase

        /// <summary>
        /// Placeholder that the Loaded handler replaces with the host page's own button bar.
        /// </summary>
        BarraBotones _br = new BarraBotones();
        /// <summary>
        /// Isolated-storage file holding the report settings as JSON. Imprimir writes it after each
        /// server response, and CargarUltimoTeclado reads it on load.
        /// </summary>
        string _nombreArchivoUltimosTecleados = "VMTP_rpt.txt";
        /// <summary>
        /// Guards the one-time setup in the Loaded handler.
        /// </summary>
        private bool _cargoForma = false;
        /// <summary>
        /// Stays empty until the ObtenerMascaraCapturaClave callback supplies it.
        /// txtFiltroArticulo_LostFocus uses it to rebuild the article key.
        /// </summary>
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Falls back to 2 unless the company's "DiversosInventarioDecimales" value arrives
        /// non-empty.
        /// </summary>
        private int _numeroDecimalesUsar = 2;

        /// <summary>
        /// Sent as the last element of the print parameter array.
        /// </summary>
        private int _lineasPorEmpresa;

        #endregion

        #region Constructor
        /// <summary>
        /// Constructor de Clase
        /// </summary>
        /// 
        string _fechaInicial = "";
        /// <summary>
        /// Preset values taken from the constructor parameter. An empty string means the matching
        /// control keeps whatever value it already has.
        /// </summary>
        string _fechaFinal = "";
        string _tarjeta = "";
        string _filtroEmpresa = "";
        string _filtroSucursal = "";
        string _filtroArticulo = "";

        /// <summary>
        /// pParametros defaults to empty, in which case no preset is applied.
        /// </summary>
        public VerificadordeMovimientosdeTarjeta(string pParametros = "")
        {
            InitializeComponent();
            this.Loaded += new RoutedEventHandler(VerificadordeMovimientosdeTarjeta_Loaded);

            SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica sbg = new SuperADMINISTRADOR.UI.Servicios.ServiciosBusquedaGenerica();

            #region Eventos

            // Each filter box sends its key presses to FiltrarBusqueda along with the entity type
            // to search. The article box is the only one that passes false as the last argument.
            txtFiltroEmpresa.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Empresa), txtFiltroEmpresa, true);
            };

            txtFiltroSucursal.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.Sucursal), txtFiltroSucursal, true);
            };

            txtFiltroCuenta.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.TarjetaDePuntos), txtFiltroCuenta, true);
            };

            txtFiltroArticulo.CajaTexto_KeyDown += (s, a) =>
            {
                sbg.FiltrarBusqueda(a.Key, typeof(SuperADMINISTRADOR.UI.Core.ArticuloServicio), txtFiltroArticulo, false);
            };


            #endregion

            // Segments are positional: 0 company, 1 branch, 2 card, 3 a date that fills both the
            // start and end date. For example, "E01|S01|0001|d" gives both dates from d. A
            // non-empty string with fewer than four segments makes GetValue throw.
            if (pParametros.Length > 0)
            {
                string[] parametros = pParametros.Split('|');
                _fechaInicial = parametros.GetValue(3).ToString();
                _fechaFinal = parametros.GetValue(3).ToString();
                _tarjeta = parametros.GetValue(2).ToString();
                _filtroEmpresa = parametros.GetValue(0).ToString();
                _filtroSucursal = parametros.GetValue(1).ToString();
            }

        }
        #endregion

        #region Eventos

        /// <summary>
        /// Setup runs inside the _cargoForma guard. The preset block after it runs on every call,
        /// but the handler unsubscribes itself during the first call.
        /// </summary>
        void VerificadordeMovimientosdeTarjeta_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargoForma)
            {
                if (PaginaBase != null)
                {
                    _br = PaginaBase.ObtenerBarraBotones();
                    PaginaBase.btnImprimir_onClick += new EventHandler(br_btnImprimir_onClick);
                    PaginaBase.EsCatalogo = false;

                    PaginaBase.Titulo = "Verificador de Tarjeta de Puntos";
                    PaginaBase.AyudaPagina = "Ayuda02-26-5Ventas-VerificadorMovimientosPuntos.htm";
                }


                // CargarDatosIniciales fills the combos and defaults before CargarUltimoTeclado
                // binds the restored settings. The restore also calls CargarDatosIniciales again
                // when no saved file exists.
                CargarDatosIniciales();
                CargarUltimoTeclado();
                txtNombreReporte.Foco(400);

                _cargoForma = true;

                // Both lookups below answer through callbacks, so the mask and the decimal count
                // can arrive after the page is already usable. Until then, the field defaults
                // apply.
                EventHandler e1 = (send, args) =>
                {
                    _mascaraCapturaClave = send.ToString();
                };

                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerMascaraCapturaClave(e1);

                ///Este obtiene el numero de decimales a usar de la empresa actual, 
                ///si no encuentra nada por defecto usara 2 decimales

                string campo = "DiversosInventarioDecimales";
                EventHandler evento = (send, args) =>
                {
                    // An empty answer keeps the default of 2. A non-numeric answer makes int.Parse
                    // throw inside the callback.
                    if (!string.IsNullOrEmpty(send.ToString()))
                    {
                        _numeroDecimalesUsar = int.Parse(send.ToString());
                    }
                };

                SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ObtenerValorXCampo(campo, evento);

                ctrlPredefinidoImp.NombrePantalla = "VerificadordeMovimientosdeTarjeta";
                ctrlPredefinidoImp.LayoutRoot_Fuente = LayoutRoot_Fuente;
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
                {
                };
                ctrlPredefinidoImp.ControlSiguiente = cfFechaDesde;


                // Removes the handler so that reloading the page does not hook the print button a
                // second time.
                this.Loaded -= new RoutedEventHandler(VerificadordeMovimientosdeTarjeta_Loaded);
            }

            // Presets are applied after the saved settings are restored, so they take precedence
            // on screen. Convert.ToDateTime parses using the current culture.
            if (_fechaInicial != "")
            {
                cfFechaDesde.Fecha = Convert.ToDateTime(_fechaInicial);
            }
            if (_fechaFinal != "")
            {
                cfFechaHasta.Fecha = Convert.ToDateTime(_fechaFinal);
            }
            if (_tarjeta != "")
            {
                txtFiltroCuenta.Text = _tarjeta;
            }
            if (_filtroEmpresa != "")
            {
                txtFiltroEmpresa.Text = _filtroEmpresa;
            }
            if (_filtroSucursal != "")
            {
                txtFiltroSucursal.Text = _filtroSucursal;
            }
            if (_filtroArticulo != "")
            {
                txtFiltroArticulo.Text = _filtroArticulo;
            }
        }

        /// <summary>
        /// Forwards the host page's print button to Imprimir.
        /// </summary>
        private void br_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }

        #endregion

        #region Metodos

        /// <summary>
        /// Gathers the filters and sort options, sends them to the Crm print action and keeps the
        /// busy indicator on until the reply arrives.
        /// </summary>
        private void Imprimir()
        {
            
            #region Filtros
            string pEmpresa = string.Empty;
            string pSucursal = string.Empty;

            IList<object> paramImprimir = new List<object>();
            SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica _siGenerica = new SuperADMINISTRADOR.UI.ViewModels.ServiciosImpresionGenerica();
            // Passes empty locals that ObtenerFiltros fills through its out parameters.
            _siGenerica.ObtenerFiltros(out pEmpresa, out pSucursal, "VerificadordeMovimientosdeTarjeta", "", "", paramImprimir, true);
            #endregion

            string nombreReporte = txtNombreReporte.Text.ToUpper();
            string fechas = _siGenerica.ObtenerRangoFechas(cfFechaDesde.Fecha, cfFechaHasta.Fecha);
            string filtro0, filtro1, filtro2, filtro3, filtro4;

            // If a combo has no selection, selectItem is null and the next line throws.
            // CargarDatosIniciales sets each combo's SelectedId to 1 so that a selection exists.
            var selectItem = cboOrdenadoPrimeroPor.SelectedItem as VelleLio.Silverlight.Controls.Core.ConsultaGenerica;
            filtro0 = selectItem.Id.ToString();
            // Ids 1 to 5 all map to the same order clause. Any other id leaves filtro0 as the
            // numeric text.
            switch (filtro0)
            {
                case "1":
                    filtro0 = "emp.clave, suc.clave, tdp.CodigoTarjeta, mtd.fecha";
                    break;
                case "2":
                    filtro0 = "emp.clave, suc.clave, tdp.CodigoTarjeta, mtd.fecha";
                    break;
                case "3":
                    filtro0 = "emp.clave, suc.clave, tdp.CodigoTarjeta, mtd.fecha";
                    break;
                case "4":
                    filtro0 = "emp.clave, suc.clave, tdp.CodigoTarjeta, mtd.fecha";
                    break;
                case "5":
                    filtro0 = "emp.clave, suc.clave, tdp.CodigoTarjeta, mtd.fecha";
                    break;
                default:
            break;
            }


            selectItem = cboOrdenadoDespuesPor1.SelectedItem as VelleLio.Silverlight.Controls.Core.ConsultaGenerica;
            filtro1 = selectItem.Id.ToString();
            // Id 1 becomes "ninguno" and id 2 becomes a client key column. Other ids stay numeric.
            switch (filtro1)
            {
                case "1":
                    filtro1 = "ninguno";
                    break;
                case "2":
                    filtro1 = "ci.Clave";
                    break;
                default:
                    break;
            }

            selectItem = cboOrdenadoDespuesPor2.SelectedItem as VelleLio.Silverlight.Controls.Core.ConsultaGenerica;
            filtro2 = selectItem.Id.ToString();
            // Id 1 becomes "ninguno" and id 2 becomes the company and branch key columns.
            switch (filtro2)
            {
                case "1":
                    filtro2 = "ninguno";
                    break;
                case "2":
                    filtro2 = "emp.Clave,suc.Clave";
                    break;
                default:
                    break;
            }

            // Both flags come from the same checkbox. A checked box yields "true", and a null
            // IsChecked yields an empty string.
            filtro3 = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();
            filtro4 = chkSaltoEmpresaSucursal.IsChecked.ToString().ToLower();

            // The server reads this array by position, so the order of entries must not change.
            // Dates are sent as yyyyMMdd, and a null Fecha makes .Value throw here.
            string[] parametrosSL = new string[]
            {
                (nombreReporte + fechas),
                cfFechaDesde.Fecha.Value.ToString("yyyyMMdd"),
                cfFechaHasta.Fecha.Value.ToString("yyyyMMdd"),
                txtFiltroEmpresa.Text,
                txtFiltroSucursal.Text,
                txtFiltroCuenta.Text,
                txtFiltroArticulo.Text,
                "false",
                "",
                filtro3,
                filtro4,
                "", "false", "false",
                _numeroDecimalesUsar.ToString(),
                _lineasPorEmpresa.ToString()
            };

            // The response handler below switches this flag off again.
            busy_VerificadordeMovimientosdeTarjeta.IsBusy = true;

            VelleLio.Silverlight.Base.AjaxRequest _aj = new VelleLio.Silverlight.Base.AjaxRequest();
            _aj.Uri = "Crm/GenerarImpresiondeVerificadordeMovimientosdeTarjeta";
            _aj.Params = new Dictionary<string, object>() { { "parametrosSL", parametrosSL } };
            // On reply, the handler opens the report viewer and then saves the current DataContext
            // as JSON. That is why the settings from the last print show up on the next load. The
            // cast expects the object that CargarUltimoTeclado bound.
            _aj.AjaxResponse += (s, a) =>
            {
                busy_VerificadordeMovimientosdeTarjeta.IsBusy = false;
                VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosTarjetaDetalle _datos = (SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosTarjetaDetalle)LayoutRoot_Fuente.DataContext;
                VelleLio.Silverlight.Base.IsolatedStorage.GrabarArchivo(VelleLio.Silverlight.Base.JsonManager.ConvertObjectToJSON(_datos), _nombreArchivoUltimosTecleados);
            };
            _aj.Request();
        }

        /// <summary>
        /// Fills the combos, sets both dates to now, sets the report title and selects id 1 in each
        /// sort combo.
        /// </summary>
        private void CargarDatosIniciales()
        {
            cargarCombos();
            cfFechaDesde.Fecha = DateTime.Now;
            cfFechaHasta.Fecha = DateTime.Now;
            txtNombreReporte.Text = "VERIFICADOR DE MOVIMIENTOS DE TARJETAS";
            cboOrdenadoPrimeroPor.SelectedId = 1;
            cboOrdenadoDespuesPor1.SelectedId = 1;
            cboOrdenadoDespuesPor2.SelectedId = 1;
        }

        /// <summary>
        /// Builds three fresh lists, each with ids 1 and 2. The Id values are what Imprimir
        /// translates into sort settings.
        /// </summary>
        private void cargarCombos()
        {
            var lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();

            //Ordenado Primero Por
            lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = 1,
                Clave = "Tarjeta - Fecha - Artículo",
                Nombre = "Tarjeta - Fecha - Artículo",
                ClaveNombre = "Tarjeta - Fecha - Artículo"
            });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = 2,
                Clave = "Artículo - Fecha",
                Nombre = "Artículo - Fecha",
                ClaveNombre = "Artículo - Fecha"
            });
            cboOrdenadoPrimeroPor.ItemsSource = lista;


            //Ordenado Despues Por 1
            lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = 1,
                Clave = "Cliente",
                Nombre = "Cliente",
                ClaveNombre = "Cliente"
            });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = 2,
                Clave = "Ninguno",
                Nombre = "Ninguno",
                ClaveNombre = "Ninguno"
            });
            cboOrdenadoDespuesPor1.ItemsSource = lista;

            //Ordenado Despues Por 2
            lista = new VelleLio.Silverlight.Controls.Core.ListaConsultaGenerica();
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = 1,
                Clave = "Empresa - Sucursal",
                Nombre = "Empresa - Sucursal",
                ClaveNombre = "Empresa - Sucursal"
            });
            lista.Add(new VelleLio.Silverlight.Controls.Core.ConsultaGenerica()
            {
                Id = 2,
                Clave = "Ninguno",
                Nombre = "Ninguno",
                ClaveNombre = "Ninguno"
            });
            cboOrdenadoDespuesPor2.ItemsSource = lista;
        }

        /// <summary>
        /// Restores the last settings from isolated storage when the file has content. Otherwise it
        /// builds defaults covering the current calendar month.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            string ultimosDatosTecladoOptimo = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosTarjetaDetalle _datos = new SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosTarjetaDetalle();
            

            // A non-empty file is deserialized into the report settings type. The file is read a
            // second time for the conversion.
            if (ultimosDatosTecladoOptimo != "")
            {
                _datos = (SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosTarjetaDetalle)VelleLio.Silverlight.Base.JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.UI.Core.rptVerificadorMovimientosTarjetaDetalle), IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados));
            }
            else
            {
                _datos.FechaInicio = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
                // Tools.DiasXMes gives the last day of the month. For example, a 30-day month
                // makes FechaFin fall on day 30.
                _datos.FechaFin = new DateTime(DateTime.Now.Year, DateTime.Now.Month, Tools.DiasXMes(DateTime.Now.Year, DateTime.Now.Month));
                _datos.Contenido = 1;
                _datos.OrdenadoPor1 = 1;
                _datos.OrdenadoPor2 = 1;
                _datos.Orden = 1;
                _datos.NombreReporte = "VERIFICADOR DE MOVIMIENTOS DE TARJETAS";
                _datos.SaltoEmpresa = false;
                _datos.SaltoSucursal = false;

                CargarDatosIniciales();
            }

            // Binding the settings here lets Imprimir later read the same object back from
            // LayoutRoot_Fuente.DataContext.
            LayoutRoot_Fuente.DataContext = _datos;
        }

        /// <summary>
        /// Reformats the typed article key using the company mask. If the mask callback has not
        /// answered yet, the mask passed in is still empty.
        /// </summary>
        private void txtFiltroArticulo_LostFocus(object sender, RoutedEventArgs e)
        {
            txtFiltroArticulo.Text = SuperADMINISTRADOR.UI.Servicios.ServiciosArticulo.ArmarClaveFromMascara(txtFiltroArticulo.Valor.ToString(), _mascaraCapturaClave);
        }

        #endregion
    }
}
