/*
 * Drives a Silverlight capture page for indirect-cost movements. The constructor configures the
 * page's Pmanager for the movement detail entity and wires the control events. On first Loaded the
 * page subscribes to the base page's FormComplete; that handler hooks printing, asks Pmanager for
 * an entity, reloads branches for the session company and then fills header defaults. Leaving the
 * folio box sends an HTTP lookup by company, branch, date and folio. The response either binds the
 * found movement in edit mode, or binds a blank entity in new mode and restores the header values
 * the user had typed. Hyperlink handlers open related screens or generic catalog dialogs, and
 * printing opens a verifier screen with a pipe-joined filter.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Utilerias;
using SuperADMINISTRADOR.UI.Core;
using System.Net;
using VelleLio.Silverlight.Controls.DatePickerEditor;

namespace SuperADMINISTRADOR.UI.Produccion
{
    public partial class CapturadeMovimientosdeCostosIndirectos : PaginaBase
    {
        /// <summary>
        /// Snapshot of company, branch and date taken at the start of a lookup, so the header can
        /// be put back after the response replaces the bound entity.
        /// </summary>
        int _pidEmpresa = 0;
        int _pidSucursal = 0;
        DateTime _pfechas;
        /// <summary>
        /// Walks up from this control on every access to find the enclosing PaginaBase; the result
        /// is not cached.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get { return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, ""); }
        }

        /// <summary>
        /// Resolves the enclosing Home.Principal the same way as Principal below; both are used to
        /// open other screens and to read the session's DatosConexion.
        /// </summary>
        private Home.Principal PaginaPrincipal
        {
            get { return (Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, ""); }
        }

        private Home.Principal Principal { get { return ((Home.Principal)AdministradorPersistencia.ObtenerPadre(typeof(Home.Principal), this, "")); } }
        /// <summary>
        /// Folio text captured with the other snapshot fields and written back into
        /// txtNumeroMovimiento when no existing movement is returned.
        /// </summary>
        private string _pFolio = "";
        /// <summary>
        /// Starts true and is cleared by the first Loaded, so a repeated Loaded event does not add
        /// a second FormComplete handler.
        /// </summary>
        private bool cargandoForma = true;
        public CapturadeMovimientosdeCostosIndirectos()
        {
            InitializeComponent();
            // Configures Pmanager before any handler that depends on its entity types or busy
            // indicator can run.
            InicializarAP();
            this.Loaded += new RoutedEventHandler(CapturadeMovimientosdeCostosIndirectos_Loaded);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);
            // Moving forward out of the folio box is what triggers the lookup; no button starts
            // it.
            txtNumeroMovimiento.OnControlAdelante += new EventHandler(txtNumeroMovimiento_OnControlAdelante); 
        }

        void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Rebuilds the branch list filtered to the chosen company, e.g. company 3 gives the
            // filter "entidad.Empresa.Id=3", and moves focus to the branch combo only once the
            // reload callback fires.
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), delegate(object ss, EventArgs aa)
            {
                cboSucursal.Foco();
            });
        }

        void txtNumeroMovimiento_OnControlAdelante(object sender, EventArgs e)
        {
            buscarMovimientodeCostoPorFolio();
        }

        void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // The print button is hooked here rather than in the constructor because PaginaBase is
            // found through the visual tree, which is searched only after the form has completed.
            PaginaBase.btnImprimir_onClick += new EventHandler(PaginaBase_btnImprimir_onClick);
            // Requests the entity by the Clave property with key 0, showing the busy indicator.
            // When it completes, branches are reloaded for the session company, and header
            // defaults are applied only inside that reload callback.
            Pmanager.ObtenerEntidad(enumTipoBusquedaEntidad.Clave, 0, "Clave", busy_CapturaCostosIndirectos, delegate(object s, EventArgs a)
            {
                cboSucursal.Recargar("entidad.Empresa.Id=" + Principal.DatosConexion.idEmpresa.ToString(), delegate(object ss, EventArgs aa)
                {
                    CargarDatosCabecera();
                });
            },0);
        }

        /// <summary>
        /// Fills only the header parts that are empty: a null Empresa or Sucursal takes the
        /// session's ids, and an unset date takes the current time. Fields already loaded are left
        /// alone, and focus always ends on the date picker.
        /// </summary>
        private void CargarDatosCabecera()
        {
            if (((CostoDirectosIndirectosMovimientoDetalle)Pmanager.Entidad).Empresa == null)
            {
                ((CostoDirectosIndirectosMovimientoDetalle)Pmanager.Entidad).Empresa = new EmpresaDTO()
                {
                    Id = Principal.DatosConexion.idEmpresa
                };
                // Sets the combo as well as the entity, so the visible selection agrees with the
                // new default.
                cboEmpresa.SelectedId = Principal.DatosConexion.idEmpresa;
            }
            if (((CostoDirectosIndirectosMovimientoDetalle)Pmanager.Entidad).Sucursal == null)
            {
                ((CostoDirectosIndirectosMovimientoDetalle)Pmanager.Entidad).Sucursal = new SucursalDTO()
                {
                    Id = Principal.DatosConexion.idSucursal
                };
                cboSucursal.SelectedId = Principal.DatosConexion.idSucursal;
            }
            // A DateTime that was never assigned is DateTime.MinValue, which formats as
            // "00010101". Only that case is replaced with now.
            if (((CostoDirectosIndirectosMovimientoDetalle)Pmanager.Entidad).Fecha.ToString("yyyyMMdd") == "00010101")
            {
                ((CostoDirectosIndirectosMovimientoDetalle)Pmanager.Entidad).Fecha = DateTime.Now;
                cfFechaDesde.Fecha = DateTime.Now;
            }
            cfFechaDesde.Foco();
        }

        private void CapturadeMovimientosdeCostosIndirectos_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargandoForma)
            {
                // Hooks FormComplete before setting the help page; the later null check does not
                // protect this line.
                PaginaBase.RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
                if (PaginaBase != null)
                {
                    PaginaBase.AyudaPagina = "Ayuda12-08Produccion-CapturaCostosIndirectosBatch.htm";
                }
                cargandoForma = false;
            }
        }

        /// <summary>
        /// Runs when Pmanager finishes a search. It rebinds the form to the found entity, refreshes
        /// the record total and then reapplies header defaults for any empty fields.
        /// </summary>
        private void Pmanager_ResultadoBusqueda(object sender, EventArgs e)
        {
            LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
            Pmanager.TotalRegistros();
            CargarDatosCabecera();
        }

        /// <summary>
        /// Declares the entity and list types Pmanager works with, the names of the focus and key
        /// controls, and "Clave" as the key property. It also subscribes the manager's result
        /// events.
        /// </summary>
        void InicializarAP()
        {
            Pmanager.Busy = busy_CapturaCostosIndirectos;
            Pmanager.TipoEntidad = typeof(CostoDirectosIndirectosMovimientoDetalle);
            Pmanager.TipoEntidadLista = typeof(ListaCostoDirectosIndirectosMovimientoDetalle);
            Pmanager.ControlFoco = "cboEmpresa";
            Pmanager.ControlClave = "txtNumeroMovimiento";
            Pmanager.PropiedadClave = "Clave";
            Pmanager.ResultadoObtenerBusquedaGenerica += delegate(object s, EventArgs a)
            {
                // Opens the shared generic search dialog for the manager that raised the event,
                // under this screen's title.
                Servicios.ServiciosBusquedaGenerica.MostrarBusquedaGenerica((AdministradorPersistencia)s, "Produccion-Captura Costos Indirectos");
            };
            Pmanager.ResultadoClaveSiguiente += delegate(object s, EventArgs a)
            {
                // After the next key is obtained, focus skips to the date picker.
                cfFechaDesde.Foco();
            };

            Pmanager.ResultadoBusqueda += new EventHandler(Pmanager_ResultadoBusqueda);
        }

        /// <summary>
        /// Looks up one movement by company, branch, date and folio. It snapshots the header first
        /// because both response branches replace Pmanager.Entidad and may rebind the form.
        /// </summary>
        void buscarMovimientodeCostoPorFolio()
        {
            // Rejects a blank date text or the text "01/01/1". It shows an error alert and
            // refocuses the date picker after the user accepts, and no request is sent.
            if (cfFechaDesde.Text == "01/01/1" || cfFechaDesde.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate(object a, EventArgs s)
                {
                    cfFechaDesde.Foco(80);
                });
                return;
            }
            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            _pfechas = cfFechaDesde.Fecha.Value;
            _pFolio = txtNumeroMovimiento.Text;
            // The date defaults to now. When the picker has no value, now is also written back to
            // the picker so the screen shows the date that was sent.
            DateTime fecha = DateTime.Now;
            if (cfFechaDesde.Fecha.HasValue)
            {
                fecha = cfFechaDesde.Fecha.Value;
            }
            else
            {
                cfFechaDesde.Fecha = DateTime.Now;
            }
            // Set here and cleared in both branches of the response handler.
            busy_CapturaCostosIndirectos.IsBusy = true;

            AjaxRequest ajax = new AjaxRequest();
            ajax.Uri = "Produccion/ObtenerMovimientoCostoIndirectoPorPropiedades";
            // The date is sent as yyyy-MM-dd, e.g. 5 March 2024 becomes "2024-03-05". The folio is
            // sent as an integer parsed from the text box, and the ids are taken from the combos.
            ajax.Params = new Dictionary<string, object>()
             {
               { "idEmpresa",cboEmpresa.SelectedId},
               { "idSucursal",cboSucursal.SelectedId },
               { "fecha",fecha.ToString("yyyy-MM-dd")},
               { "folio",int.Parse(txtNumeroMovimiento.Text )}
             };
            ajax.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
            {
                // Any non-empty response other than the two not-found messages is treated as the
                // JSON of a movement.
                if (!string.IsNullOrEmpty(a.Result) && a.Result != "Producción no encontrada" && a.Result != "Movimiento de Costo Indirecto no encontrado")
                {
                    CostoDirectosIndirectosMovimientoDetalle us = (CostoDirectosIndirectosMovimientoDetalle)JsonManager.ConvertJsonToObject(typeof(CostoDirectosIndirectosMovimientoDetalle), a.Result);

                    if (us.DescripcionGasto != null)
                    {
                        // Turns the "_comilla_" token back into a double quote. For example, "tubo
                        // 2_comilla_" becomes "tubo 2\"".
                        us.DescripcionGasto = us.DescripcionGasto.Replace("_comilla_", "\"");
                    }
                    Pmanager.Entidad = us;
                    // IdAnterior is only updated for a movement that has a database id, so a zero
                    // id leaves the previous value in place.
                    if (((CostoDirectosIndirectosMovimientoDetalle)Pmanager.Entidad).Id != 0)
                    {
                        Pmanager.IdAnterior = ((CostoDirectosIndirectosMovimientoDetalle)Pmanager.Entidad).Id;
                    }
                    LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                    // A nonzero id means the movement exists: the new action is hidden and the
                    // toolbar is switched with ModificarBarra(false). Otherwise the page stays in
                    // new mode, and the snapshot values are written back into the header controls.
                    if (us.Id != 0)
                    {
                        Pmanager.OcultarNuevo();
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                    }
                    else
                    {
                        Pmanager.MostrarNuevo();
                        cboEmpresa.SelectedId = _pidEmpresa;
                        cboSucursal.SelectedId = _pidSucursal;
                        cfFechaDesde.Fecha = _pfechas;
                        txtNumeroMovimiento.Text = _pFolio;
                    }
                    busy_CapturaCostosIndirectos.IsBusy = false;
                }
                else
                {
                    // When nothing is found, a blank entity is bound in new mode, and the company,
                    // branch, date and folio the user entered are restored so they can be
                    // captured.
                    CostoDirectosIndirectosMovimientoDetalle moti = new CostoDirectosIndirectosMovimientoDetalle();
                    Pmanager.Entidad = moti;
                    LayoutRoot_Fuente.DataContext = Pmanager.Entidad;
                    Pmanager.MostrarNuevo();
                    cboEmpresa.SelectedId = _pidEmpresa;
                    cboSucursal.SelectedId = _pidSucursal;
                    cfFechaDesde.Fecha = _pfechas;
                    txtNumeroMovimiento.Text = _pFolio;
                    busy_CapturaCostosIndirectos.IsBusy = false;
                }

            };
            // The request is asynchronous; everything after the lookup happens in AjaxResponse.
            ajax.Request();
        }


        private void cboEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the named screen through the main page; the next three handlers do the same
            // for branches, suppliers and banks.
            PaginaPrincipal.AbrirPantalla("Empresas");
        }

        private void cboSucursal_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Sucursales");
        }

        private void cboClase_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Proveedores/Acreedores");
        }

        private void cboBanco_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PaginaPrincipal.AbrirPantalla("Bancos");
        }

        /// <summary>
        /// Builds a three-column catalog (unique two-character Clave, Nombre, Descripción) and
        /// shows it as a generic catalog dialog attached to cboTipoProducto.
        /// </summary>
        private void cboTipoProducto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ListaColumnaGrid lstColumnasCatTipoProdTerm = new ListaColumnaGrid();
            lstColumnasCatTipoProdTerm.Add(new ColumnaGrid() { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, PropiedadMapeo = "Clave" });
            lstColumnasCatTipoProdTerm.Add(new ColumnaGrid() { Encabezado = "Nombre", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, EsObligatorio = false, Longitud = 50, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, Width = 225, PropiedadMapeo = "Nombre" });
            lstColumnasCatTipoProdTerm.Add(new ColumnaGrid() { Encabezado = "Descripción", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, EsObligatorio = false, Longitud = 500, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, Width = 240, PropiedadMapeo = "Descripcion" });

            ctrlCatalogoGenerico CatalogoTipoProdTerm = new ctrlCatalogoGenerico(cboTipoProducto)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Tipo de Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                Columnas = lstColumnasCatTipoProdTerm,
                CampoOrdenar = "Clave",
                EtiquetaClave = "Tipo de Producto Terminado",
                EtiquetaTotales = "Tipo de Productos Terminado ",
                Width = 700,
                TituloReporte = "Tipo de Producto Terminado ",
                TipoEntidadLista = typeof(ListaTipoProductoTerminado),
                TipoEntidad = typeof(TipoProductoTerminado)
            };

            CatalogoTipoProdTerm.Show();
        }

        /// <summary>
        /// Same layout as the product-type catalog, but bound to cboUbicacionProducto and the
        /// product location entity types.
        /// </summary>
        private void cboUbicacionProducto_Hipervinculo_onClick(object sender, EventArgs e)
        {
            ListaColumnaGrid lstColumnasCatUbicacionProdTerm = new ListaColumnaGrid();
            lstColumnasCatUbicacionProdTerm.Add(new ColumnaGrid() { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, PropiedadMapeo = "Clave" });
            lstColumnasCatUbicacionProdTerm.Add(new ColumnaGrid() { Encabezado = "Nombre", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, EsObligatorio = false, Longitud = 50, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, Width = 225, PropiedadMapeo = "Nombre" });
            lstColumnasCatUbicacionProdTerm.Add(new ColumnaGrid() { Encabezado = "Descripción", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, EsObligatorio = false, Longitud = 500, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, Width = 240, PropiedadMapeo = "Descripcion" });

            ctrlCatalogoGenerico CatalogoUbicacionTipoProdTerm = new ctrlCatalogoGenerico(cboUbicacionProducto)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Ubicación del Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                Columnas = lstColumnasCatUbicacionProdTerm,
                CampoOrdenar = "Clave",
                EtiquetaClave = "Ubicación del Producto Terminado",
                EtiquetaTotales = "Ubicaciones del Producto Terminado ",
                Width = 700,
                TituloReporte = "Ubicación del Producto Terminado ",
                TipoEntidadLista = typeof(ListaUbicacionProductoTerminado),
                TipoEntidad = typeof(UbicacionProductoTerminado)
            };

            CatalogoUbicacionTipoProdTerm.Show();
        }

        /// <summary>
        /// Shows the cost catalog bound to cboCostoIndirecto. Tipo de costo is a required combo
        /// with the values Directo and Indirecto, and Unidad edits UnidadMedida.Id while displaying
        /// the unit's Nombre.
        /// </summary>
        private void cboCostoIndirecto_Hipervinculo_onClick_1(object sender, EventArgs e)
        {
            ListaColumnaGrid lstColumnasCatTipoProd = new ListaColumnaGrid();
            lstColumnasCatTipoProd.Add(new ColumnaGrid() { Unico = true, TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, PropiedadMapeo = "Clave" });
            lstColumnasCatTipoProd.Add(new ColumnaGrid() { Encabezado = "Nombre", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, EsObligatorio = false, Longitud = 50, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, Width = 140, PropiedadMapeo = "Nombre" });
            lstColumnasCatTipoProd.Add(new ColumnaGrid() { Encabezado = "Tipo de costo", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.ComboTextoAlfanumerico, CamporMostrarPropiedad = "Nombre", EsObligatorio = true, Longitud = 1, ValoresCombo = "Directo|Indirecto", TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, Width = 100, PropiedadMapeo = "TipoCosto", Render = "TipoCostoRender" });
            lstColumnasCatTipoProd.Add(new ColumnaGrid() { Encabezado = "Costo Unitario", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, EsObligatorio = false, Longitud = 20, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.AlfanumericoEspecial, Width = 85, PropiedadMapeo = "CostoUnitario", Render = "CostoUnitarioRender" });
            lstColumnasCatTipoProd.Add(new ColumnaGrid() { Encabezado = "Unidad", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.ComboTextoAlfanumerico, Entidad = "UnidadMedida", EsObligatorio = false, Longitud = 30, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, Width = 100, PropiedadMapeo = "UnidadMedida.Id", CamporMostrarPropiedad = "Nombre", Render = "unidadMedidaRender" });
            lstColumnasCatTipoProd.Add(new ColumnaGrid() { Encabezado = "Descripción", TipoEditor = VelleLio.Silverlight.Controls.Core.enumTipoEditor.CajaTextoAlfabetico, EsObligatorio = false, Longitud = 500, TipoDato = VelleLio.Silverlight.Controls.enumTipoDato.Alfanumerico, Width = 180, PropiedadMapeo = "Descripcion" });

            ctrlCatalogoGenerico CatalogoTipoProd = new ctrlCatalogoGenerico(cboCostoIndirecto)
            {
                Icono = new Image { Source = new BitmapImage(new Uri("../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Costos Directos e Indirectos del Producto Terminado (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                Columnas = lstColumnasCatTipoProd,
                CampoOrdenar = "Clave",
                EtiquetaClave = "Costos Directos e Indirectos del Producto Terminado",
                EtiquetaTotales = "Costos Directos e Indirectos del Producto Terminado ",
                Width = 700,
                TituloReporte = "Costos Directos e Indirectos Producto Terminado ",
                TipoEntidadLista = typeof(ListaCostoDirectoIndirecto),
                TipoEntidad = typeof(CostoDirectoIndirecto)
            };

            CatalogoTipoProd.Show();
        }

        /// <summary>
        /// Builds the filter from the visible header texts joined with "|". For example, company A,
        /// branch B and folio 12 give "A|B|&lt;short date&gt;|12", where the date uses the current
        /// culture's short format. It then opens the verifier screen with that filter.
        /// </summary>
        private void Imprimir()
        {
            string Valores = cboEmpresa.Text + "|" + cboSucursal.Text + "|" + cfFechaDesde.Fecha.Value.ToShortDateString() + "|" + txtNumeroMovimiento.Text;

            PaginaPrincipal.AbrirPantalla("Verificador de Costos Indirectos", Filtro: Valores);

        }

        /// <summary>
        /// Subscribed in RequestManager_FormComplete; delegates to Imprimir.
        /// </summary>
        void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            Imprimir();
        }




    }
}
