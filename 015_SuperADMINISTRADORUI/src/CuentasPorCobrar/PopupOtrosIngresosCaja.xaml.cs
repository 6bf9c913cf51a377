/*
 * Captures a cash "other income/expense" record (a header plus detail rows) for a company, branch,
 * voucher type and date range, loading it from and saving it to the server through AjaxRequest.
 * The constructor stores the caller's filters and wires toolbar, combo and grid events, while
 * filling the fields waits for RequestManager's FormComplete event. Fetched JSON becomes the
 * DataContext of LayoutRoot_Fuente, and its Detalle list becomes the grid source. An empty reply
 * or a successful delete resets the form to a blank record. Saving posts the header ids,
 * dd/MM/yyyy dates and the grid rows as JSON, then closes the popup on success.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Imaging;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using System.Collections.Generic;
using VelleLio.ToolBar;
using VelleLio.Silverlight.Controls.Core;
using System.Net;

namespace SuperADMINISTRADOR.UI.CuentasPorCobrar
{
    public partial class PopupOtrosIngresosCaja : Popup
    {
        #region Propiedades

        /// <summary>
        /// Caller's company and branch ids. FormComplete applies them to the combos, and
        /// NuevoRegistro uses them for a blank record instead of the current combo selections.
        /// </summary>
        private int _idEmpresa;
        private int _idSucursal;
        /// <summary>
        /// Initial date range. It fills the date boxes and seeds a blank record; fetch and save
        /// read the date boxes instead.
        /// </summary>
        private DateTime _fechaInicio;
        private DateTime _fechaFin;
        /// <summary>
        /// Income or expense mode. Egreso changes the title, the int value filters the concept
        /// combo and is sent to the fetch call.
        /// </summary>
        private enumTipoConcepto _tipo;
        /// <summary>
        /// Voucher-type key from the caller. It is used for preselection only when it holds no ','
        /// and no '-'; an empty value means the user must pick the type.
        /// </summary>
        private string _tipoCom = "";

        #endregion
        
        #region Constructores

        /// <summary>
        /// Only Egreso replaces the title; any other value keeps the popup's existing Titulo.
        /// </summary>
        public PopupOtrosIngresosCaja(int idEmpresa, int idSucursal, string tipoComprobante, DateTime fechaInicio, DateTime fechaFin, enumTipoConcepto tipo)
        {
            InitializeComponent();

            _idEmpresa = idEmpresa;
            _idSucursal = idSucursal;

            _fechaInicio = fechaInicio;
            _fechaFin = fechaFin;
            _tipo = tipo;
            if (tipo == enumTipoConcepto.Egreso)
            {
                this.Titulo = "Otros egresos de caja";
            }
            _tipoCom = tipoComprobante;


            // Print is hidden, while delete, save, new and exit stay available.
            barra.MostrarBoton(enumTipoBoton.Imprimir, false);
            barra.MostrarBoton(enumTipoBoton.Eliminar, true);
            barra.MostrarBoton(enumTipoBoton.Grabar, true);
            barra.MostrarBoton(enumTipoBoton.Nuevo, true);
            barra.MostrarBoton(enumTipoBoton.Salir, true);

            this.cboEmpresas.ElementoSeleccionado += new EventHandler(cboEmpresas_ElementoSeleccionado);
            this.barra.btnEliminar_onClick += new EventHandler(barra_btnEliminar_onClick);
            this.grdDetalle.DespuesEliminarRegistro += new EventHandler(grdDetalle_DespuesEliminarRegistro);
            this.barra.btnGrabar_onClick += new EventHandler(barra_btnGrabar_onClick);
            this.barra.btnSalir_onClick += new EventHandler(barra_btnSalir_onClick);

            this.grdDetalle.TipoEntidadCaptura = typeof(OtroIngresoEgresoCajaDetalle);
            this.grdDetalle.TipoEntidadCapturaLista = typeof(ListaOtroIngresoEgresoCajaDetalle);
            this.grdDetalle.FinEdicionRenglon += new EventHandler(grdDetalle_FinEdicionRenglon);
            this.grdDetalle.InicioEdicion += new EventHandler(grdDetalle_InicioEdicion);
            this.grdDetalle.HipervinculoColumnaClic += new EventHandler(grdDetalle_HipervinculoColumnaClic);
            this.cboTipoComprobante.ElementoSeleccionado += new EventHandler(cboTipoComprobante_ElementoSeleccionado);

            this.Loaded += new RoutedEventHandler(PopupOtrosIngresosCaja_Loaded);

            // Loading the combos and dates is deferred to this event, so the stored filters are
            // applied only after the form reports completion.
            RequestManager.FormComplete += new EventHandler(RequestManager_FormComplete);
        }

        /// <summary>
        /// Passes true to ModificarBarra after a row delete; a successful save passes false.
        /// </summary>
        void grdDetalle_DespuesEliminarRegistro(object sender, EventArgs e)
        {
            barra.ModificarBarra(true);
        }

        /// <summary>
        /// Reloads branches for the chosen company, e.g. company 3 gives the filter
        /// "entidad.Empresa.Id = 3", then focuses the branch combo once the reload finishes.
        /// </summary>
        void cboEmpresas_ElementoSeleccionado(object sender, EventArgs e)
        {
            cboSucursales.Recargar("entidad.Empresa.Id = " + cboEmpresas.SelectedId, delegate(object s, EventArgs a)
            {
                cboSucursales.Foco(0);
            }, null, "0");
        }

        private void grdDetalle_HipervinculoColumnaClic(object sender, EventArgs e)
        {
            AbrirCatalogoConceptos();
        }

        /// <summary>
        /// Deletes only if the user answers with button id1. The id comes from the current
        /// DataContext, so a record must be loaded. Success resets to a blank record, and failure
        /// shows the server's message.
        /// </summary>
        void barra_btnEliminar_onClick(object sender, EventArgs e)
        {
            CajaAlerta.Mostrar("¿Esta seguro de eliminar el registro?", enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.SiNo, delegate(object ss, EventArgs aa)
            {
                if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.id1))
                {
                    AjaxRequest ajaxRequest = new AjaxRequest();
                    ajaxRequest.Uri = "Control/EliminarEntidad";
                    ajaxRequest.Params = new Dictionary<string, dynamic>()
                    {
                        {"entidad", "OtroIngresoEgresoCaja"},
                        {"id", ((OtroIngresoEgresoCaja)((FrameworkElement)LayoutRoot_Fuente).DataContext).Id}
                    };

                    ajaxRequest.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                    {
                        ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                        if (serverResult.success)
                            NuevoRegistro();
                        else
                            CajaAlerta.Mostrar(serverResult.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, null,"","_Aceptar","_Si","_No","_Cancelar",270,null);
                    };

                    ajaxRequest.Request();
                }
            },"", "_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
        }

        /// <summary>
        /// Any voucher-type change refetches the record using the current combos and date boxes.
        /// </summary>
        void cboTipoComprobante_ElementoSeleccionado(object sender, EventArgs e)
        {
            ObtenerIngresoEgreso();
        }

        void barra_btnSalir_onClick(object sender, EventArgs e)
        {
            this.Close();
        }

        void barra_btnGrabar_onClick(object sender, EventArgs e)
        {
            Grabar();
        }

        /// <summary>
        /// Before a row is edited, the concept combo (column 2) is limited to concepts of the
        /// current mode, using a filter such as "entidad.Tipo.Id =" followed by the enum's int
        /// value.
        /// </summary>
        void grdDetalle_InicioEdicion(object sender, EventArgs e)
        {
            ComboText cbo = (ComboText)grdDetalle.ObtenerControlColumna(2);
            cbo.Recargar("entidad.Tipo.Id =" + ((int)_tipo).ToString(), null, null, "0");
        }

        /// <summary>
        /// When a row edit ends, copies the visible text of each combo with a selection (SelectedId
        /// &gt; 0) into the Nombre of the matching nested object. Column 0 maps to Chequera, 1 to
        /// Metodo and 2 to Concepto. These objects must already exist on the row.
        /// </summary>
        void grdDetalle_FinEdicionRenglon(object sender, EventArgs e)
        {
            ComboText cbo = (ComboText)grdDetalle.ObtenerControlColumna(0);

            if (cbo.SelectedId > 0)
            {
                ((OtroIngresoEgresoCajaDetalle)grdDetalle.ItemSeleccionado).Chequera.Nombre = cbo.Text;
            }

            cbo = (ComboText)grdDetalle.ObtenerControlColumna(1);

            if (cbo.SelectedId > 0)
            {
                ((OtroIngresoEgresoCajaDetalle)grdDetalle.ItemSeleccionado).Metodo.Nombre = cbo.Text;
            }

            cbo = (ComboText)grdDetalle.ObtenerControlColumna(2);

            if (cbo.SelectedId > 0)
            {
                ((OtroIngresoEgresoCajaDetalle)grdDetalle.ItemSeleccionado).Concepto.Nombre = cbo.Text;
            }
        }

        /// <summary>
        /// Sets the company first and reloads branches for the stored company id. The branch, dates
        /// and empty grid are set only in the reload callback, after the branch list exists.
        /// </summary>
        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            cboEmpresas.SelectedId = _idEmpresa;

            cboSucursales.Recargar("entidad.Empresa.Id = " + _idEmpresa, delegate(object s, EventArgs a)
            {
                cboSucursales.SelectedId = _idSucursal;

                txtFechaInicio.Fecha = _fechaInicio;
                txtFechaFin.Fecha = _fechaFin;
                
                grdDetalle.FuenteDatos = new ListaOtroIngresoEgresoCajaDetalle();

                // Waits 800 ms before touching the voucher combo. A single key such as "F" is
                // selected and fetched. An empty key focuses the combo. A key like "F,N" or "F-N"
                // does nothing.
                Tools.TimerUnaSolaVez(800, delegate(object x, EventArgs y)
                {
                    if (!string.IsNullOrEmpty(_tipoCom))
                    {
                        if (_tipoCom.IndexOf(',') == -1 && _tipoCom.IndexOf('-') == -1)
                        {
                            cboTipoComprobante.SelectByProperty("Clave", _tipoCom, true);
                            ObtenerIngresoEgreso();
                        }
                    }
                    else
                    {
                        cboTipoComprobante.Foco(0);
                    }
                });

            }, null, "0");
        }

        void PopupOtrosIngresosCaja_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// Opens the generic ConceptoCaja catalog with three columns: a required unique name up to
        /// 30 characters, a required Ingreso/Egreso type combo bound to Tipo.Id and rendered from
        /// Tipo.Nombre, and an optional accounting code up to 50 characters.
        /// </summary>
        private void AbrirCatalogoConceptos()
        {
            ctrlCatalogoGenerico ctaBan = new ctrlCatalogoGenerico(null)
            {
                Icono = new Image { Source = new BitmapImage(new Uri(Tools.ServerUri() + "Content/css/iconos/house.png", UriKind.RelativeOrAbsolute)) },
                Titulo = "Conceptos otros Ingresos/Egresos (Altas, Bajas, Cambios, Consulta y/o Impresión)",
                CampoOrdenar = "Clave",
                Width = 660,
                EtiquetaClave = "Conceptos",
                EtiquetaTotales = "Conceptos",
                TituloReporte = "Conceptos",
                TipoEntidad = typeof(ConceptoCaja),
                TipoEntidadLista = typeof(ListaConceptoCaja),
                Columnas = new ListaColumnaGrid()
                        {
                            new ColumnaGrid(){ TextoAyuda = "Nombre del Concepto (30 caracteres). Ejemplos: Nómina, Prestamo Sucursal.",TextoObligatorio = "Debe de indicar el nombre.",
                                Unico=true, TipoEditor = enumTipoEditor.TextBox, Encabezado="Nombre", EsObligatorio = true, Longitud=30, TipoDato = enumTipoDato.Texto, Width = 120, PropiedadMapeo ="Nombre"},
                            new ColumnaGrid(){ TextoAyuda = "Tipo de Concepto: Ingreso o Egreso.",CampoMostrarLista="Nombre",CamporMostrarPropiedad="Nombre",
                                TextoObligatorio = "Debe de indicar el Tipo de Concepto.", TipoEditor = enumTipoEditor.ComboBox, Entidad = "TipoConceptoCaja", Encabezado="Tipo", EsObligatorio = true, Longitud=30, TipoDato = enumTipoDato.Texto, Width = 60, PropiedadMapeo ="Tipo.Id",Render="Tipo.Nombre"},
                            new ColumnaGrid(){ TextoAyuda = "Código contable (50 caracteres).",  TipoEditor = enumTipoEditor.TextBox, Encabezado="Código Contable", Longitud=50, TipoDato = enumTipoDato.Texto, Width = 120, PropiedadMapeo ="CodigoContable"}
                        }
            };

            // Column 1 is the type combo. Its text is copied into Tipo.Nombre so the Render path
            // "Tipo.Nombre" shows it. Tipo is created first when the row has none.
            ctaBan.GridCaptura.FinEdicionRenglon += new EventHandler(delegate(object s, EventArgs a)
            {
                ComboText cbo = (ComboText)ctaBan.GridCaptura.ObtenerControlColumna(1);

                if (cbo.SelectedId > 0)
                {
                    if (((ConceptoCaja)ctaBan.GridCaptura.ItemSeleccionado).Tipo == null)
                        ((ConceptoCaja)ctaBan.GridCaptura.ItemSeleccionado).Tipo = new TipoConceptoCaja();

                    ((ConceptoCaja)ctaBan.GridCaptura.ItemSeleccionado).Tipo.Nombre = cbo.Text;
                }
            });

            ctaBan.Show();
        }

        /// <summary>
        /// Fetches the record matching the current company, branch, voucher type, date boxes and
        /// mode. Both date boxes must hold a value, because Fecha.Value is read directly.
        /// </summary>
        private void ObtenerIngresoEgreso()
        {
            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/ObtenerOtroIngresoEgresoCaja",
                Params = new Dictionary<string, dynamic>()
                {
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"idTipoComprobante", cboTipoComprobante.SelectedId},
                    {"fechaInicio", txtFechaInicio.Fecha.Value.ToString("dd/MM/yyyy")},
                    {"fechaFin", txtFechaFin.Fecha.Value.ToString("dd/MM/yyyy")},
                    {"tipo", (int)_tipo}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);

                    // Any non-empty reply is deserialized as an OtroIngresoEgresoCaja. Its Detalle
                    // list becomes the grid source and row 1 is selected. An empty reply starts a
                    // blank record.
                    if (!string.IsNullOrEmpty(a.Result))
                    {
                        ((FrameworkElement)LayoutRoot_Fuente).DataContext = (OtroIngresoEgresoCaja)JsonManager.ConvertJsonToObject(typeof(OtroIngresoEgresoCaja), a.Result);
                        grdDetalle.FuenteDatos = ((OtroIngresoEgresoCaja)((FrameworkElement)LayoutRoot_Fuente).DataContext).Detalle;
                        grdDetalle.SeleccionarRenglon(1);
                    }
                    else
                        NuevoRegistro();
                }
            }.Request();
        }

        /// <summary>
        /// Builds the blank record from the constructor values. The voucher type is set only when
        /// _tipoCom is a single key; it then takes the id that the combo selects for that Clave.
        /// </summary>
        private void NuevoRegistro()
        {
            OtroIngresoEgresoCaja oi = new OtroIngresoEgresoCaja()
            {
                Empresa = new EmpresaDTO { Id = _idEmpresa },
                Sucursal = new SucursalDTO { Id = _idSucursal },
                FechaInicio = _fechaInicio,
                FechaFin = _fechaFin
            };

            if (!string.IsNullOrEmpty(_tipoCom))
            {
                if (_tipoCom.IndexOf(',') == -1 && _tipoCom.IndexOf('-') == -1)
                {
                    cboTipoComprobante.SelectByProperty("Clave", _tipoCom, true);
                    oi.TipoComprobante = new TipoComprobanteVenta { Id = cboTipoComprobante.SelectedId };
                }
            }

            ((FrameworkElement)LayoutRoot_Fuente).DataContext = oi;

            // A new empty detail list replaces whatever rows the grid held.
            grdDetalle.FuenteDatos = new ListaOtroIngresoEgresoCajaDetalle();
            grdDetalle.SeleccionarRenglon(1);
        }

        /// <summary>
        /// Sends the form to the server. On success, passes false to ModificarBarra and closes; on
        /// failure, shows the server message and keeps the popup open.
        /// </summary>
        private void Grabar()
        {
            // Every detail row is sent with Id 0, whatever id it was loaded with.
            foreach (OtroIngresoEgresoCajaDetalle o in grdDetalle.ObtenerListaDatos())
            {
                o.Id = 0;
            }   

            new AjaxRequest()
            {
                Uri = "CuentasPorCobrar/GuardarOtrosIngresosEgresosCaja",
                Params = new Dictionary<string, dynamic>()
                {
                    {"id", ((OtroIngresoEgresoCaja)((FrameworkElement)LayoutRoot_Fuente).DataContext) == null ? 0 : ((OtroIngresoEgresoCaja)((FrameworkElement)LayoutRoot_Fuente).DataContext).Id},
                    {"idEmpresa", cboEmpresas.SelectedId},
                    {"idSucursal", cboSucursales.SelectedId},
                    {"idTipoComprobante", cboTipoComprobante.SelectedId},
                    {"fechaInicio", txtFechaInicio.Fecha.Value.ToString("dd/MM/yyyy")},
                    {"fechaFin", txtFechaFin.Fecha.Value.ToString("dd/MM/yyyy")},
                    {"detalle", JsonManager.ConvertObjectToJSON(grdDetalle.ObtenerListaDatos())}
                },
                AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    ServerResult serverResult = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    
                    if (serverResult.success)
                    {
                        barra.ModificarBarra(false);
                        this.Close();
                    }
                    else
                        CajaAlerta.Mostrar(serverResult.message, enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar,null,"","_Aceptar", "_Si", "_No", "_Cancelar", 270, null);
                }
            }.Request();
        }
        #endregion
    }
}
