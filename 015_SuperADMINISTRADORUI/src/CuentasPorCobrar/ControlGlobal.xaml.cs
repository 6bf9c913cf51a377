/*
 * Builds a report-parameter screen for a global control report over receivables or, when
 * constructed with enumTipoPantalla.CXP, over payables. The constructor picks the mode and
 * retargets the filter boxes. The first Loaded event then wires catalog lookups on each filter,
 * restores the last inputs from isolated storage (or builds defaults) and hooks printing. Printing
 * validates the period fields, turns the filter boxes into an HQL condition and posts it to the
 * server with the period settings. It then opens the report viewer and saves the bound parameters
 * as JSON, so the next visit starts from the same values. The Anualizar check box decides which
 * period fields are editable: month and year, or start and end dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.ViewModels;
using System.Windows.Browser;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Servicios;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Catalagos;


namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class ControlGlobal : PaginaBase
    {
        /// <summary>
        /// Key under which this screen's last inputs are stored in isolated storage; the
        /// constructor switches it in payables mode so each mode keeps its own saved values.
        /// </summary>
        String _nombreArchivoIsolated = "ControlGlobalCXC"; //ControlGlobalCXP
        /// <summary>
        /// Mode fixed at construction. It decides the lookup catalog types, the filter property
        /// paths and the help page, and it is sent to the server as its integer value.
        /// </summary>
        enumTipoPantalla _tipo;
        /// <summary>
        /// Set on the first Loaded event so the wiring below runs only once; without it, each later
        /// load would attach another set of key handlers to every filter.
        /// </summary>
        private Boolean _cargo = false;

        public ControlGlobal(enumTipoPantalla tipo)
        {
            InitializeComponent();
            _tipo = tipo;
            
            this.Loaded += new RoutedEventHandler(ControlGlobal_Loaded);
            // The click and the control's own selection-change event both route to the same
            // handler, so the enabled fields follow the box however it changes.
            this.chkAnualizar.Click += delegate(Object s, EventArgs a) { chkAnualizar_Cambio(); };
            this.chkAnualizar.CambioSeleccion += delegate(Object s, EventArgs a) { chkAnualizar_Cambio(); };
            // In payables mode the customer box is reused for suppliers, the filter paths point at
            // payables entities, and the salesperson and worker filters are hidden.
            if (tipo.Equals(enumTipoPantalla.CXP))
            {
                this._nombreArchivoIsolated = "ControlGlobalCXP";

                this.txtFiltroCliente.Etiqueta = "Proveedor";
                this.txtFiltroCliente.PropiedadFiltroReporte = "det.Proveedor.Clave";
                this.txtFiltroEmpresa.PropiedadFiltroReporte = "det.MovimientoCXP.Empresa.Clave";
                this.txtFiltroSucursal.PropiedadFiltroReporte = "det.MovimientoCXP.Sucursal.Clave";
                this.txtFiltroCuenta.PropiedadFiltroReporte = "det.CXP.Clave";
                this.txtFiltroVendedor.Visibility = Visibility.Collapsed;
                this.txtFiltroTrabajador.Visibility = Visibility.Collapsed;
            }
        }

        #region Ciclo de vida de la Pantalla
        void ControlGlobal_Loaded(object sender, RoutedEventArgs e)
        {
            if (!_cargo)
            {
                // Hides the host page's button bar and its total-records box.
                this.Barra.Visibility = Visibility.Collapsed;
                this.PaginaBase.CajaTotalRegistros.Visibility = Visibility.Collapsed;

                _cargo = true;

                // One search service instance is shared by every filter's key handler; each call
                // passes the pressed key, the catalog type to search and the box that receives the
                // result, matched on Clave.
                ServiciosBusquedaGenerica sbg = new ServiciosBusquedaGenerica();
                this.txtFiltroEmpresa.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Empresa), this.txtFiltroEmpresa, true, null, "Clave");
                };

                this.txtFiltroSucursal.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Sucursal), this.txtFiltroSucursal, true, null, "Clave");
                };

                // The account lookup searches payables accounts or receivables accounts depending
                // on the mode.
                this.txtFiltroCuenta.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    if (this._tipo.Equals(enumTipoPantalla.CXP))
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorPagar), this.txtFiltroCuenta, true, null, "Clave");
                    }
                    else
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(CuentaDeCuentaPorCobrar), this.txtFiltroCuenta, true, null, "Clave");
                    }
                };

                // In payables mode Enter in the supplier box prints at once instead of starting a
                // lookup; in receivables mode every key goes to the customer lookup.
                this.txtFiltroCliente.CajaTexto_KeyDown += delegate(Object s, KeyEventArgs a)
                {
                    if (this._tipo.Equals(enumTipoPantalla.CXP))
                    {
                        if (a.Key == Key.Enter)
                        {
                            this.Imprimir();
                            return;
                        }
                        sbg.FiltrarBusqueda(a.Key, typeof(Proveedor), this.txtFiltroCliente, true, null, "Clave");
                    }
                    else
                    {
                        sbg.FiltrarBusqueda(a.Key, typeof(Cliente), this.txtFiltroCliente, true, null, "Clave");
                    }
                };

                this.txtFiltroVendedor.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroVendedor, true, null, "Clave");
                };
                this.txtFiltroTrabajador.CajaTexto_KeyDown += delegate(object s, KeyEventArgs a)
                {
                    // Enter in the worker box also prints rather than searching; other keys search
                    // users.
                    if (a.Key == Key.Enter)
                    {
                        this.Imprimir();
                        return;
                    }
                    sbg.FiltrarBusqueda(a.Key, typeof(Usuario), this.txtFiltroTrabajador, true, null, "Clave");
                };

                this.PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                // Restores the last saved inputs, or builds defaults, before focus moves to the
                // report title box.
                CargarUltimoTeclado();
                this.txtNombreReporte.Foco(0);

                if (this.PaginaBase != null)
                {
                    if (this._tipo.Equals(enumTipoPantalla.CXP))
                    {
                        this.PaginaBase.AyudaPagina = "Ayuda06-11CuentasPorPagar-Control-Global-CXP.htm";
                    }
                    else
                    {
                        this.PaginaBase.AyudaPagina = "Ayuda03-12CuentasPorCobrar-Control-Global-CXC.htm";
                    }
                }

                // The predefined-print control receives the mode name, the form's binding root and
                // the parameter type rptControlGlobal.
                this.ctrlPredefinidoImp.NombrePantalla = this._tipo.ToString();
                this.ctrlPredefinidoImp.LayoutRoot_Fuente = this.LayoutRoot_Fuente;
                this.ctrlPredefinidoImp.TipoUI = typeof(rptControlGlobal);
            }
        }

        private void chkAnualizar_Cambio()
        {
            // Checked means annualized: month and year define the period and the date range is
            // locked; unchecked reverses this. CargarUltimoTeclado applies the same split from a
            // restored Anualizado value.
            if (this.chkAnualizar.IsChecked == true)
            {
                this.txtMes.IsEnabled = true;
                this.txtAnio.IsEnabled = true;
                this.txtFechaInicio.IsEnabled = false;
                this.txtFechaFin.IsEnabled = false;
            }
            else
            {
                this.txtMes.IsEnabled = false;
                this.txtAnio.IsEnabled = false;
                this.txtFechaInicio.IsEnabled = true;
                this.txtFechaFin.IsEnabled = true;
            }
        }

        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            this.Imprimir();
        }
        #endregion

        #region Metodos generales

        private void Imprimir()
        {
            ServiciosImpresionGenerica sig = new ServiciosImpresionGenerica();
            // Nothing is sent when validation fails; ValidarPantalla has already shown the alert.
            if (!this.ValidarPantalla())
                return;
            
            String hql = String.Empty;
            String rangoFechaIni = String.Empty;

            // All six filter boxes are passed, including the two hidden in payables mode;
            // ObtenerFiltros fills hql with the condition built from them.
            IList<Object> filtros = new List<Object>();
            filtros.Add(this.txtFiltroEmpresa);
            filtros.Add(this.txtFiltroSucursal);
            filtros.Add(this.txtFiltroCuenta);
            filtros.Add(this.txtFiltroCliente);
            filtros.Add(this.txtFiltroTrabajador);
            filtros.Add(this.txtFiltroVendedor);

            new ServiciosImpresionGenerica().ObtenerFiltros(out hql, out rangoFechaIni, "VerificaMovtosCxC", "", "", filtros, true, "", "", false, 0, "", false, false, false);
            // Only in receivables mode with the employees box checked is the condition narrowed to
            // customers whose CodigoNomina is null or empty.
            if (this._tipo == enumTipoPantalla.CXC)
            {
                if(this.chkMostrarEmpleados.IsChecked == true)
                    hql += String.Format(" and (det.Cliente.CodigoNomina is null or det.Cliente.CodigoNomina = '')");
            }
            // Range text built from the start and end dates; it is sent as rangoFecha whatever the
            // annualize setting.
            String rangoFecha = sig.ObtenerRangoFechas(this.txtFechaInicio.Fecha, this.txtFechaFin.Fecha, 0, false);
            // The busy indicator stays up until the server answers; the response callback clears
            // it.
            this.busy_clientes_control_global.IsBusy = true;
            // Posts the parameters; anualizado goes as lowercase text and tipo as the enum's
            // integer value.
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/GuardarParametrosControlGlobal",
                Params = new Dictionary<String, Object>()
                {
                    {"hql",hql},
                    {"titulo",this.txtNombreReporte.Text},
                    {"anualizado",this.chkAnualizar.IsChecked.ToString().ToLower()},
                    {"fechaInicio",this.txtFechaInicio.Text},
                    {"fechaFin",this.txtFechaFin.Text},
                    {"mesFin", this.txtMes.Text},
                    {"anio",this.txtAnio.Text},
                    {"tipo",(int)this._tipo},
                    {"rangoFecha",rangoFecha}
                },
                AjaxResponse = delegate(Object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    this.busy_clientes_control_global.IsBusy = false;

                    // Once the response arrives, the report viewer opens and the current bound
                    // parameters are written as JSON under this mode's storage key, which
                    // CargarUltimoTeclado reads on the next visit.
                    VelleLio.Silverlight.Base.Tools.AbrirVisualizadorReporte(true);
                    
                    IsolatedStorage.GrabarArchivo(JsonManager.ConvertObjectToJSON(this.LayoutRoot_Fuente.DataContext), this._nombreArchivoIsolated);

                }
            }.Request();
        }

        /// <summary>
        /// Reads the JSON that Imprimir saved for this mode. When text is present it is rebuilt as
        /// rptControlGlobal and bound to the form, and the month/year or date fields are enabled
        /// from its Anualizado flag. When the text is missing or empty, defaults are built instead.
        /// </summary>
        private void CargarUltimoTeclado()
        {
            String texto = IsolatedStorage.LeerArchivo(this._nombreArchivoIsolated);
            if (!string.IsNullOrEmpty(texto))
            {
                rptControlGlobal r = ((rptControlGlobal)JsonManager.ConvertJsonToObject(typeof(rptControlGlobal), texto));
                // Saved titles spelled ESTADISTICA are rewritten with the accent, matching the
                // default title set in CargarDatosIniciales.
                r.NombreReporte = r.NombreReporte.Replace("ESTADISTICA", "ESTADÍSTICA");
                this.LayoutRoot_Fuente.DataContext = r;
                if (r.Anualizado)
                {
                    this.txtMes.IsEnabled = true;
                    this.txtAnio.IsEnabled = true;
                    this.txtFechaInicio.IsEnabled = false;
                    this.txtFechaFin.IsEnabled = false;
                }
                else
                {
                    this.txtMes.IsEnabled = false;
                    this.txtAnio.IsEnabled = false;
                    this.txtFechaInicio.IsEnabled = true;
                    this.txtFechaFin.IsEnabled = true;
                }
                
            }
            else
            {
                this.CargarDatosIniciales();
            }
        }

        /// <summary>
        /// Starts annualized with the current month and year, and a period from January 1 to the
        /// last day of the current month. In February of a leap year, for example, DaysInMonth
        /// returns 29, so FechaFin is February 29.
        /// </summary>
        private void CargarDatosIniciales()
        {
            rptControlGlobal r = new rptControlGlobal();

            // Repeats the payables filter paths that the constructor already set.
            if (this._tipo.Equals(enumTipoPantalla.CXP))
            {
                this.txtFiltroEmpresa.PropiedadFiltroReporte = "det.MovimientoCXP.Empresa.Clave";
                this.txtFiltroSucursal.PropiedadFiltroReporte = "det.MovimientoCXP.Sucursal.Clave";
                this.txtFiltroCuenta.PropiedadFiltroReporte = "det.CXP.Clave";
                this.txtFiltroCliente.PropiedadFiltroReporte = "det.Proveedor.Clave";
            }

            r.Mes = DateTime.Today.Month;
            r.Anio = DateTime.Today.Year;
            r.Anualizado = true;
            r.NombreReporte = "CONTROL GLOBAL ESTADÍSTICA-EJERCICIO";
            r.FechaInicio = new DateTime(DateTime.Today.Year, 1, 1);
            r.FechaFin = new DateTime(DateTime.Today.Year, DateTime.Today.Month,
                DateTime.DaysInMonth(DateTime.Today.Year, DateTime.Today.Month));

            this.LayoutRoot_Fuente.DataContext = r;
        }

        /// <summary>
        /// Returns false after showing an alert, and Imprimir then sends nothing. With the box
        /// checked it rejects an end date earlier than the start date; equal dates pass. Unchecked,
        /// it requires month and year text. Each alert's callback returns focus to the end-date
        /// box.
        /// </summary>
        private bool ValidarPantalla()
        {
            if (this.chkAnualizar.IsChecked == true)
            {
                if (this.txtFechaFin.Fecha < this.txtFechaInicio.Fecha)
                {
                    CajaAlerta.Mostrar("La fecha fin debe ser mayor que la fecha inicial.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSiNoCancelar, delegate(Object s, EventArgs a)
                    {
                        this.txtFechaFin.Foco(0);
                    });
                    return false;
                }
            }
            else
            {
                if (String.IsNullOrEmpty(this.txtMes.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el mes inicial.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSiNoCancelar, delegate(Object s, EventArgs a)
                    {
                        this.txtFechaFin.Foco(0);
                    });
                    return false;
                }
                if (String.IsNullOrEmpty(this.txtAnio.Text))
                {
                    CajaAlerta.Mostrar("Debe de indicar el año.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.AceptarSiNoCancelar, delegate(Object s, EventArgs a)
                    {
                        this.txtFechaFin.Foco(0);
                    });
                    return false;
                }
            }
            return true;
        }
        #endregion


        #region Properties de Ayuda

        /// <summary>
        /// Obtiene la pagina donde se declararon los controles.
        /// </summary>
        private VelleLio.Silverlight.Controls.PaginaBase PaginaBase
        {
            get
            {
                // Looks up the enclosing PaginaBase through AdministradorPersistencia.ObtenerPadre
                // on every access; the result is not cached.
                return (VelleLio.Silverlight.Controls.PaginaBase)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(VelleLio.Silverlight.Controls.PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Obtiene la pagina principal para controlar el menú.
        /// </summary>
        private SuperADMINISTRADOR.UI.Home.Principal Principal
        {
            get
            {
                // Resolved the same way as PaginaBase, but for the application's main page.
                return (SuperADMINISTRADOR.UI.Home.Principal)VelleLio.Silverlight.Controls.AdministradorPersistencia.ObtenerPadre(typeof(SuperADMINISTRADOR.UI.Home.Principal), this, "");
            }
        }

        private BarraBotones Barra
        {
            get
            {
                // Relies on PaginaBase being found; it is read during the first Loaded event to
                // hide the bar.
                return this.PaginaBase.ObtenerBarraBotones();
            }
        }
        #endregion
    }
}
