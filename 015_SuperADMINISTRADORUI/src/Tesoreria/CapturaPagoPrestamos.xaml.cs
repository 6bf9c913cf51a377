/*
 * Lets the user pick a company and branch, lists that branch's loans with an outstanding balance,
 * and loads one loan's detail rows into an editable grid. Once the form's requests complete, a
 * one-shot timer selects the connection's company and reloads its branches. Choosing a branch
 * fills the loan-key combo, and choosing a key loads the loan into prestamoActual and the grid.
 * Editing a row's Abono adjusts its Saldo by the change, using the Abono field captured at edit
 * start. Before the persistence control saves, the grid rows are copied into prestamoActual and
 * posted to the server as JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Utilerias;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.CalificacionValoresPersonal;
using VelleLio.Base.Security;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Divelements.SilverlightTools;
using SuperADMINISTRADOR.UI.Navegacion;
using System.Windows.Controls.DataVisualization.Charting;
using VelleLio.Silverlight.Controls.Maps;
using VelleLio.Silverlight.Controls.Archivos;
using SuperADMINISTRADOR.UI.Core.Nomina;
using SuperADMINISTRADOR.UI.Tesoreria.Cheques;

namespace SuperADMINISTRADOR.UI.Tesoreria
{
    /// <summary>
    /// Code-behind page for capturing loan payments; all server traffic goes through AjaxRequest,
    /// and busy_pago_prestamo is shown while each request is pending.
    /// </summary>
    public class CapturaPagoPrestamos : PaginaBase
    {
        internal BusyIndicator busy_pago_prestamo;
        internal Grid LayoutRoot_Fuente;
        internal Fieldset fieldset1;
        internal ComboText cboClave;
        internal Fieldset fieldset3;
        internal AdministradorPersistencia ctrlAP;
        internal Etiqueta etiqueta5;
        internal ComboText cboEmpresas;
        internal ComboText cboSucursales;
        internal ctrlGrid gridDetalle;
        internal Etiqueta lblTotales;
        internal Fieldset fieldset2;
        internal CajaTexto txtFormaPago;
        internal ctrlFecha txtFechaEmision;
        private bool _contentLoaded;

        /// <summary>
        /// Wires the control events, and tells the grid to build and list rows as PrestamoDetalle
        /// and ListaPrestamoDetalle so that ObtenerDetalleEdicion and CalcularTotales can cast
        /// them; the branch selection handler is attached later, in the Loaded handler.
        /// </summary>
        public CapturaPagoPrestamos()
        {
         
            InitializeComponent();

            Loaded += new RoutedEventHandler(Chequeras_Loaded);
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            cboEmpresas.Hipervinculo_onClick += new EventHandler(cboEmpresas_Hipervinculo_onClick);
            cboSucursales.Hipervinculo_onClick += new EventHandler(cboSucursales_Hipervinculo_onClick);
            cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);            
            cboClave.ElementoSeleccionado += new EventHandler(cboClave_ElementoSeleccionado);
            gridDetalle.TipoEntidadCaptura = typeof(PrestamoDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaPrestamoDetalle);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.FinEdicionRenglon += new EventHandler(gridDetalle_FinEdicionRenglon);
        }

        /// <summary>
        /// Abono of the row being edited, captured when editing starts, so that the end-of-edit
        /// handler applies only the change rather than the whole new amount.
        /// </summary>
        decimal Abono;
        private void gridDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            // Only the difference between the new and the old Abono is taken from Saldo; for
            // example Saldo 1000 with Abono changed from 200 to 300 gives 1000 - (300 - 200) =
            // 900, and setting it back to 200 restores 1000 on the next edit.
            ObtenerDetalleEdicion().Saldo = ObtenerDetalleEdicion().Saldo - (ObtenerDetalleEdicion().Abono - Abono);
            CalcularTotales();
        }

        private void gridDetalle_InicioEdicion(object sender, EventArgs e)
        {
            Abono = ObtenerDetalleEdicion().Abono;
        }

              

        /// <summary>
        /// Treats the grid's selected item as the row under edit; the cast assumes every row is a
        /// PrestamoDetalle, as set in the constructor.
        /// </summary>
        private PrestamoDetalle ObtenerDetalleEdicion()
        {
            return (PrestamoDetalle)gridDetalle.ItemSeleccionado;
        }

        private void cboClave_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarPrestamosPorId();
        }

        private void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Reloads branches filtered by the chosen company's Id; when exactly one branch comes
            // back it is selected at once, otherwise focus moves to the branch combo.
            cboSucursales.Recargar("entidad.Empresa.Id =" + ((ConsultaGenerica)cboEmpresas.SelectedItem).Id, new EventHandler((s, a) =>
            {
                if (((ListaConsultaGenerica)cboSucursales.ItemsSource).Count() == 1)
                {
                    cboSucursales.SeleccionarPrimerItem();
                }
                else
                {
                    cboSucursales.Foco(0);
                }
            }));

        }
        /// <summary>
        /// Starts as an empty loan and is replaced by each BuscarPrestamosPorId response; its
        /// detail list is overwritten from the grid just before saving.
        /// </summary>
        private SuperADMINISTRADOR.UI.Core.Prestamo prestamoActual = new Prestamo();

        private void BuscarPrestamosConSaldo()
        {
            busy_pago_prestamo.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Tesoreria/BuscarPrestamosConSaldo",
                Params = new Dictionary<string, object> {{ "idEmpresa", cboEmpresas.SelectedId }, { "idSucursal", cboSucursales.SelectedId }},
                AjaxResponse = new UploadStringCompletedEventHandler((ss, aa) =>
                {
                    // The busy indicator is cleared whatever the result; when success is false the
                    // key combo keeps its previous items.
                    busy_pago_prestamo.IsBusy = false;
                    var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    if (resultado.success)
                    {
                        var resultadoJSON = (ListaConsultaGenerica)JsonManager.ConvertJsonToObject(typeof(ListaConsultaGenerica), resultado.message);                        
                        foreach (ConsultaGenerica a in resultadoJSON)
                        {
                            // Builds the display text from key and name, for example key "P01" and
                            // name "Ana" give "P01 Ana".
                            a.ClaveNombre = a.Clave + " " + a.Nombre;
                        }
                        cboClave.ItemsSource = resultadoJSON;                       
                    }
                })
            }.Request();
        }

        private void BuscarPrestamosPorId()
        {
            busy_pago_prestamo.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Tesoreria/BuscarPrestamosPorId",
                Params = new Dictionary<string, object> { { "id", cboClave.SelectedId } },
                AjaxResponse = new UploadStringCompletedEventHandler((ss, aa) =>
                {
                    busy_pago_prestamo.IsBusy = false;
                    var resultado = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    if (resultado.success)
                    {
                        // Here the message is Base64-decoded before the JSON is parsed, while
                        // BuscarPrestamosConSaldo parses its message directly.
                        var resultadoJSON = (Prestamo)JsonManager.ConvertJsonToObject(typeof(Prestamo), EncryptionHelper.Base64Decode(resultado.message));
                        prestamoActual = resultadoJSON;
                        gridDetalle.FuenteDatos = resultadoJSON.PrestamoDetalles;     
                        // Recomputes the total right after the grid is bound, so the label matches
                        // the newly loaded loan.
                        CalcularTotales();
                    }
                })
            }.Request();
        }
       
        private void cboSucursales_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        private void cboEmpresas_Hipervinculo_onClick(object sender, EventArgs e)
        {
             Principal.AbrirPantalla("Empresas");
        }

        bool cargandoForma = true;
        private void Chequeras_Loaded(object sender, RoutedEventArgs e)
        {
            // cargandoForma keeps this block to the first Loaded event, so the handlers are not
            // subscribed twice if the page is loaded again.
            if (cargandoForma)
            {
                // The host page is found by walking up the visual tree, so it is null when the
                // page is not inside a PaginaBase; the flag is still cleared in that case.
                if (PaginaBase != null)
                {
                    PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                    PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
                    PaginaBase.AyudaPagina = "Ayuda07-13Tesoreria-CapturaPagosPrestamos.htm";
                }
                cargandoForma = false;
                cboSucursales.ElementoSeleccionado += new EventHandler(cboSucursales_ElementoSeleccionado);
            }
        }

        /// <summary>
        /// Runs before the persistence control saves the entity; sends the whole loan with the
        /// grid's current rows, and once the server answers, the busy indicator is cleared and the
        /// button bar is updated with ModificarBarra(false).
        /// </summary>
        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
          
            prestamoActual.PrestamoDetalles = gridDetalle.ObtenerListaDatos();
            busy_pago_prestamo.IsBusy = true;
            new AjaxRequest
            {
                Uri = "Tesoreria/GuardarPagosPrestamo",
                Params = new Dictionary<string, object> { { "prestamo", JsonManager.ConvertObjectToJSON(prestamoActual) } },                
                AjaxResponse = new UploadStringCompletedEventHandler((se, ar) =>
                {
                    busy_pago_prestamo.IsBusy = false;
                    PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                })
            }.Request();
        }

        private void LabelEditarFormato_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the report editor with the argument 3; its close handler does nothing.
            var rep = new Reporteador(3);
            rep.CerroVentana += new EventHandler((s, a) =>
            {
            });
            rep.Show();
        }

        private void cboSucursales_ElementoSeleccionado(object sender, EventArgs e)
        {
         

            BuscarPrestamosConSaldo();
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Print opens the chequeras printing popup with null and 1 as its arguments.
            PopupImpresionChequeras impresion = new PopupImpresionChequeras(null,1);
            impresion.Show();
        }
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Waits 1000 ms, once, before preselecting the connection's company and loading its
            // branches.
            Tools.TimerUnaSolaVez(1000, new EventHandler( (ss,aa) =>
            {
                cboEmpresas.SelectedId = Principal.DatosConexion.idEmpresa;
                cboSucursales.Recargar("entidad.Empresa.Id =" + Principal.DatosConexion.idEmpresa, new EventHandler((sss, aaa) =>
                {
                    if (((ListaConsultaGenerica)cboSucursales.ItemsSource).Count() == 1)
                    {
                        // With a single branch, the Id is set directly and the loan search is
                        // called here explicitly instead of through SeleccionarPrimerItem;
                        // otherwise focus is passed with Foco(1), not the Foco(0) used by the
                        // company handler.
                        cboSucursales.SelectedId = ((ListaConsultaGenerica)cboSucursales.ItemsSource)[0].Id;
                        BuscarPrestamosConSaldo();
                    }
                    else
                    {
                        cboSucursales.Foco(1);
                    }
                }));
            }));              
        }
       
        public void CalcularTotales()
        {
            // Sums Saldo over every grid row and formats it with grouping and two decimals, for
            // example 12345.5 becomes "Saldo = 12,345.50" using the current culture's separators.
            lblTotales.Text = "Saldo = " + ((ListaPrestamoDetalle)gridDetalle.ObtenerListaDatos()).Sum(p => (p.Saldo)).ToString("#,##0.00");
        }
        
        /// <summary>
        /// Loads the XAML and resolves the named controls; _contentLoaded makes any later call
        /// return immediately, so the controls are looked up only once.
        /// </summary>
        public void InitializeComponent()
        {
            if (_contentLoaded)
            {
                return;
            }
            _contentLoaded = true;

            System.Windows.Application.LoadComponent(this, new System.Uri("/SuperADMINISTRADOR.UI;component/Tesoreria/CapturaPagoPrestamos.xaml", System.UriKind.Relative));
            this.busy_pago_prestamo = ((System.Windows.Controls.BusyIndicator)(this.FindName("busy_pago_prestamo")));
            this.LayoutRoot_Fuente = ((System.Windows.Controls.Grid)(this.FindName("LayoutRoot_Fuente")));
            this.fieldset1 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset1")));
            this.cboClave = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboClave")));
            this.fieldset3 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset3")));
            this.ctrlAP = ((VelleLio.Silverlight.Controls.AdministradorPersistencia)(this.FindName("ctrlAP")));
            this.etiqueta5 = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("etiqueta5")));
            this.cboEmpresas = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboEmpresas")));
            this.cboSucursales = ((VelleLio.Silverlight.Controls.ComboText)(this.FindName("cboSucursales")));
            this.gridDetalle = ((VelleLio.Silverlight.Controls.ctrlGrid)(this.FindName("gridDetalle")));
            this.lblTotales = ((VelleLio.Silverlight.Controls.Etiqueta)(this.FindName("lblTotales")));
            this.fieldset2 = ((VelleLio.Silverlight.Controls.Fieldset)(this.FindName("fieldset2")));
            this.txtFormaPago = ((VelleLio.Silverlight.Controls.CajaTexto)(this.FindName("txtFormaPago")));
            this.txtFechaEmision = ((VelleLio.Silverlight.Controls.ctrlFecha)(this.FindName("txtFechaEmision")));
        }

        private void cboBanco_Loaded(object sender, RoutedEventArgs e)
        {            
        }     

        /// <summary>
        /// Looked up again on every access by walking the parent chain, not cached; it returns null
        /// when no PaginaBase ancestor exists.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this);
            }
        }

        /// <summary>
        /// Resolves the Principal ancestor on each access; it is used to open other screens and to
        /// read the connection's company.
        /// </summary>
        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this);
            }
        }

        private void PaginaBase_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
