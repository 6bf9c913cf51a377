/*
 * Drives a yearly comparative income-statement report page whose report object lives in the
 * DataContext of LayoutRoot_Fuente and whose sales, returns and expense rows are edited in three
 * grids. AsignarGrids pushes the object's lists into the grids, and ObtenerValoresGrids copies
 * grid contents back; the latter runs after every row edit or delete, before saving a preset and
 * before printing. On first Loaded the page fills its combos, then restores the last report from
 * isolated storage and the last date from the service. Printing sends ReporteActual to the service
 * and records the chosen month and year as the last typed date.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Catalagos;
using System.Windows.Controls.DataVisualization.Charting;

namespace SuperADMINISTRADOR.UI.Contabilidad.Reportes
{
    public partial class EstadoResultadoComparativoAnual : PaginaBase
    {
        #region Variables

        /// <summary>
        /// Guards the Loaded handler so its subscriptions and combo items are added only once even
        /// if Loaded fires again.
        /// </summary>
        private Boolean _loaded;

        private Home.Principal _principal;
        /// <summary>
        /// Isolated-storage file whose JSON, when present and parseable, replaces the default
        /// report in CargarUltimosTecleados.
        /// </summary>
        private String _nombreArchivoUltimosTecleados = "contabilidad_estado_resultados_compartivo_anual.txt";

        #endregion

        #region Constructor

        public EstadoResultadoComparativoAnual(Principal principal)
        {
            InitializeComponent();

            this.Loaded += new RoutedEventHandler(EstadoResultadoComparativoAnual_Loaded);

            _principal = principal;
            _loaded = false;

            gridVentas.TipoEntidadCaptura = typeof(BalanceComparativoAnualDetalle);
            gridVentas.TipoEntidadCapturaLista = typeof(ListaBalanceComparativoAnualDetalle);
            // All three grids use the same detail and list types, and each edit or delete copies
            // every grid back into ReporteActual so the bound object never lags the screen.
            gridVentas.DespuesEliminarRegistro += (s, a) =>
            {
                ObtenerValoresGrids();
            };
            gridVentas.FinEdicionRenglon += (s, a) =>
            {
                ObtenerValoresGrids();
            };


            gridDevoluciones.TipoEntidadCaptura = typeof(BalanceComparativoAnualDetalle);
            gridDevoluciones.TipoEntidadCapturaLista = typeof(ListaBalanceComparativoAnualDetalle);
            gridDevoluciones.DespuesEliminarRegistro += (s, a) =>
            {
                ObtenerValoresGrids();
            };
            gridDevoluciones.FinEdicionRenglon += (s, a) =>
            {
                ObtenerValoresGrids();
            };


            gridGastos.TipoEntidadCaptura = typeof(BalanceComparativoAnualDetalle);
            gridGastos.TipoEntidadCapturaLista = typeof(ListaBalanceComparativoAnualDetalle);
            gridGastos.DespuesEliminarRegistro += (s, a) =>
            {
                ObtenerValoresGrids();
            };
            gridGastos.FinEdicionRenglon += (s, a) =>
            {
                ObtenerValoresGrids();
            };

            lnkLimpiar.Hipervinculo_onClick += (s, a) =>
            {
                CajaAlerta.Mostrar("Se borrarán las estiquetas y cuentas asignadas, ¿desea continuar?", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                {
                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Aceptar)
                    {
                        // Clearing gives each section a fresh empty list and rebinds the grids;
                        // the other report settings are kept.
                        ReporteActual.Ventas = new ListaBalanceComparativoAnualDetalle();
                        ReporteActual.Devoluciones = new ListaBalanceComparativoAnualDetalle();
                        ReporteActual.Gastos = new ListaBalanceComparativoAnualDetalle();
                        AsignarGrids(ReporteActual);
                    }
                });
            };

            lnkAutoAsignar.Hipervinculo_onClick += (s, a) =>
            {
                CajaAlerta.Mostrar("Se borrarán las estiquetas y cuentas asignadas, ¿desea continuar?", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.AceptarCancelar, (ss, aa) =>
                {
                    if ((enumTipoBotonAlerta)ss == enumTipoBotonAlerta.Aceptar)
                    {
                        Int32 Empresa = cboEmpresa.SelectedId;

                        // The service fills the sections for the company currently selected in
                        // cboEmpresa.
                        ServiciosCapturaPoliza.AutoAsignarBalanceComparativoAnual(Empresa, (sss, aaa) =>
                        {
                            BalanceComparativoAnual Entity = (BalanceComparativoAnual)sss;
                            ListaBalanceComparativoAnualDetalle Ventas = new ListaBalanceComparativoAnualDetalle(), Devoluciones = new ListaBalanceComparativoAnualDetalle();

                            // Income rows are split by name, case-insensitively: any name
                            // containing "dev" anywhere, such as "Devoluciones sobre ventas", goes
                            // to returns and every other row goes to sales. Expense rows are taken
                            // over unchanged.
                            foreach (BalanceComparativoAnualDetalle Det in Entity.Ingresos)
                            {
                                if (Det.Nombre.ToLower().Contains("dev"))
                                    Devoluciones.Add(Det);
                                else
                                    Ventas.Add(Det);
                            }

                            ReporteActual.Ventas = Ventas;
                            ReporteActual.Devoluciones = Devoluciones;
                            ReporteActual.Gastos = Entity.Egresos;
                            AsignarGrids(ReporteActual);
                        });
                    }
                });
            };

            // The title is recomputed whenever the month or year changes; CambiarTitulo ignores
            // incomplete or invalid input.
            cfFechaDesde.ElementoSeleccionado += (s, a) =>
            {
                CambiarTitulo();
            };
            txtAnio.LostFocus += (s, a) =>
            {
                CambiarTitulo();
            };

            // Gives the DataContext a report object from the start, because ReporteActual casts it
            // and the grid handlers read it.
            ReporteActual = new BalanceComparativoAnual();
        }

        #endregion

        #region Funciones

        private void EstadoResultadoComparativoAnual_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_loaded)
            {
                this.PaginaBase.btnImprimir_onClick += (s, a) =>
                {
                    Imprimir();
                };
                this.PaginaBase.EsCatalogo = false;
                this.PaginaBase.Titulo = "Estado de Resultados Comparativo Anual";
                this.PaginaBase.AyudaPagina = "Ayuda08-25Contabilidad-EstadoResultadosComparativo.htm";
                // The page runs no catalogue toolbar; printing is reached only through the print
                // button handler above.
                this.PaginaBase.ObtenerBarraBotones().OcultarTodosLosBotones();

                ctrlPredefinidoImp.NombrePantalla = "EstadoResultadoAnual";
                ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                ctrlPredefinidoImp.TipoUI = typeof(BalanceComparativoAnual);
                // After a preset loads, the grids are rebound to whatever ReporteActual now holds.
                // Before a preset is saved, the grid rows are copied into ReporteActual so they
                // are included.
                ctrlPredefinidoImp.DespuesCargarPredefinido += (s, a) =>
                {
                    AsignarGrids(ReporteActual);
                };
                ctrlPredefinidoImp.AntesGuardarPredefinido += (s, a) =>
                {
                    ObtenerValoresGrids();
                };

                // Combos must be filled first, because CargarUltimosTecleados selects a month by
                // id in cfFechaDesde.
                CargarCombos();
                CargarUltimosTecleados();
                _loaded = true;
            }
        }

        #endregion

        #region Propiedades

        public Principal Principal
        {
            get { return _principal; }
            set { _principal = value; }
        }

        private PaginaBase PaginaBase
        {
            // Looks up the enclosing PaginaBase in the visual tree on every access rather than
            // caching it.
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        public BalanceComparativoAnual ReporteActual
        {
            get
            {
                // The report object is stored as the DataContext so that bindings under
                // LayoutRoot_Fuente and this property always see the same instance.
                return ((BalanceComparativoAnual)LayoutRoot_Fuente.DataContext);
            }
            set
            {
                LayoutRoot_Fuente.DataContext = value;
            }
        }

        #endregion

        #region Eventos

        /// <summary>
        /// Set while a print request is in flight so that repeated clicks don't start a second
        /// request; it is cleared only in the service callback.
        /// </summary>
        private Boolean _imprimiendo;
        private void Imprimir()
        {
            if (!_imprimiendo)
            {
                _imprimiendo = true;
                busy_balance_comparativo.IsBusy = true;

                // Copies the grid rows into ReporteActual first, so the printed report reflects
                // the current grid contents.
                ObtenerValoresGrids();

                ServiciosCapturaPoliza.ImprimirEstadoResultadoComparativo(ReporteActual, (s, a) =>
                {
                    busy_balance_comparativo.IsBusy = false;
                    Tools.AbrirVisualizadorReporte(true);
                    // The last typed date is day 1 of the chosen month and year, saved as both the
                    // start and the end.
                    DateTime Fecha = new DateTime(Convert.ToInt32(txtAnio.Text), cfFechaDesde.SelectedId, 1);
                    ServiciosCapturaPoliza.GuardarUltimaFechaTecleada(Fecha, Fecha, "");
                    _imprimiendo = false;
                });
            }
        }

        #endregion

        #region Metodos

        private void CargarUltimosTecleados()
        {
            String JSON = IsolatedStorage.LeerArchivo(_nombreArchivoUltimosTecleados);
            // Default report: current month and year, company 1, and both column options 3, which
            // is "Ninguno" in CargarCombos. It is bound immediately so the page has data even if
            // the file is empty or the JSON can't be converted.
            BalanceComparativoAnual Entity = new BalanceComparativoAnual
            {
                NombreReporte = "Estado de Resultados Comparativo ",
                MesInicio = DateTime.Now.Month,
                MesFin = DateTime.Now.Month,
                Anio = DateTime.Now.Year,
                Columna1 = 3,
                Columna2 = 3,
                Empresa = 1,
                Ventas = new ListaBalanceComparativoAnualDetalle(),
                Devoluciones = new ListaBalanceComparativoAnualDetalle(),
                Gastos = new ListaBalanceComparativoAnualDetalle()
            };
            ReporteActual = Entity;
            AsignarGrids(Entity);

            if (JSON.Trim() != "")
            {
                // A null conversion result leaves the defaults in place.
                Object Ent = JsonManager.ConvertJsonToObject(typeof(BalanceComparativoAnual), JSON);

                if (Ent != null)
                {
                    Entity = (BalanceComparativoAnual)Ent;
                    ReporteActual = Entity;
                    AsignarGrids(ReporteActual);
                }
            }

            // The month combo and year box are filled from the service's last start date, not from
            // the stored JSON, and the title is then rebuilt from them.
            rptContabilidadUltimaFechaUI Fechas = ServiciosCapturaPoliza.ObtenerUltimaFechaTecleada(_principal);

            cfFechaDesde.SelectedId = Fechas.FechaInicio.Month;
            txtAnio.Text = Fechas.FechaInicio.Year.ToString();
            CambiarTitulo();
        }

        private void AsignarGrids(BalanceComparativoAnual entity)
        {
            // Hands each section list of the given report to its grid; ObtenerValoresGrids
            // performs the reverse copy.
            gridVentas.FuenteDatos = entity.Ventas;
            gridDevoluciones.FuenteDatos = entity.Devoluciones;
            gridGastos.FuenteDatos = entity.Gastos;
        }

        private void ObtenerValoresGrids()
        {
            ReporteActual.Ventas = gridVentas.ObtenerListaDatos();
            ReporteActual.Devoluciones = gridDevoluciones.ObtenerListaDatos();
            ReporteActual.Gastos = gridGastos.ObtenerListaDatos();
        }

        private void CargarCombos()
        {
            #region Fechas

            AgregarItemCombo(cfFechaDesde, 1, "01 Enero");
            AgregarItemCombo(cfFechaDesde, 2, "02 Febrero");
            AgregarItemCombo(cfFechaDesde, 3, "03 Marzo");
            AgregarItemCombo(cfFechaDesde, 4, "04 Abril");
            AgregarItemCombo(cfFechaDesde, 5, "05 Mayo");
            AgregarItemCombo(cfFechaDesde, 6, "06 Junio");
            AgregarItemCombo(cfFechaDesde, 7, "07 Julio");
            AgregarItemCombo(cfFechaDesde, 8, "08 Agosto");
            AgregarItemCombo(cfFechaDesde, 9, "09 Septiembre");
            AgregarItemCombo(cfFechaDesde, 10, "10 Octubre");
            AgregarItemCombo(cfFechaDesde, 11, "11 Noviembre");
            AgregarItemCombo(cfFechaDesde, 12, "12 Diciembre");

            #endregion

            #region Columnas

            AgregarItemCombo(cboColumna1, 1, "Mensual (2 años)");
            AgregarItemCombo(cboColumna1, 2, "Anual (2 años)");
            AgregarItemCombo(cboColumna1, 3, "Ninguno");

            AgregarItemCombo(cboColumna2, 1, "Mensual (1 año)");
            AgregarItemCombo(cboColumna2, 2, "Anual (1 año)");
            AgregarItemCombo(cboColumna2, 3, "Ninguno");

            #endregion

            #region Empresas

            // Companies come from the Principal passed to the constructor, so that Principal must
            // be set before the page loads.
            cboEmpresa.ItemsSource = _principal.ListaEmpresasCombo;

            #endregion
        }

        /// <summary>
        /// Creates the combo's list on the first added item and appends to it afterwards. Each
        /// item's id is the stored value, and its display text is used for both Clave and
        /// ClaveNombre.
        /// </summary>
        private void AgregarItemCombo(ComboText cbo, Int32 id, String nombre)
        {
            if (cbo.ItemsSource == null)
            {
                cbo.ItemsSource = new ListaConsultaGenerica();
            }
            ((ListaConsultaGenerica)cbo.ItemsSource).Add(new ConsultaGenerica
            {
                Id = id,
                Clave = nombre,
                ClaveNombre = nombre
            });
        }

        private void CambiarTitulo()
        {
            Int32 anio;
            // Returns without changing the title unless the year parses as 1 to 9999 and the month
            // id is 1 to 12, the ranges DateTime accepts.
            if (!Int32.TryParse(txtAnio.Text, out anio) || anio < 1 || anio > 9999 || cfFechaDesde.SelectedId < 1 || cfFechaDesde.SelectedId > 12)
                return;

            // Uses the last day of the chosen month; for month 4 DaysInMonth gives 30, so the
            // title ends with "30/04/" followed by the four-digit year, and a leap-year February
            // gives day 29.
            DateTime pfecha = new DateTime(anio, cfFechaDesde.SelectedId, DateTime.DaysInMonth(anio, cfFechaDesde.SelectedId));
            txtNombreReporte.Text = String.Format("ESTADO DE RESULTADOS COMPARATIVO AL {0}", pfecha.ToString("dd/MM/yyyy"));

        }

        #endregion
    }
}
