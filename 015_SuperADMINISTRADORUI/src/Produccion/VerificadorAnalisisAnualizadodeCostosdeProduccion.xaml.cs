/*
 * Queries a year of monthly production costs for a chosen company, branch, inventory account, year
 * and GIF expense account, shows them in grdAnualizado and lets them be exported. Loading the page
 * hides most toolbar buttons, wires the control events and fills in the year. When the
 * RequestManager reports FormComplete, the connection's company and branch are selected, branches
 * are reloaded, the first inventory account is picked and the configured GIF account is fetched.
 * Calculating, by button or by Enter in the GIF box, validates the inputs in order and posts an
 * AJAX request whose JSON reply replaces the grid's data source. A busy indicator wraps the data
 * requests.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using System.Windows.Controls.DataVisualization.Charting;
using SuperADMINISTRADOR.UI.Catalagos;
namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class VerificadorAnalisisAnualizadodeCostosdeProduccion : PaginaBase
    {
        private ListaAcumuladoMensualCXC _listaAcumulados = new ListaAcumuladoMensualCXC();
        private ListaArticuloServicio _listaArticulosNavegar = new ListaArticuloServicio();
        #region propiedades
        /// <summary>
        /// Each access asks AdministradorPersistencia.ObtenerPadre again for an ancestor of the
        /// given type; Principal works the same way and Barra goes through this property, so none
        /// of them is cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this); }
        }

        private Principal Principal
        {
            get { return (Principal)(object)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this); }
        }

        private BarraBotones Barra 
        {
            get { return PaginaBase.ObtenerBarraBotones(); }
        }
        private bool _otrasOpciones = false;
        private bool _tienePermiso;
        private bool _consolidado = false;
        private string _mascaraCapturaClave = string.Empty;
        /// <summary>
        /// Captured at construction; Loaded writes it into the year box as the default filter.
        /// </summary>
        private int _anioActual = DateTime.Now.Year;
        private bool _cargo = false;
        #endregion

        #region Codigo

        #region Methods

        public VerificadorAnalisisAnualizadodeCostosdeProduccion()
        {
            InitializeComponent();
            // An empty list gives the grid a data source before the first calculation replaces it.
            grdAnualizado.FuenteDatos = new ListaCostodeProduccionPorMesAnualizado();
            this.cboCuenta.NombreEntidad = "CuentaInventario";
            this.txtFiltroAnio.Etiqueta = "Año";
            Loaded += new RoutedEventHandler(VerificadorAnalisisAnualizadodeCostosdeProduccion_Loaded);
        }       

        private void VerificadorAnalisisAnualizadodeCostosdeProduccion_Loaded(object sender, RoutedEventArgs e)
        {                 
            PaginaBase.AyudaPagina = "Ayuda12-11Produccion-VerificadorAnualizadoCostosProduccion.htm";
            // Marking the button-down as handled stops it from routing further up; the action
            // itself runs on button-up.
            btnExportar.MouseLeftButtonDown += (s, a) => { a.Handled = true; }; 
            btnExportar.MouseLeftButtonUp+= new MouseButtonEventHandler(btnExportar_MouseLeftButtonUp);
            btnCalcular.MouseLeftButtonDown += (s, a) => { a.Handled = true; };
            btnCalcular.MouseLeftButtonUp += new MouseButtonEventHandler(btnCalcular_MouseLeftButtonUp);

            cboEmpresas.Hipervinculo_onClick += (s, a) =>
            {
                Principal.AbrirPantalla("Empresas");
            };
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);

            cboSucursales.Hipervinculo_onClick += (s, a) =>
            {
                Principal.AbrirPantalla("Sucursales");
            };
            // Choosing a branch moves focus straight on to the inventory account combo.
            cboSucursales.ElementoSeleccionado += (s, a) =>
            {
                cboCuenta.Foco(0);
            };

            cboCuenta.Hipervinculo_onClick += (s, a) =>
            {
                Principal.AbrirPantalla("Cuentas de Inventarios");
            };       


            //Barra
            BarraBotones barra = PaginaBase.ObtenerBarraBotones();
            // Hides the add, delete, save, print, clear, cancel, new and search buttons;
            // Configuracion is shown further down.
            barra.MostrarBoton(enumTipoBoton.Agregar, false);
            barra.MostrarBoton(enumTipoBoton.AgregarDetalle, false);
            barra.MostrarBoton(enumTipoBoton.BorrarDetalle, false);
            barra.MostrarBoton(enumTipoBoton.Borrar, false);
            barra.MostrarBoton(enumTipoBoton.BorraTodo, false);
            barra.MostrarBoton(enumTipoBoton.Guardar, false);
            barra.MostrarBoton(enumTipoBoton.Imprimir, false);
            barra.MostrarBoton(enumTipoBoton.Limpiar, false);
            barra.MostrarBoton(enumTipoBoton.Cancelar, false);
            barra.MostrarBoton(enumTipoBoton.Nuevo, false);
            barra.MostrarBoton(enumTipoBoton.OtraConsulta, false);
            barra.MostrarBoton(enumTipoBoton.Buscar, false);

            // The reply is asynchronous, so this callback runs after the rest of Loaded; it
            // touches Configuracion only when _otrasOpciones is true.
            ObtenerPermisoUsuario(new EventHandler((aa, rr) =>
            {
                if (_otrasOpciones)
                {
                    barra.MostrarBoton(enumTipoBoton.Configuracion, _otrasOpciones);
                }
            }));          

            PaginaBase.MostrarBotonImprimir = false;
            barra.MostrarBoton(enumTipoBoton.Configuracion, true);
            barra.btnConfiguracion_onClick += new EventHandler(barra_btnConfiguracion_onClick);
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            // The initial selections of company, branch and account wait for FormComplete instead
            // of being made here.
            PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
            txtFiltroAnio.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtFiltroAnio_CajaTexto_KeyDown);
            txtCuentaContableGastosGIF.CajaTexto_KeyDown += new EventHandler<KeyEventArgs>(txtCuentaContableGastosGIF_CajaTexto_KeyDown);
            cboCuenta.ElementoSeleccionado += new EventHandler(cboCuenta_ElementoSeleccionado);
                       
            PaginaBase.Titulo = "Consulta y/o Impresión";

            ObtenerPermisoUsuario(new EventHandler((aa, rr) =>
            {
                if (_otrasOpciones)
                {
                    barra.MostrarBoton(enumTipoBoton.Configuracion, _otrasOpciones);
                }
            }));
            _cargo = true;

            txtFiltroAnio.Text = _anioActual.ToString();
            txtCuentaContableGastosGIF.Foco(100);
        }

        /// <summary>
        /// Enter in the GIF account box runs the same validated calculation as btnCalcular; other
        /// keys are ignored.
        /// </summary>
        private void txtCuentaContableGastosGIF_CajaTexto_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                ValidarCalcularCostosAnualizaddosdeProduccion();                              
            }
        }
      
        private void btnCalcular_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ValidarCalcularCostosAnualizaddosdeProduccion();
        }

        /// <summary>
        /// Checks company, branch, year and GIF account in that order. The first missing value
        /// raises an alert whose Aceptar callback puts focus back on that field, and nothing is
        /// sent. A SelectedId of 0 counts as no selection. The inventory account is not checked, so
        /// its SelectedId is passed on as it is.
        /// </summary>
        private void ValidarCalcularCostosAnualizaddosdeProduccion()
        {
            if (cboEmpresas.SelectedId != 0)
            {
                if (cboSucursales.SelectedId != 0)
                {
                    if (!String.IsNullOrEmpty(txtFiltroAnio.Text))
                    {
                        if (!String.IsNullOrEmpty(txtCuentaContableGastosGIF.Valor.ToString()))
                        {
                            // int.Parse throws if the year text is not a whole number.
                            CargarAcumuladosMesCostos(cboEmpresas.SelectedId, cboSucursales.SelectedId, cboCuenta.SelectedId, int.Parse(txtFiltroAnio.Text), txtCuentaContableGastosGIF.Valor.ToString());
                            // These calls run while the request is still pending, so they act on
                            // the old rows; the response handler repeats them once the new list is
                            // bound.
                            grdAnualizado.Foco(1000);
                            grdAnualizado.SeleccionarRenglon(1, false, false, false, false, true, false);
                        }
                        else
                        {                            
                            CajaAlerta.Mostrar("No se ha indicado cuenta contable para Gastos GIF", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar,new EventHandler((ss, aa) =>
                            {
                                txtCuentaContableGastosGIF.Foco(10);
                            }));
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("No se ha indicado el año para reporte ", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                        {
                            txtFiltroAnio.Foco(10);
                        }));
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("No se ha seleccionado sucursal para reporte ", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                    {
                        cboSucursales.Foco(10);
                    }));
                }
            }
            else
            {
                CajaAlerta.Mostrar("No se ha seleccionado Empresa para reporte ", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Aceptar, new EventHandler((ss, aa) =>
                {
                    cboEmpresas.Foco(10);
                }));
            }
        }

        private void btnExportar_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            // The export title carries the year box's current text, which may differ from the year
            // last calculated.
            grdAnualizado.Exportar("Acumulados Mensuales de costos y gastos de Produccion del "+ txtFiltroAnio.Text);
        }
        
        /// <summary>
        /// Fetches the configured GIF expense account for the selected company and branch and
        /// writes it into txtCuentaContableGastosGIF. A SelectedId of 0 falls back to the
        /// connection's idEmpresa or idSucursal, so the lookup works before the combos are filled.
        /// </summary>
        private void ObtenerCampoValorByCampo()
        {
            busy_AnaliticoAnualCostos.IsBusy = true;

            Int32 idEmpresa = cboEmpresas.SelectedId;
            Int32 idSucursal = cboSucursales.SelectedId;

            if (cboEmpresas.SelectedId == 0)
                idEmpresa = Principal._datosConexion.idEmpresa;

            if (cboSucursales.SelectedId == 0)
                idSucursal = Principal._datosConexion.idSucursal;


            new AjaxRequest
            {
                Uri = "Configuracion/ObtenerCampoValorByCampo2",
                Params = new Dictionary<string, object>()
                    {
                        { "idEmpresa", idEmpresa}, 
                        { "idSucursal", idSucursal }, 
                        { "campo", "DiversosProduccionCuentaContableGastosGIF" } 
                   },
                AjaxResponse = delegate(Object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    busy_AnaliticoAnualCostos.IsBusy = false;

                    // An empty reply leaves whatever the GIF box already holds; the busy flag was
                    // cleared first, so it is reset either way.
                    if (String.IsNullOrEmpty(a.Result))
                    {
                        return;
                    }

                    if (!String.IsNullOrEmpty(a.Result))
                    {
                        txtCuentaContableGastosGIF.Text = a.Result.ToString();
                    }
                }
            }.Request();
        }

        private void barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // The popup receives the current SelectedIds as they are, including 0 when nothing is
            // chosen.
            PopupProduccionConfiguracion popup = new PopupProduccionConfiguracion(cboEmpresas.SelectedId, cboSucursales.SelectedId);
            popup.Show();
        }

        /// <summary>
        /// Printing only guards against an empty year; the alert's callback returns focus to the
        /// year box.
        /// </summary>
        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            if (txtFiltroAnio.Text == "")
            {
                CajaAlerta.Mostrar("Debe Seleccionar un Año.", enumTipoAlerta.Information, enumTipoSecuenciaBotones.Aceptar , new EventHandler((aa, ss) =>
                {
                    txtFiltroAnio.Foco(0);
                }));

    			return;
			}
        }
       
        private void cboCuenta_ElementoSeleccionado(object sender, EventArgs e)
        {

        }
        
        private void txtFiltroAnio_CajaTexto_KeyDown(object a, KeyEventArgs e)
        {
        }

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Selects the connection's company, then reloads branches filtered by that company's
            // id; for example, idEmpresa 3 gives the filter "entidad.Empresa.Id = 3". The branch
            // can only be set once that reload calls back.
            cboEmpresas.SelectedId = Principal._datosConexion.idEmpresa;
            cboSucursales.Recargar("entidad.Empresa.Id = " + Principal._datosConexion.idEmpresa,
                new EventHandler((s, a) =>
                {
                    cboSucursales.SelectedId = Principal._datosConexion.idSucursal;
                    
                    // The first inventory account is chosen only when the combo has at least one
                    // item; with none, the account stays unselected and the permission request is
                    // skipped.
                    if (cboCuenta.ItemsSource != null && ((ListaConsultaGenerica)cboCuenta.ItemsSource).Count > 0)
                    {
                        cboCuenta.SelectedId = ((ListaConsultaGenerica)cboCuenta.ItemsSource)[0].Id;
                        ObtenerPermisoUsuario(new EventHandler((x, y) => { }));
                    }
                }));
            // Runs without waiting for the branch reload. If cboSucursales is still 0 at that
            // moment, ObtenerCampoValorByCampo falls back to the connection's idSucursal, the same
            // branch the reload then selects.
            ObtenerCampoValorByCampo();
            txtCuentaContableGastosGIF.Foco(100);
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Navigation is held back while branches reload; the reload callback releases it.
            cboEmpresas.CancelarNavegacion = true;
            // Branches are reloaded only when the displayed text differs from ValorAnterior, so
            // picking the same company again just moves focus.
            if (cboEmpresas.ValorAnterior.ToString() != cboEmpresas.Text)
            {
                cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId,
                    new EventHandler((s, a) =>
                    {
                        cboEmpresas.CancelarNavegacion = false;
                        cboSucursales.Foco(0);
                    }));
            }
            else
            {               
                cboSucursales.Foco(0);
            }
        }

        private void ObtenerAnualizadoGeneral(int idEmp, int idSuc, long idArticulo, int idCuenta, int anio)
        {
           

        }

        /// <summary>
        /// Posts the user id and parses a pipe-delimited reply: part 0 sets _tienePermiso and part
        /// 3 sets _consolidado, so "True|x|y|False" gives true and false. With fewer than four
        /// parts an IndexOutOfRangeException is thrown, and a part other than true or false (in any
        /// case) makes Boolean.Parse throw; either way the callback does not run. The callback gets
        /// a null sender.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object>() { { "idUsuario", Principal.DatosConexion.idUsuario } },
                AjaxResponse = delegate(Object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    String[] respuesta = a.Result.Split('|');
                    _tienePermiso = Boolean.Parse(respuesta[0]);
                    _consolidado = Boolean.Parse(respuesta[3]);
                    callback.Invoke(null, new EventArgs());
                }
            }.Request();
        }

        private void ObtenerRutasReportes(EventHandler cb)
        {

        }

        /// <summary>
        /// Loads the global configuration list for the selected company and branch and looks for
        /// two named fields. The last matching entry wins, and a field that is absent stays an
        /// empty string. The callback receives both values as its sender, packed as object[] {
        /// mensaje, aNombreDe }.
        /// </summary>
        private void ObtenerConfiguracionPorEmpresaSucursal(EventHandler cb)
        {
            var mensaje = "";
            var aNombreDe = "";
            new AjaxRequest
            {
                Uri = "Control/BuscarConfiguracionGlobalPorEmpSucSL",
                Params = new Dictionary<string, object>() { { "idEmp", cboEmpresas.SelectedId }, { "idSuc", cboSucursales.SelectedId } },
                AjaxResponse = delegate(Object s, System.Net.UploadStringCompletedEventArgs a)
                {
                    var Controles = (ListaConfiguracionGlobal)JsonManager.ConvertJsonToObject(typeof(ListaConfiguracionGlobal), a.Result);
                    foreach (var C in Controles)
                    {
                        if (C.Campo == "DiversosVerificadorAnalisisAnualizadodeCostosdeProduccionHTML")
                        {
                            mensaje = C.Valor;
                        }

                       
                        if (C.Campo == "DiversosVerificadorAnalisisAnualizadodeCostosdeProduccionANombreDe")
                        {
                            aNombreDe = C.Valor;
                        }
                    }
                    cb.Invoke(new object[] { mensaje, aNombreDe }, new EventArgs());
                }
            }.Request();
        }
        #endregion

        private void cargarCombos()
        {
        }

        #region AnalisisAcumuladoMensualCostos
        /// <summary>
        /// Sends the filters to Produccion/ObtenerAnualizadodeCostosProduccion and binds the JSON
        /// reply to grdAnualizado.
        /// </summary>
        private void CargarAcumuladosMesCostos(int idEmpresa,int idSucursal, int idCuentaInventario,int anio, string cuentaContableGIF)
        {
            busy_AnaliticoAnualCostos.IsBusy = true;

            AjaxRequest request = new AjaxRequest();
            request.Uri = "Produccion/ObtenerAnualizadodeCostosProduccion";
            // The lineas value joins the first five entries of txtFiltroLineas.Text with '~';
            // entries A, B, C, D and E give "A~B~C~D~E". Fewer than five entries make the indexer
            // throw before the request is sent.
            request.Params = new Dictionary<string, object>()
                   { 
                        { "idEmpresa", idEmpresa}, 
                        { "idSucursal", idSucursal }, 
                        { "idCuentaInventario", idCuentaInventario},
                        { "anio", anio },
                        { "cuentaContableGIF", cuentaContableGIF},
                        { "lineas", txtFiltroLineas.Text[0] + "~" + txtFiltroLineas.Text[1] + "~" + txtFiltroLineas.Text[2] + "~" + txtFiltroLineas.Text[3] + "~" + txtFiltroLineas.Text[4] }
                   };
            request.AjaxResponse += (s, a) =>
            {
                // On a transport error the grid keeps its previous rows; the busy flag is cleared
                // in both cases.
                if (a.Error == null)
                {
                    ListaCostodeProduccionPorMesAnualizado Lista = new ListaCostodeProduccionPorMesAnualizado();
                    Lista = (ListaCostodeProduccionPorMesAnualizado)JsonManager.ConvertJsonToObject(typeof(ListaCostodeProduccionPorMesAnualizado), a.Result);
                    grdAnualizado.FuenteDatos = Lista;
                    grdAnualizado.Foco(1000);
                    grdAnualizado.SeleccionarRenglon(1, false, false, false, false, true, false);
                }
                busy_AnaliticoAnualCostos.IsBusy = false;
            };
            request.Request();
        }
        #endregion





        #endregion

}

}
