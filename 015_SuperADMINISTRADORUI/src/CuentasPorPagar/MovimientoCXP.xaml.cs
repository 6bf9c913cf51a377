/*
 * Drives a screen for capturing accounts-payable movements: a header of company, branch, policy
 * type, date and number, plus a detail grid of MovimientoCXPDetalle rows. The movement lives in
 * ctrlAP.Entidad and is bound through LayoutRoot_Fuente.DataContext. When the page's request
 * manager completes, RequestManager_FormComplete runs inicializa, which picks defaults, loads the
 * entity and offers to restore a draft kept in isolated storage. Header lookups go to server
 * endpoints through buscarMovimientoPorNumero, buscarNumero and BuscarMovimientoPorNumero.
 * Cell-end and key handlers fill row fields and look up providers and invoices; FinEdicionRenglon
 * closes a row, recomputes totals and rewrites the draft. Saving runs ctrlAP_AntesGrabarEntidad,
 * guardarMovimientoCXP and GuardarMovimientos, with private fields carrying state between the
 * asynchronous callbacks.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Collections.Generic;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using VelleLio.Base.Security;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using SuperADMINISTRADOR.UI.Servicios;
using VelleLio.Silverlight.Controls.Core;

namespace SuperADMINISTRADOR.UI.CuentasPorPagar
{
    public partial class MovimientoCXP : PaginaBase
    {
        /// <summary>
        /// Isolated-storage file holding the JSON draft of the movement being captured.
        /// GrabarMovimientoTemporal rewrites it, LeerMovimientoTemporal offers it back at start-up,
        /// and it is deleted after a successful save or when the user declines to restore it.
        /// </summary>
        private const string NOMBRE_ARCHIVO = "CapturaMovimientoCXP_Temporal.txt";

        /// <summary>
        /// Resolved on every access by walking up from this control with
        /// AdministradorPersistencia.ObtenerPadre; the result is not cached, so each use repeats
        /// the lookup.
        /// </summary>
        private PaginaBase PaginaBase
        {
            get
            {
                return (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), this, "");
            }
        }

        /// <summary>
        /// Also resolved on every access by walking the parent chain. It is used to open other
        /// screens by title and to read DatosConexion (company, branch and user of the session).
        /// </summary>
        private Principal Principal
        {
            get
            {
                return (Principal)AdministradorPersistencia.ObtenerPadre(typeof(Principal), this, "");
            }
        }

        /// <summary>
        /// Looks up the page from txtNumero and returns that page's button bar. Later handlers call
        /// ModificarBarra(true) on it after local edits and ModificarBarra(false) after a
        /// successful save or load.
        /// </summary>
        private BarraBotones Barra
        {
            get
            {
                PaginaBase pagina = (PaginaBase)AdministradorPersistencia.ObtenerPadre(typeof(PaginaBase), txtNumero, "");
                BarraBotones barra = pagina.ObtenerBarraBotones();
                return barra;
            }
        }

        /// <summary>
        /// Only wires event handlers here; the busy indicator is switched on and stays on until
        /// RequestManager_FormComplete clears it. One-time setup that needs the page (bar buttons,
        /// print and configuration handlers, help page) is done in MovimientoCXP_Loaded.
        /// </summary>
        public MovimientoCXP()
        {
            InitializeComponent();
            ctrlAP.ResultadoBusqueda += new EventHandler(ctrlAP_ResultadoBusqueda);
            gridDetalle.EditorKeyDown += new KeyEventHandler(gridDetalle_EditorKeyDown);
            gridDetalle.ElementoSeleccionadoCombo += new EventHandler(gridDetalle_ElementoSeleccionadoCombo);
            gridDetalle.FinEdicionCelda += new EventHandler(gridDetalle_FinEdicionCelda);
            gridDetalle.InicioEdicion += new EventHandler(gridDetalle_InicioEdicion);
            gridDetalle.AntesEliminarRegistro += new EventHandler(gridDetalle_AntesEliminarRegistro);
            gridDetalle.DespuesEliminarRegistro += new EventHandler(gridDetalle_DespuesEliminarRegistro);
            gridDetalle.ImagenCeldaClic += new EventHandler(gridDetalle_ImagenCeldaClic);
            dfFecha.OnControlAdelante += new System.EventHandler(dfFecha_OnControlAdelante);
            txtNumero.OnControlAdelante += new System.EventHandler(txtNumero_OnControlAdelante);
            txtNumero.LostFocus+=new RoutedEventHandler(txtNumero_LostFocus);

            lblEditar.Hipervinculo_onClick += new EventHandler(lblEditar_Hipervinculo_onClick);
            cboEmpresa.ElementoSeleccionado += new EventHandler(cboEmpresa_ElementoSeleccionado);

            cboSucursal.ElementoSeleccionado += new EventHandler(cboSucursal_ElementoSeleccionado);
            cboTipoPoliza.ElementoSeleccionado += new EventHandler(cboTipoPoliza_ElementoSeleccionado);

            busy_movimientoCXP.IsBusy = true;
            this.Loaded += new RoutedEventHandler(MovimientoCXP_Loaded);

            lblResumenConceptos.Hipervinculo_onClick += new EventHandler(lblResumenConceptos_Hipervinculo_onClick);
            lblResumenVenci.Hipervinculo_onClick += new EventHandler(lblResumenVenci_Hipervinculo_onClick);

            // The dates-and-comments editor passes the edited InformacionGenerica as the sender,
            // and it is stored on whatever movement is bound at that moment.
            txtFechasycomentarios.Aceptar_Click += (s, a) =>
            {
                ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).InformacionGenerica = (InformacionGenerica)s;
            };

            txtFechasycomentarios.AntesAbrirCaptura += (s, a) =>
            {
                // Rebinds the layout to ctrlAP.Entidad first, so the editor works on the current
                // movement even if another object was bound, for example a restored draft.
                LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                txtFechasycomentarios.EntidadInformacionGenerica = ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).InformacionGenerica;
                // A missing InformacionGenerica is replaced by a fresh object only inside the
                // editor; the movement itself gets a value only when the user accepts.
                if (((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).InformacionGenerica == null)
                {
                    txtFechasycomentarios.EntidadInformacionGenerica = new InformacionGenerica();
                }
                txtFechasycomentarios.Barra = PaginaBase.ObtenerBarraBotones();
                txtFechasycomentarios.Ap = ctrlAP;
            };
        }

        private void gridDetalle_ImagenCeldaClic(object sender, System.EventArgs e)
        {
            // The sender is an object array of {row number, cell index}; the row number is
            // 1-based, so one is subtracted to index the list. For example, row 3 and cell 19 open
            // the DIOT editor for list item 2.
            Int32 idRow = Int32.Parse(((object[])sender)[0].ToString()) - 1;
            Int32 idCel = Int32.Parse(((object[])sender)[1].ToString());

            switch (idCel)
            {
                // Only the image in cell 19 has an action; clicks on any other image cell are
                // ignored.
                case 19:
                    abrirEditDatosDiot(idRow);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Opens the tax-data popup for one row. When it closes with a non-empty string, that
        /// string is sent with the row's Id to EditarInformacionDiotMovDetalle, which updates the
        /// stored row on the server. The row is indexed again inside the callback, so it uses the
        /// grid list as it stands when the popup closes.
        /// </summary>
        private void abrirEditDatosDiot(int ren)
        {
            PopupDatosIva w = new PopupDatosIva(((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos())[ren]);

            w.CerroPopup += (aaa, sss) =>
            {
                if (!string.IsNullOrEmpty(aaa.ToString()))
                {
                    new AjaxRequest
                    {
                        Uri = "CuentasPorPagar/EditarInformacionDiotMovDetalle",
                        Params = new Dictionary<string, object>
                        {
                            { "informacion", aaa.ToString() },
                            { "idDetalle", ((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos())[ren].Id }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            // The server message is pipe-separated and only its first field is
                            // read, as a boolean. "true" shows a confirmation, and "false" ends
                            // without any message.
                            string[] r = result.message.Split('|');

                            if(Boolean.Parse(r[0].ToString()))
                            {
                                CajaAlerta.Mostrar("Datos Actualizados correctamente", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                                {

                                });

                            }
                        }
                    }.Request();
                }
            };

            w.Show();
        }

        /// <summary>
        /// Branch changes reload the three capture options for the new company and branch. The
        /// provider column (3) is scoped to them and its catalog list is reloaded, so later
        /// provider lookups match the new selection.
        /// </summary>
        private void cboSucursal_ElementoSeleccionado(object sender, EventArgs e)
        {
            BuscarOpcionesEspeciales();
            ((ColumnaGrid)gridDetalle.Columnas[3]).IdEmpresa = cboEmpresa.SelectedId;
            ((ColumnaGrid)gridDetalle.Columnas[3]).IdSucursal = cboSucursal.SelectedId;
            gridDetalle.CargarCatalogoTextoLista(3, null, "");
        }

        private void etiqueta3_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The account summary popup works on the grid's current detail list, saved or not.
            PopupResumenCuenta w = new PopupResumenCuenta((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos());
            w.Show();
        }


        private void lblResumenVenci_Hipervinculo_onClick(object sender, EventArgs e)
        {

            // Precondition: dfFecha must hold a date, because the nullable is cast directly. The
            // summary receives the grid's raw data source.
            PopupResumenVencimiento w = new PopupResumenVencimiento(cboEmpresa.SelectedId, cboSucursal.SelectedId, (DateTime)dfFecha.Fecha, gridDetalle.FuenteDatos);
            w.Show();
        }

        private void lblResumenConceptos_Hipervinculo_onClick(object sender, EventArgs e)
        {
            PopupResumenConcepto w = new PopupResumenConcepto(gridDetalle.ObtenerListaDatos());
            w.Show();
        }

        private void lblEditar_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // The popup starts from the current header. txtNumero.Text is parsed with Int32.Parse,
            // so the number box must hold digits when the link is clicked.
            PopupEditarEncabezadoMovimiento editarEncabezado = new PopupEditarEncabezadoMovimiento(cboEmpresa.SelectedId, cboSucursal.SelectedId, cboTipoPoliza.SelectedId, dfFecha.Fecha.Value, Int32.Parse(txtNumero.Text));
            editarEncabezado.CerroVentana += (s, a) =>
            {
                // A null sender means the popup closed without data. Otherwise it is an object
                // array of {company, branch, policy type, date, number}.
                if (s != null)
                {
                    Int32 idEmpresa = (Int32)(((Object[])s)[0]);
                    Int32 idSucursal = (Int32)(((Object[])s)[1]);
                    Int32 idTipoPoliza = (Int32)(((Object[])s)[2]);
                    DateTime ps2 = (DateTime)(((Object[])s)[3]);
                    Int32 psn2 = (Int32)(((Object[])s)[4]);
                    // Any difference from the current header marks the bar as modified. For
                    // example, if only the number changes from 15 to 16, the string comparison
                    // "15" != "16" is enough.
                    if (idEmpresa != cboEmpresa.SelectedId || idSucursal != cboSucursal.SelectedId || idTipoPoliza != cboTipoPoliza.SelectedId || dfFecha.Fecha.Value != ps2 || txtNumero.Text != psn2.ToString())
                    {
                        Barra.ModificarBarra(true);
                    }

                    // Zero or negative ids and numbers mean "keep the current value", while the
                    // returned date always overwrites dfFecha.
                    if (idEmpresa > 0) cboEmpresa.SelectedId = idEmpresa;
                    if (idSucursal > 0) cboSucursal.SelectedId = idSucursal;
                    if (idTipoPoliza > 0) cboTipoPoliza.SelectedId = idTipoPoliza;
                    dfFecha.Fecha = ps2;

                    if (psn2 > 0) txtNumero.Text = psn2.ToString();
                }

                // Runs whether or not data came back, returning the user to the first detail row.
                gridDetalle.SeleccionarRenglon(1);
            };
            editarEncabezado.Show();
        }

        private void lblEmpresa_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Empresas");
        }

        private void etiqueta5_Hipervinculo_onClick(object sender, EventArgs e)
        {
            Principal.AbrirPantalla("Sucursales");
        }

        private void etiqueta6_Hipervinculo_onClick(object sender, EventArgs e)
        {
            // Opens the generic catalog editor for TipoPoliza with five columns. The columns are a
            // unique two-character key, a name, a required "Mes|Año" numbering-start combo, a
            // required class combo stored as ClasePoliza.Id and shown as ClasePoliza.Nombre, and
            // free-text observations.
            ctrlCatalogoGenerico w = new ctrlCatalogoGenerico(null);
            w.Icono = new Image { Source = new System.Windows.Media.Imaging.BitmapImage(new Uri(@"../Content/imagenes/bricks.png", UriKind.RelativeOrAbsolute)) };
            w.Titulo = "Tipo de Póliza (Altas, Bajas, Cambios, Consulta y/o Impresión)";
            w.CampoOrdenar = "Clave";
            w.EtiquetaClave = "Tipo de Póliza";
            w.EtiquetaTotales = "Tipos de Pólizas";
            w.Width = 700;
            w.TituloReporte = "Tipo de Póliza";
            w.TipoEntidadLista = typeof(ListaTipoPoliza);
            w.TipoEntidad = typeof(TipoPoliza);
            w.Columnas = new ListaColumnaGrid
            {
                new ColumnaGrid { Unico = true, TipoEditor = enumTipoEditor.Texto, Encabezado = "Clave", EsObligatorio = false, Longitud = 2, TipoDato = enumTipoDato.Caracteres, PropiedadMapeo = "Clave" },
                new ColumnaGrid { Encabezado = "Nombre", TipoEditor = enumTipoEditor.Texto, EsObligatorio = false, Longitud = 20, TipoDato = enumTipoDato.Caracteres, Width = 225, PropiedadMapeo = "Nombre" },
                new ColumnaGrid { Encabezado = "Inicia Enumeración", TipoEditor = enumTipoEditor.Combo, EsObligatorio = true, Longitud = 1, ValoresCombo = "Mes|Año", TipoDato = enumTipoDato.Caracteres, Width = 100, PropiedadMapeo = "IniciaNumeracion", Render = "IniciaNumeracionCompleta" },
                new ColumnaGrid { Encabezado = "Clase", TipoEditor = enumTipoEditor.Combo, EsObligatorio = true, Longitud = 20, Entidad = "ClasePoliza", TipoDato = enumTipoDato.Caracteres, Width = 50, PropiedadMapeo = "ClasePoliza.Id", Render = "ClasePoliza.Nombre", TextoObligatorio = "Debe de indicar la Clase de Póliza" },
                new ColumnaGrid { Encabezado = "Observaciones", TipoEditor = enumTipoEditor.Texto, EsObligatorio = false, Longitud = 20, TipoDato = enumTipoDato.Caracteres, Width = 240, PropiedadMapeo = "Observaciones" }
            };
            w.Show();
        }

        /// <summary>
        /// Guard flag: Loaded can fire more than once for the same control, and without this check
        /// every handler below would be subscribed again and run twice.
        /// </summary>
        private bool cargo = false;
        private void MovimientoCXP_Loaded(object sender, RoutedEventArgs e)
        {
            if (cargo) return;
            cargo = true;
            InicializarAP();

            gridDetalle.CajaTexto_SeleccionListaCatalogo += new EventHandler(gridDetalle_CajaTexto_SeleccionListaCatalogo);

            // Forward navigation out of the comments box moves focus to the page's button bar.
            txtComentarios.OnControlAdelante += (s, a) =>
            {
                this.PaginaBase.ObtenerBarraBotones().EnviarFoco();
            };

            // Copy and Delete are hidden and Export is shown on the bar for this screen.
            Barra.MostrarBoton(enumTipoBoton.Copiar, false);
            Barra.MostrarBoton(enumTipoBoton.Eliminar, false);
            Barra.MostrarBoton(enumTipoBoton.Exportar, true);
            // Data initialization waits for FormComplete from the page's request manager, where
            // RequestManager_FormComplete calls inicializa.
            this.PaginaBase.RequestManager.FormComplete += new System.EventHandler(RequestManager_FormComplete);
            this.PaginaBase.btnImprimir_onClick += new System.EventHandler(PaginaBase_btnImprimir_onClick);
            Barra.btnConfiguracion_onClick += new System.EventHandler(Barra_btnConfiguracion_onClick);
            // Pressing the search button marks the event handled, sets clickbusqueda and takes
            // focus. If txtNumero had focus, its LostFocus handler then sees the flag and can run
            // the generic search itself.
            btnBuscarPolizas.MouseLeftButtonDown += (s, a) =>
            {
                a.Handled = true;
                clickbusqueda = true;
                btnBuscarPolizas.Focus();
            };
            // Releasing the button always runs the generic search. BusquedaGenerica clears
            // clickbusqueda at its start.
            btnBuscarPolizas.MouseLeftButtonUp += (s, a) =>
            {
                BusquedaGenerica();
            };

            if (this.PaginaBase != null) this.PaginaBase.AyudaPagina = "Ayuda06-05CuentasPorPagar-Captura-Movimientos-CxP.htm";
        }

        private void gridDetalle_CajaTexto_SeleccionListaCatalogo(object sender, System.EventArgs e)
        {
            // The sender is an object array of {column, selected value}.
            ColumnaGrid columna = (ColumnaGrid)((object[])sender)[0];

            // Only catalog selections whose entity name passes this check write a key and trigger
            // a provider lookup.
            if (!string.IsNullOrEmpty(columna.NombreEntidad) && columna.NombreEntidad.ToLower() == "tblProveedores")
            {
                // The value goes through Int32.Parse before being written to column 2, which drops
                // leading zeros ("007" becomes "7") and throws on non-numeric text.
                string valor = ((object[])sender)[1].ToString();
                ((CajaTexto)gridDetalle.ObtenerControlColumna(2)).Text = Int32.Parse(valor).ToString();
                BuscarProveedorPorClave();
            }
        }

        private void BusquedaGenerica()
        {
            // Clears the pending-click flag so a later LostFocus of txtNumero does not reopen the
            // search.
            clickbusqueda = false;
            if (cboTipoPoliza.SelectedId > 0)
            {
                // The selected policy type's Extra text is split on spaces and its first token is
                // parsed as the book id passed to the search. dfFecha.Fecha.Value below also
                // requires a header date.
                int idPLibro = System.Convert.ToInt32(((ConsultaGenerica)cboTipoPoliza.SelectedItem).Extra.Split(' ')[0]);
                ServiciosMovimientoCXP.MostrarBusquedaGenerica(   cboTipoPoliza.SelectedId, 
                                                                        cboEmpresa.SelectedId, cboSucursal.SelectedId, 
                                                                        idPLibro, dfFecha.Fecha.Value, 
                                                                        txtNumero, 
                                                                        (s,a)=>
                                                                        {
                                                                            // The movement chosen in the search window comes
                                                                            // back as the sender and is loaded through
                                                                            // ResultadoBusqueda.
                                                                            ResultadoBusqueda((Core.MovimientoCXP)s);
                                                                        });
            }
            else
            {
                CajaAlerta.Mostrar("Seleccione primero un tipo de póliza.", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                {
                    cboTipoPoliza.Foco(100);
                });
            }
            
        }

        private void ResultadoBusqueda(Core.MovimientoCXP entidad)
        {
            // Puts the found movement in ctrlAP, binds it to the layout and shows its details in
            // the grid.
            ctrlAP.Entidad = entidad;
            LayoutRoot_Fuente.DataContext = (Core.MovimientoCXP)ctrlAP.Entidad;
            gridDetalle.FuenteDatos = ((Core.MovimientoCXP)ctrlAP.Entidad).MovimientosCXPDetalles;
            // A new movement (Id 0) with an unset hour takes its date as the hour, so the hour
            // control never shows DateTime.MinValue for a new capture.
            if (((Core.MovimientoCXP)ctrlAP.Entidad).Hora <= DateTime.MinValue && ((Core.MovimientoCXP)ctrlAP.Entidad).Id == 0)
            {
                ((Core.MovimientoCXP)ctrlAP.Entidad).Hora = ((Core.MovimientoCXP)ctrlAP.Entidad).Fecha;
            }
            txtHora.Hora = ((Core.MovimientoCXP)ctrlAP.Entidad).Hora;
            dfFecha.Fecha = ((Core.MovimientoCXP)ctrlAP.Entidad).Fecha;
            // The provider label belongs to the row being edited and is cleared whenever a
            // different movement is loaded.
            lblProveedor.Text = "";

            if (gridDetalle.FuenteDatos != null)
            {
                CalcularTotales();
            }
        }

        private void Barra_btnConfiguracion_onClick(object sender, EventArgs e)
        {
            // The configuration popup is opened for the current company and branch.
            PopupConfiguracionCapturaMovimientosCXP w = new PopupConfiguracionCapturaMovimientosCXP(cboEmpresa.SelectedId, cboSucursal.SelectedId);
            w.Closed += (s, a) =>
            {
                // After the popup closes, the three capture options are fetched again, so settings
                // changed there apply to this capture at once, and editing returns to row 1.
                BuscarOpcionesEspeciales();
                gridDetalle.SeleccionarRenglon(1);
            };
            w.Show();
        }

        private void PaginaBase_btnImprimir_onClick(object sender, EventArgs e)
        {
            // Print does not print here; it opens the verifier screen for accounts-payable
            // movements.
            Principal.AbrirPantalla("Verificador de Movimientos de Cuentas por Pagar");
        }

        

        private void RequestManager_FormComplete(object sender, EventArgs e)
        {
            // Ends the busy state started in the constructor, then sets the confirmation text that
            // the bar's delete button shows.
            busy_movimientoCXP.IsBusy = false;
            PaginaBase.ObtenerBarraBotones().MensajeEliminar = "¿Está Seguro de eliminar TODA la Captura de movimientos con sus detalles?";
            ctrlAP.TotalRegistros();
            // Initial header values come from the session's connection data, with today's date.
            int emp = Principal.DatosConexion.idEmpresa;
            int suc = Principal.DatosConexion.idSucursal;
            DateTime fec = DateTime.Today;
            inicializa(emp, suc, fec);
        }

        private void ctrlAP_ResultadoBusqueda(object sender, EventArgs e)
        {
            // Handles results found by ctrlAP itself. It mirrors ResultadoBusqueda but also copies
            // the comments and leaves the hour as stored.
            LayoutRoot_Fuente.DataContext = (Core.MovimientoCXP)ctrlAP.Entidad;
            gridDetalle.FuenteDatos = ((Core.MovimientoCXP)ctrlAP.Entidad).MovimientosCXPDetalles;
            txtHora.Hora = ((Core.MovimientoCXP)ctrlAP.Entidad).Hora;
            txtComentarios.Text = ((Core.MovimientoCXP)ctrlAP.Entidad).Comentarios;
            // A new movement (Id 0) gets the policy type whose Id is 2 selected.
            if (((Core.MovimientoCXP)ctrlAP.Entidad).Id == 0) cboTipoPoliza.SelectedId = 2;
            lblProveedor.Text = "";

            if (gridDetalle.FuenteDatos != null)
            {
                CalcularTotales();
            }
        }

        /// <summary>
        /// Loads three per-company, per-branch switches. The request is asynchronous, so until the
        /// reply arrives the flags keep their previous values, which are false at first.
        /// </summary>
        private void BuscarOpcionesEspeciales()
        {
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/OtrasOpcionesCapturaCXP",
                Params = new Dictionary<string, object>
                {
                    { "iEmpresa", cboEmpresa.SelectedId },
                    { "iSucursal", cboSucursal.SelectedId }
                },
                AjaxResponse = (s, a) =>
                {
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    // The reply message is "bool|bool|bool" in the order auto-save, amount
                    // confirmation and optional folio. For example, "true|false|true" saves
                    // automatically after row edits and deletions, skips the total confirmation
                    // and makes the folio column optional.
                    string[] r = result.message.Split('|');

                    _grabarEnAutomatico = Boolean.Parse(r[0].ToString());
                    _alertaImporte = Boolean.Parse(r[1].ToString());
                    _folioNoObligatorio = Boolean.Parse(r[2].ToString());
                }
            }.Request();
        }

        /// <summary>
        /// Counts and sums the rows into charges and payments by concept key. Keys above 100 are
        /// payments (abonos) and keys up to 100 are charges (cargos). For example, rows with keys 5
        /// (100.00), 101 (40.50) and 150 (9.50) give 1 charge of 100.00 and 2 payments of 50.00.
        /// </summary>
        private void CalcularTotales()
        {
            // With no data source at all, nothing is written and the totals already on screen
            // remain.
            if (gridDetalle.FuenteDatos != null)
            {
                if (((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos()).Count > 0)
                {
                    Int32 totalCargos = 0;
                    Int32 totalAbonos = 0;
                    Int32 registros = 0;
                    Decimal totalImporteAbonos = new Decimal(0);
                    Decimal totalImporteCargos = new Decimal(0);
                    List<ResumenCuenta> resumenCuentaCaptura = new List<ResumenCuenta>();
                    for (registros = 0; registros < ((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos()).Count; registros++)
                    {
                        // Every row must have a ConceptoCargoAbonoCXP object. A key of exactly 100
                        // falls into the charge branch.
                        if (((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos())[registros].ConceptoCargoAbonoCXP.Clave > 100)
                        {
                            totalImporteAbonos = totalImporteAbonos + ((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos())[registros].Importe;
                            totalAbonos = totalAbonos + 1;
                        }
                        else
                        {
                            totalImporteCargos = totalImporteCargos + ((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos())[registros].Importe;
                            totalCargos = totalCargos + 1;
                        }
                    }
                    txtNumAbonos.Text = totalAbonos.ToString();
                    txtNumCargos.Text = totalCargos.ToString();
                    // The format "#,##0.00" groups thousands and keeps two decimals, so 1234.5
                    // becomes "1,234.50".
                    txtImporteAbono.Text = totalImporteAbonos.ToString("#,##0.00");
                    txtImporteCargo.Text = totalImporteCargos.ToString("#,##0.00");
                }
                else
                {
                    // An empty list resets all four total boxes to zero.
                    txtNumAbonos.Text = "0";
                    txtNumCargos.Text = "0";
                    txtImporteAbono.Text = "0.00";
                    txtImporteCargo.Text = "0.00";
                }
            }
        }

        #region Eventos AdministradorPersistencia
        private void InicializarAP()
        {
            // Connects ctrlAP to this screen: the busy indicator, the entity and list types, and
            // the focus control. Records are keyed by the Clave property, typed in txtNumero.
            ctrlAP.Busy = busy_movimientoCXP;
            ctrlAP.TipoEntidad = typeof(Core.MovimientoCXP);
            ctrlAP.TipoEntidadLista = typeof(ListaMovimientoCXP);
            ctrlAP.ControlFoco = "txtNumero";
            ctrlAP.PropiedadClave = "Clave";
            ctrlAP.AntesGrabarEntidad += new EventHandler(ctrlAP_AntesGrabarEntidad);
            ctrlAP.DespuesGrabarEntidad += new EventHandler(ctrlAP_DespuesGrabarEntidad);

            // Composite-key description as pipe-separated "name,flag" pairs. inicializa later
            // replaces it with a version that has the current year, and for book 1 also the month,
            // appended to those entries.
            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPoliza,false|Anio,false|Mes,false";
            ctrlAP.ResultadoClaveSiguiente += new EventHandler(delegate(object s, EventArgs a)
            {
            });

            // The grid creates and returns MovimientoCXPDetalle rows inside a
            // ListaMovimientoCXPDetalle; the casts to those types throughout this class depend on
            // it.
            gridDetalle.TipoEntidadCaptura = typeof(MovimientoCXPDetalle);
            gridDetalle.TipoEntidadCapturaLista = typeof(ListaMovimientoCXPDetalle);
            ctrlAP.ControlClave = "txtNumero";
            // Sets dfFecha as the grid's ControlAnterior.
            gridDetalle.ControlAnterior = dfFecha;
        }

        /// <summary>
        /// Set by number lookups started from txtNumero. BuscarMovimientoPorNumero uses it to
        /// choose between focusing the date (true) and starting grid editing (false), and both
        /// lookups reset it.
        /// </summary>
        private bool _clave = false;
        /// <summary>
        /// _pidEmpresa, _pidSucursal, _pidTipoPoliza, _pfechas and _pNumero are a snapshot of the
        /// header taken just before a lookup request. A response for a new movement writes them
        /// back into the header controls, and they are reset afterwards.
        /// </summary>
        private Int32 _pidEmpresa = 0;
        /// <summary>
        /// True when a provider lookup was triggered by starting to edit a row that already had a
        /// provider. In that case BuscarProveedorPorClave does not open the pending-invoices popup.
        /// </summary>
        private Boolean _iniciandoEdicio = false;
        private Int32 _pidSucursal = 0;
        private Int32 _pidTipoPoliza = 0;
        /// <summary>
        /// Re-entry guard for saves. It is set in ctrlAP_AntesGrabarEntidad and cleared when the
        /// server answers, when the amount confirmation is cancelled, or when there are no rows.
        /// </summary>
        private bool _estaGrabando = false;
        /// <summary>
        /// Provider Id from the last successful, active provider lookup. FinEdicionRenglon copies
        /// it into the row and resets it to 0, and a value of 0 there makes the row edit cancel.
        /// </summary>
        private int _idProveedorActual = 0;
        private DateTime _pfechas;
        /// <summary>
        /// These three flags are filled by BuscarOpcionesEspeciales from the company and branch
        /// settings.
        /// </summary>
        private bool _grabarEnAutomatico = false;
        private bool _alertaImporte = false;
        private bool _folioNoObligatorio = false;
        /// <summary>
        /// While true, leaving txtNumero starts no lookup.
        /// </summary>
        private bool _buscandoPorMes = false;
        private String _pNumero = "";
        /// <summary>
        /// txtNumero's LostFocus looks up the number only while this is true. Forward navigation
        /// and the responses of buscarMovimientoPorNumero and buscarNumero set it false, and the
        /// response of BuscarMovimientoPorNumero sets it true.
        /// </summary>
        private bool _esLostFocus = true;
        /// <summary>
        /// Set while the search button is pressed, so the LostFocus of txtNumero that the focus
        /// change causes can run the search.
        /// </summary>
        private bool clickbusqueda;

        private void gridDetalle_InicioEdicion(object sender, System.EventArgs e)
        {
            // With the optional-folio option on, the folio editor in column 6 stops being required
            // for every row edited from now on.
            if (_folioNoObligatorio)
            {
                ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).EsObligatorio = false;
            }

            ((ComboText)gridDetalle.ObtenerControlColumna(2)).Recargar("",
                (ss, aa) =>
                {
                    // A provider key of "0" or empty means no provider yet. Otherwise the provider
                    // is looked up again so _idProveedorActual is filled before the row closes,
                    // without opening the invoices popup.
                    if (((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text != "0" && ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text != "")
                    {
                        _iniciandoEdicio = true;
                        BuscarProveedorPorClave();
                    }

                    // For the company matched by EsSOLTEDEX, empty rows default to account 2 (key
                    // 2122) and concept 1, and focus jumps to the provider.
                    if (EsSOLTEDEX())
                    {
                        // Defaults are applied only to a row whose account combo is still empty;
                        // rows that already have an account keep their values.
                        if (((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId == 0)
                        {
                            ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId = 2;
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).CXP.Clave = 2122;

                            ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId = 1;
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXP.Clave = 1;
                        }

                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1);
                    }
                    else
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(1)).Foco(1);
                    }

                }, null, "0");
        }

        /// <summary>
        /// Runs after the grid has removed rows, so the totals are recalculated from what is left.
        /// </summary>
        private void gridDetalle_DespuesEliminarRegistro(object sender, System.EventArgs e)
        {
            CalcularTotales();
            if (_grabarEnAutomatico)
            {
                if (((ListaMovimientoCXPDetalle)gridDetalle.ObtenerListaDatos()).Count() > 0)
                {
                    // The auto-save runs 200 ms later through a one-shot timer rather than inside
                    // the delete event.
                    int miliSegundos = 200;
                        Tools.TimerUnaSolaVez(miliSegundos, (aa, ss) =>
                        {
                            guardarMovimientoCXP(this.gridDetalle.ObtenerListaDatos());
                        });
                }
                else
                {
                    // When auto-save is on and the last row is removed, nothing is saved; the user
                    // is told to delete the whole movement from the button bar.
                    CajaAlerta.Mostrar("para eliminar permanentemente el movimiento cuando solo hay un renglon capturado debe de presionar el eliminar de la barra de botones", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (aaa, eee) =>
                    {
                        this.PaginaBase.ObtenerBarraBotones().Focus();
                    });
                }
            }
            else
            {
                // Without auto-save, the deletion only marks the capture as modified, and it is
                // saved with the next explicit save.
                Barra.ModificarBarra(true);
            }
        }

        private void gridDetalle_AntesEliminarRegistro(object sender, System.EventArgs e)
        {
            // Checks every selected row. One row with a cheque or transfer payment vetoes the
            // whole deletion.
            foreach (MovimientoCXPDetalle det in gridDetalle.ObjetosSeleccionados)
            {
                if (det.TieneCheque)
                {
                    gridDetalle.PuedeEliminarRenglon = false;
                    CajaAlerta.Mostrar("Este registro ya cuenta con un pago en Cheque/Transferencia, para poder eliminarlo primero debe de cancelar el Cheque/Transferencia.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (s, a) =>
                    {
                        // Deletion is allowed again only after the alert is accepted. The break
                        // means one alert is shown even if several rows have payments.
                        gridDetalle.PuedeEliminarRenglon = true;
                    });
                    break;
                }
            }
        }

        private void dfFecha_OnControlAdelante(object sender, EventArgs e)
        {
            // Moving forward from the date field looks the number up with porFecha true, so the
            // response starts editing row 1 instead of focusing the date.
            buscarMovimientoPorNumero(true);
        }

        #endregion

        #region Regiones de eventos

        #region gridDetalle

        /// <summary>
        /// Looks up the provider key typed in column 3 for the current company and branch. The
        /// response is plain text separated by pipes, not JSON.
        /// </summary>
        private void BuscarProveedorPorClave()
        {
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/BuscarProveedorPorClaveSL",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "claveProveedor", ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text }
                },
                AjaxResponse = (ss, aa) =>
                {
                    // Fields: [0] is "true" when found, [1] is the provider Id, [2] goes to the
                    // invoices popup, [3] is the display name and a non-empty [4] marks an
                    // inactive provider. For example, "true|57|12|NAME|" shows NAME and sets
                    // _idProveedorActual to 57.
                    string[] resultado = aa.Result.Split('|');
                    
                    if (resultado[0] == "true")
                    {
                        if ((resultado[4]) == "")
                        {
                            lblProveedor.Text = (resultado[3]).ToString();
                            // The pending-invoices popup opens only when the checkbox is ticked
                            // and the lookup was not triggered by starting a row edit. It receives
                            // the row's account from column 1.
                            if (chkMostrarComprobantes.IsChecked == true && !_iniciandoEdicio)
                            {
                                PopupFacturasPendientes factPendientes = new PopupFacturasPendientes(cboEmpresa.SelectedId, cboSucursal.SelectedId, dfFecha.Fecha, Int32.Parse(resultado[1]), ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, Int32.Parse(resultado[2]));
                                factPendientes.CerrarPopUpFaturas += new System.EventHandler(factPendiente_CerrarPopUpFaturas);

                                factPendientes.Show();
                            }
                            // Only an active provider that exists sets _idProveedorActual and the
                            // row's Proveedor.Id. Inactive or unknown keys leave them as they were
                            // and send focus back to column 3.
                            _idProveedorActual = Int32.Parse(resultado[1]);
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Proveedor.Id = _idProveedorActual;
                        }
                        else
                        {
                            CajaAlerta.Mostrar("El Proveedor esta dado de Baja.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(100);
                            });
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("La Clave del Proveedor no existe.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(100);
                        });
                    }
                }
            }.Request();
        }

        #region FinEdicionCelda
        /// <summary>
        /// Closes the edited row: copies the account and concept combos into the row and derives
        /// the charge or payment split, then schedules totals, a draft save and an optional
        /// auto-save. The callback, if given, is called with true as sender once all of this has
        /// been scheduled.
        /// </summary>
        private void FinEdicionRenglon(EventHandler callback = null)
        {
            ComboText cboCta = (ComboText)gridDetalle.ObtenerControlColumna(1);
            ComboText cboConAboCargo = (ComboText)gridDetalle.ObtenerControlColumna(2);
            // A selected account or concept replaces the row's object with a new one holding the
            // combo's Id, and the key parsed from its text.
            if (cboCta.SelectedId > 0)
            {
                ((MovimientoCXPDetalle)(gridDetalle.ItemSeleccionado)).CXP = new CuentaDeCuentaPorPagar() { Id = cboCta.SelectedId, Clave = Int32.Parse(cboCta.Text) };
            }
            if (cboConAboCargo.SelectedId > 0)
            {
                ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar() { Id = cboConAboCargo.SelectedId, Clave = Int32.Parse(cboConAboCargo.Text) };
            }

            {
                // The keys are parsed again from the combo text in every case, so both combos must
                // show digits here or Int32.Parse throws.
                cboCta = (ComboText)gridDetalle.ObtenerControlColumna(1);
                ((MovimientoCXPDetalle)(gridDetalle.ItemSeleccionado)).CXP.Clave = Int32.Parse(cboCta.Text);
                cboConAboCargo = (ComboText)gridDetalle.ObtenerControlColumna(2);
                ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXP.Clave = Int32.Parse(cboConAboCargo.Text);
                // The concept key decides the side. For example, concept 120 with Importe 500
                // gives ImporteAbono 500, ImporteCargo 0, CargoAbono "A" and ImportePagar 500.
                // Concept 20 gives the same amounts on the charge side with "C".
                if (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXP.Clave <= 100)
                {
                    ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ImporteCargo = ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Importe;
                    ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ImporteAbono = new Decimal(0);
                }
                else
                {
                    ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ImporteAbono = ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Importe;
                    ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ImporteCargo = new Decimal(0);
                }
                ((MovimientoCXPDetalle)(gridDetalle.ItemSeleccionado)).CargoAbono = ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXP.Clave <= 100 ? "C" : "A";
                ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ImportePagar = (((MovimientoCXPDetalle)(gridDetalle.ItemSeleccionado)).CargoAbono == "C" ? ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ImporteCargo : ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ImporteAbono);



                // Totals and the draft are refreshed one second later, after the remaining steps
                // below have run.
                Tools.TimerUnaSolaVez(1000, (se, ar) =>
                {
                    CalcularTotales();
                    GrabarMovimientoTemporal();
                });
                lblProveedor.Text = "";

                // A purchase reference with Id 0 is removed from the row so no empty purchase is
                // sent with it.
                if (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Compra != null)
                {
                    if (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Compra.Id == 0)
                    {
                        ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Compra = null;
                    }
                }

                // Only a provider found by the last lookup is written into the row. Without one,
                // the grid edit is flagged cancelled; if the row also has no provider Id, the user
                // is asked to press Enter in the provider cell, and accepting clears the flag.
                if (_idProveedorActual > 0)
                {
                    ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Proveedor.Id = _idProveedorActual;
                }
                else
                {
                    gridDetalle.CancelarEdicion = true;
                    if (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Proveedor.Id == 0)
                    {
                        CajaAlerta.Mostrar("¡No se cargo Correctamente el proveedor darle enter en la casilla de proveedor para volverlo a cargar!", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (aa, ss) =>
                        {
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(1);
                            gridDetalle.CancelarEdicion = false;
                        });
                    }
                }
                // Reset so each row must get its own successful provider lookup.
                _idProveedorActual = 0;

                Barra.ModificarBarra(true);
                // Auto-save sends the whole list 800 ms later, after the one-second totals timer
                // has been scheduled.
                if (_grabarEnAutomatico)
                {
                    int miliSegundos = 800;
                        Tools.TimerUnaSolaVez(miliSegundos, (aa, ss) =>
                        {
                            guardarMovimientoCXP(this.gridDetalle.ObtenerListaDatos());
                        });
                }
                if (callback != null)
                {
                    callback(true, new EventArgs());
                }
            }
        }

        /// <summary>
        /// The sender is an object array of {editor element, column index}; the index is compared
        /// as text. Columns 1 and 2 fill the account and concept keys, 3 looks up the provider, 4
        /// the supplier invoice, 16 and 17 the bank and currency, and 17 or 18 close the row.
        /// </summary>
        private void gridDetalle_FinEdicionCelda(object sender, System.EventArgs e)
        {
            if (((object[])sender)[1].ToString() == "1")
            {
                UIElement ele = ((UIElement)((object[])sender)[0]);

                if (ele.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cb = (ComboText)ele;

                    // Skips empty selections whose item is a bare System.Object, so only real
                    // catalog items set keys.
                    if (cb.SelectedItem != null && cb.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        // A missing account object is created from the item's Id, with Id as both
                        // constructor arguments; its key is set from the item's Clave on the next
                        // line.
                        if (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).CXP == null)
                        {
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).CXP = new CuentaDeCuentaPorPagar(Int32.Parse(Tools.ObtenerValorPropiedad("Id", cb.SelectedItem).ToString()), Int32.Parse(Tools.ObtenerValorPropiedad("Id", cb.SelectedItem).ToString()));
                        }
                        ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).CXP.Clave = Int32.Parse(Tools.ObtenerValorPropiedad("Clave", cb.SelectedItem).ToString());

                    }
                }
            }

            if (((object[])sender)[1].ToString() == "2")
            {
                UIElement ele = ((UIElement)((object[])sender)[0]);

                if (ele.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cb = (ComboText)ele;

                    if (cb.SelectedItem != null && cb.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        if (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXP == null)
                        {
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXP = new ConceptoCargoAbonoCuentaPorPagar(Int32.Parse(Tools.ObtenerValorPropiedad("Id", cb.SelectedItem).ToString()));
                        }
                        ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).ConceptoCargoAbonoCXP.Clave = Int32.Parse(Tools.ObtenerValorPropiedad("Clave", cb.SelectedItem).ToString());
                    }
                }
            }

            if (((object[])sender)[1].ToString() == "3")
            {
                // A key of "0" or empty is treated as not existing. A real key is looked up with
                // _iniciandoEdicio false, so the pending-invoices popup may open.
                if (((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text != "0" && ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text != "")
                {
                    _iniciandoEdicio = false;
                    BuscarProveedorPorClave();
                }
                else
                {
                    CajaAlerta.Mostrar("La Clave del Proveedor no existe.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                    {
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text = "";
                        ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(100);
                    });
                }
            }

            // Column 4 holds the supplier's invoice number. The provider key from column 3 is
            // parsed with Int32.Parse, so it must be numeric when this runs.
            if (((object[])sender)[1].ToString() == "4")
            {
                UIElement ele = ((UIElement)((object[])sender)[0]);

                if (ele.GetType().Equals(typeof(CajaTexto)))
                {
                    CajaTexto tb = (CajaTexto)ele;

                    new AjaxRequest
                    {
                        Uri = "Compras/ObtenerCompraCXPDetalle",
                        Params = new Dictionary<string, object>
                        {
                            { "idEmpresa", cboEmpresa.SelectedId },
                            { "idSucursal", cboSucursal.SelectedId },
                            { "idProveedor", Int32.Parse(((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Text) },
                            { "facturaProveedor", tb.Text },
                            { "tipoComprobante", 0 }
                        },
                        AjaxResponse = (s, a) =>
                        {
                            // The ServerResult message carries the purchase as JSON. Folio 0 means
                            // the invoice was not found, and Total 0 means nothing is owed.
                            ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                            CompraCXPDetalle ccxp = (CompraCXPDetalle)JsonManager.ConvertJsonToObject(typeof(CompraCXPDetalle), result.message);

                            if (ccxp.Folio != 0)
                            {
                                if (ccxp.Total != 0)
                                {
                                    // A positive balance fills series and folio into columns 5, 6,
                                    // 8 and 9, and the balance into column 10; for example, 1500.5
                                    // appears as "1,500.50".
                                    if (ccxp.Total > 0)
                                    {
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text = ccxp.Serie;
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = ccxp.Folio.ToString();

                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Text = ccxp.Serie;
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(9)).Text = ccxp.Folio.ToString();
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Text = ccxp.Total.ToString("#,##0.00");

                                        // For the company matched by EsSOLTEDEX, the number of
                                        // payments defaults to 1 and the due date to now.
                                        if (EsSOLTEDEX())
                                        {
                                            ((CajaTexto)gridDetalle.ObtenerControlColumna(11)).Text = "1";
                                            ((ctrlFecha)gridDetalle.ObtenerControlColumna(12)).Fecha = DateTime.Now;
                                            ((ctrlFecha)gridDetalle.ObtenerControlColumna(12)).Text = DateTime.Now.ToShortDateString();
                                            ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Foco(1);
                                        }
                                    }
                                    else
                                    {
                                        CajaAlerta.Mostrar("¡La Factura " + tb.Text + ", tiene saldo negativo de " + ccxp.Total.ToString("#,##0.00") + "! ¿Desea Continuar?", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNoCancelar, (ss, aa) =>
                                        {
                                            // Only the "Aceptar" button fills the fields from a
                                            // negative balance; any other choice returns focus to
                                            // the invoice column.
                                            if (ss.ToString() == "Aceptar")
                                            {
                                                ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Text = ccxp.Serie;
                                                ((CajaTexto)gridDetalle.ObtenerControlColumna(6)).Text = ccxp.Folio.ToString();
                                                ((CajaTexto)gridDetalle.ObtenerControlColumna(8)).Text = ccxp.Serie;
                                                ((CajaTexto)gridDetalle.ObtenerControlColumna(9)).Text = ccxp.Folio.ToString();
                                                ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Text = ccxp.Total.ToString("#,##0.00");
                                                if (EsSOLTEDEX())
                                                {
                                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(11)).Text = "1";
                                                    ((ctrlFecha)gridDetalle.ObtenerControlColumna(12)).Fecha = DateTime.Now;
                                                    ((ctrlFecha)gridDetalle.ObtenerControlColumna(12)).Text = DateTime.Now.ToShortDateString();
                                                    ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Foco(1);
                                                }
                                            }
                                            else
                                            {
                                                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(1);
                                            }
                                        });
                                    }
                                }
                                else
                                {
                                    CajaAlerta.Mostrar("¡La Factura " + tb.Text + ", no tiene Adeudo!", enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, (ss, aa) =>
                                    {
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(0);
                                    });

                                }
                            }
                            else
                            {
                                CajaAlerta.Mostrar("¡El folio de la factura del Proveedor no existe!" + tb.Text, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.SiNoCancelar, (ss, aa) =>
                                {
                                    // For an unknown folio, Aceptar moves on to the amount column
                                    // (10) and any other choice goes back to column 4.
                                    if (ss.ToString() == "Aceptar")
                                    {
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Foco(0);
                                    }
                                    else
                                    {
                                        ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(0);
                                    }
                                });
                            }
                        }
                    }.Request();
                }
            }

            // For the company matched by EsSOLTEDEX, leaving the amount column sets the due date
            // to the header date and closes the row.
            if (((object[])sender)[1].ToString() == "10" && EsSOLTEDEX())
            {
                // The selected index is read before FinEdicionRenglon runs, so the callback can
                // start editing the row after it.
                int renglonSeccionado = gridDetalle.IndiceSeleccionado;
                ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).FechaVencimiento = dfFecha.Fecha;
                ((ctrlFecha)gridDetalle.ObtenerControlColumna(12)).Fecha = dfFecha.Fecha;
                ((ctrlFecha)gridDetalle.ObtenerControlColumna(12)).Text = DateTime.Parse(dfFecha.Fecha.ToString()).ToShortDateString();

                // With a single row, the row edit is only closed. Otherwise editing moves on to
                // the index after the one just finished.
                if (((ListaMovimientoCXPDetalle)gridDetalle.FuenteDatos).Count == 1)
                {
                    FinEdicionRenglon(new EventHandler((aa, ss) =>
                    {
                        this.gridDetalle.FinalizarEdicionRenglon(true);
                    }));
                }
                else
                {
                    FinEdicionRenglon(new EventHandler((aa, ss) =>
                    {
                        this.gridDetalle.FinalizarEdicionRenglon(true);
                        gridDetalle.IniciarEdicion(renglonSeccionado + 1);
                    }));
                }
            }

            if (((object[])sender)[1].ToString() == "16")
            {
                UIElement ele = ((UIElement)((object[])sender)[0]);

                if (ele.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cb = (ComboText)ele;
                    if (cb.SelectedItem != null && cb.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        // A missing Banco or Moneda object is created before its key is set from
                        // the selected catalog item.
                        if (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Banco == null)
                        {
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Banco = new Banco();
                        }
                        ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Banco.Clave = Int32.Parse(Tools.ObtenerValorPropiedad("Clave", cb.SelectedItem).ToString());
                    }
                }
            }

            if (((object[])sender)[1].ToString() == "17")
            {
                UIElement ele = ((UIElement)((object[])sender)[0]);

                if (ele.GetType().Equals(typeof(ComboText)))
                {
                    ComboText cb = (ComboText)ele;
                    if (cb.SelectedItem != null && cb.SelectedItem.GetType().ToString() != "System.Object")
                    {
                        if (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Moneda == null)
                        {
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Moneda = new Moneda();
                        }
                        ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Moneda.Clave = Int32.Parse(Tools.ObtenerValorPropiedad("Clave", cb.SelectedItem).ToString());
                    }
                }
            }

            // When column 18 is disabled, column 17 is the last editable cell, so leaving it
            // closes the row. Otherwise the row is closed on leaving column 18.
            if (((object[])sender)[1].ToString() == "17" && !((CajaTexto)gridDetalle.ObtenerControlColumna(18)).IsEnabled)
            {
                FinEdicionRenglon();
            }

            if (((object[])sender)[1].ToString() == "18")
            {
                FinEdicionRenglon();
            }
        }

        /// <summary>
        /// The popup passes the chosen pending invoices as an IList of MovimientoAuxiliarDetalle,
        /// or null when cancelled, which sends focus back to the provider column.
        /// </summary>
        private void factPendiente_CerrarPopUpFaturas(object sender, EventArgs e)
        {
            if (sender != null)
            {
                IList<MovimientoAuxiliarDetalle> resultado = new List<MovimientoAuxiliarDetalle>();
                ListaMovimientoCXPDetalle ListaDetallesADD = new ListaMovimientoCXPDetalle();
                // Choosing at least one invoice marks the capture as modified before the rows are
                // added.
                resultado = ((IList<MovimientoAuxiliarDetalle>)sender).ToList<MovimientoAuxiliarDetalle>();
                if (resultado.Count > 0)
                {
                    Barra.ModificarBarra(true);
                }

                // New rows are appended after the rows already in the grid.
                ListaDetallesADD = gridDetalle.ObtenerListaDatos();

                MovimientoCXPDetalle det;
                foreach (MovimientoAuxiliarDetalle factAuxDet in resultado)
                {
                    // Each chosen invoice becomes one row. The concept comes from the column 2
                    // combo, so that combo must show a numeric key, and the side is C for keys up
                    // to 100 and A above.
                    det = new MovimientoCXPDetalle();
                    det.CXP.Id = factAuxDet.IdCuentaCxc;
                    det.Proveedor.Id = factAuxDet.Cliente;
                    det.Proveedor.Clave = factAuxDet.ClienteClave;
                    det.ConceptoCargoAbonoCXP.Id = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId;
                    det.ConceptoCargoAbonoCXP.Clave = Int32.Parse(((ComboText)gridDetalle.ObtenerControlColumna(2)).Text);
                    if (det.ConceptoCargoAbonoCXP.Clave <= 100)
                    {
                        det.CargoAbono = "C";
                    }
                    else
                    {
                        det.CargoAbono = "A";
                    }
                    det.FormaPago = factAuxDet.FormaPago;
                    det.NumPagos = 1;
                    det.DocuNumero = factAuxDet.DocuNumero;
                    det.DocuAfectaNumero = factAuxDet.DocuNumero;
                    det.DocuSerie = factAuxDet.DocuSerie;
                    det.FacturaProveedor = factAuxDet.FacturaProveedor;
                    det.DocuAfectaSerie = factAuxDet.DocuSerie;
                    // Amount rule: PorVencer if it exceeds Vencido; otherwise Vencido if
                    // ImporteMovimiento exceeds Vencido; otherwise ImporteMovimiento. For example,
                    // 300/100/any gives 300, 50/200/500 gives 200, and 0/200/150 gives 150.
                    if (factAuxDet.PorVencer > factAuxDet.Vencido)
                    {
                        det.Importe = factAuxDet.PorVencer;
                    }
                    else if (factAuxDet.ImporteMovimiento > factAuxDet.Vencido)
                    {
                        det.Importe = factAuxDet.Vencido;
                    }
                    else
                    {
                        det.Importe = factAuxDet.ImporteMovimiento;
                    }

                    //Si viene un importe de abono se anexa toda la factura al detalle
                    if (factAuxDet.ImporteAbono != 0)
                    {
                        det.Importe = factAuxDet.ImporteAbono;
                    }

                    // Added rows fall due on the header date and carry no purchase or currency
                    // object.
                    det.FechaVencimiento = dfFecha.Fecha;
                    det.Compra = null;
                    det.Moneda = null;
                    ListaDetallesADD.Add(det);
                }

                
                new AjaxRequest
                {
                    // The rows only have account Ids, so the full list of accounts is fetched to
                    // fill in each row's key.
                    Uri = "CuentasPorPagar/ObtenerCuentasDeCuentasPorPagar",
                    AjaxResponse = (s, a) =>
                    {
                        ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                        // When the reply is that text or an empty JSON array, nothing further
                        // runs: the grid is not rebound and totals are not recomputed.
                        if (result.message != "No Existe el Proveedor." && result.message != "[]")
                        {
                            // Escapes the JSON before parsing: backslashes are doubled first, then
                            // "/Date(...)/" becomes "\/Date(...)\/". The order matters, because
                            // doubling afterwards would also double the new escapes.
                            ListaCuentaDeCuentaPorPagar listaCTAPorPagar = (ListaCuentaDeCuentaPorPagar)JsonManager.ConvertJsonToObject(typeof(ListaCuentaDeCuentaPorPagar), result.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                            for (int i = 0; i < ListaDetallesADD.Count; i++)
                            {
                                for (int j = 0; j < listaCTAPorPagar.Count; j++)
                                {
                                    // Linear search per row; the first account with the same Id
                                    // supplies the key, and rows with no match keep theirs.
                                    if (ListaDetallesADD[i].CXP.Id == listaCTAPorPagar[j].Id)
                                    {
                                        ListaDetallesADD[i].CXP.Clave = listaCTAPorPagar[j].Clave;
                                        break;
                                    }
                                }
                            }
                            if (ListaDetallesADD.Count > 0)
                            {
                                gridDetalle.FuenteDatos = ListaDetallesADD;
                                // Passes the row count, the position of the last appended row, to
                                // start editing there.
                                gridDetalle.IniciarEdicion(ListaDetallesADD.Count);
                            }
                            else
                            {
                                ((CajaTexto)gridDetalle.ObtenerControlColumna(4)).Foco(100);
                            }

                            CalcularTotales();
                            GrabarMovimientoTemporal();
                        }
                    }
                }.Request();
            }
            else
            {
                ((CajaTexto)gridDetalle.ObtenerControlColumna(3)).Foco(0);
            }
        }

        private void gridDetalle_EditorKeyDown(object sender, KeyEventArgs e)
        {

            // The sender is the column index as a boxed int.
            int columna = (int)sender;

            if (columna.Equals((int)3))
            {
                if (e.Key.Equals(Key.F2))
                {
                    ServiciosBusquedaGenerica serviciosbusqueda = new ServiciosBusquedaGenerica();
                    bool usadecimal = false;
                    // F2 in the provider column opens the generic provider search, which writes
                    // into column 3; usadecimal false asks it for whole-number keys.
                    serviciosbusqueda.FiltrarBusqueda(e.Key, typeof(Proveedor), (CajaTexto)gridDetalle.ObtenerControlColumna(3), usadecimal);
                }

                // Enter in the provider column with no concept chosen stops the user and returns
                // focus to the concept combo.
                if (e.Key.Equals(Key.Enter) && ((ComboText)gridDetalle.ObtenerControlColumna(2)).Text == "")
                {
                    CajaAlerta.Mostrar("Debe seleccionar el concepto.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).Foco(0);
                    });
                }
            }

            // F2 in column 6 opens the invoice-balance picker, but only once a concept exists,
            // since the added row takes its concept key from column 2.
            if ((int)sender == 6 && e.Key.Equals(Key.F2))
            {
                if (((ComboText)gridDetalle.ObtenerControlColumna(2)).Text != "")
                {
                    ObtenerFactura();
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar el concepto.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).Foco(0);
                    });
                }
            }


            if ((int)sender == 10)
            {
                if (e.Key.Equals(Key.F2))
                {
                    PopupDatosIva w = new PopupDatosIva((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado);
                    w.CerroPopup += (aaa, sss) =>
                    {
                        if (!string.IsNullOrEmpty(aaa.ToString()))
                        {
                            // The popup returns
                            // "SubtotalGrabado|IvaGrabado|IsrRetenido|IvaRetenido|SubtotalTasa0|SubtotalExento",
                            // and empty fields count as 0. For example, "1000|160|100|106.67|0|0"
                            // gives Subtotal 1000, Iva 160 and Importe 1000+160-106.67-100 =
                            // 953.33.
                            string[] r = aaa.ToString().Split('|');
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).SubtotalGrabado = ((object)r[0]).ToString() == "" ? 0 : Decimal.Parse(((object)r[0]).ToString());
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).IvaGrabado = ((object)r[1]).ToString() == "" ? 0 : Decimal.Parse(((object)r[1]).ToString());
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).IsrRetenido = ((object)r[2]).ToString() == "" ? 0 : Decimal.Parse(((object)r[2]).ToString());
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).IvaRetenido = ((object)r[3]).ToString() == "" ? 0 : Decimal.Parse(((object)r[3]).ToString());
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).SubtotalTasa0 = ((object)r[4]).ToString() == "" ? 0 : Decimal.Parse(((object)r[4]).ToString());
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).SubtotalExento = ((object)r[5]).ToString() == "" ? 0 : Decimal.Parse(((object)r[5]).ToString());

                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Subtotal = (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).SubtotalGrabado)
                                                                                            + (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).SubtotalTasa0)
                                                                                            + (((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).SubtotalExento);
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Iva = ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).IvaGrabado;
                            ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Importe = ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Subtotal
                                                                                            + ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Iva
                                                                                            - ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).IvaRetenido
                                                                                            - ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).IsrRetenido;
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Text = ((MovimientoCXPDetalle)gridDetalle.ItemSeleccionado).Importe.ToString("#,##0.00");
                            ((CajaTexto)gridDetalle.ObtenerControlColumna(10)).Foco(1);
                        }
                    };
                    w.Show();
                }
            }
        }

        private void txtNumero_LostFocus(object sender, RoutedEventArgs e)
        {
            // Leaving the number box looks the number up only while _esLostFocus is true and
            // _buscandoPorMes is false, and only for a non-empty number other than "0".
            if (_esLostFocus && !_buscandoPorMes)
            {
                if (!string.IsNullOrEmpty(txtNumero.Text) && txtNumero.Text != "0")
                {
                    _clave = true;
                    busy_movimientoCXP.IsBusy = true;
                    buscarMovimientoPorNumero();
                }

                // A click on the search button that moved focus here also runs the generic search;
                // clearing the flag keeps it from running again from this handler.
                if (clickbusqueda)
                {
                    BusquedaGenerica();
                    clickbusqueda = false;
                }
            }
        }

        private void txtNumero_OnControlAdelante(object sender, EventArgs e)
        {
            // Forward navigation starts the lookup itself, so the LostFocus lookup is disabled and
            // the navigation is cancelled.
            _esLostFocus = false;
            _clave = true;
            txtNumero.CancelarNavegacion = true;
            buscarMovimientoPorNumero();
        }

        private void ObtenerFactura()
        {
            // The selected purchase comes back through popupFacSaldo_CerrarPopUpFaturas.
            PopupSaldoPorFactura popupFacSaldo = new PopupSaldoPorFactura(cboEmpresa.SelectedId, cboSucursal.SelectedId);
            popupFacSaldo.CerrarPopUpFaturas += new System.EventHandler(popupFacSaldo_CerrarPopUpFaturas);
            popupFacSaldo.Show();
        }

        private void gridDetalle_ElementoSeleccionadoCombo(object sender, System.EventArgs e)
        {
            // Reacts only to combos whose entity is Proveedor. It requires a concept in column 2
            // and a provider key other than "0" or empty in column 3.
            if (((ComboText)sender).NombreEntidad == "Proveedor")
            {
                if (((ComboText)gridDetalle.ObtenerControlColumna(2)).Text != "")
                {
                    if (((ComboText)gridDetalle.ObtenerControlColumna(3)).Text != "0" && ((ComboText)gridDetalle.ObtenerControlColumna(3)).Text != "")
                    {
                        if (chkMostrarComprobantes.IsChecked == true)
                        {
                            // Here the provider Id is the column 3 combo's SelectedId and the
                            // provider key is its text parsed as Int32.
                            PopupFacturasPendientes factPendientes = new PopupFacturasPendientes(cboEmpresa.SelectedId, cboSucursal.SelectedId, dfFecha.Fecha, ((ComboText)gridDetalle.ObtenerControlColumna(3)).SelectedId, ((ComboText)gridDetalle.ObtenerControlColumna(1)).SelectedId, Int32.Parse(((ComboText)gridDetalle.ObtenerControlColumna(3)).Text));
                            factPendientes.CerrarPopUpFaturas += new System.EventHandler(factPendiente_CerrarPopUpFaturas);

                            factPendientes.Show();
                        }
                    }
                    else
                    {
                        CajaAlerta.Mostrar("La Clave del Proveedor no existe.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                        {
                            ((ComboText)gridDetalle.ObtenerControlColumna(3)).Text = "";
                            ((ComboText)gridDetalle.ObtenerControlColumna(3)).Foco(100);
                        });
                    }
                }
                else
                {
                    CajaAlerta.Mostrar("Debe seleccionar el concepto.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (ss, ee) =>
                    {
                        ((ComboText)gridDetalle.ObtenerControlColumna(2)).Foco(0);
                    });
                }
            }
        }

        private void popupFacSaldo_CerrarPopUpFaturas(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // The sender is the chosen Compra, or null when cancelled, which sends focus to
                // column 5.
                Compra result = (Compra)sender;

                ListaMovimientoCXPDetalle ListaDetallesADD = gridDetalle.ObtenerListaDatos();
                MovimientoCXPDetalle det = new MovimientoCXPDetalle();
                //Proveedor Cta
                det.CXP.Id = 1;
                // The added row always uses account Id 1 with key 1120, whatever the current
                // account combo shows.
                det.CXP.Clave = 1120;
                //Folio
                det.DocuNumero = result.Folio;
                //Serie
                det.DocuSerie = result.Serie;
                //Proveedor
                det.Proveedor = result.Proveedor;
                //Concepto CargoAbono
                det.ConceptoCargoAbonoCXP.Id = ((ComboText)gridDetalle.ObtenerControlColumna(2)).SelectedId;
                // The concept comes from column 2, so that combo must show a numeric key.
                det.ConceptoCargoAbonoCXP.Clave = Int32.Parse(((ComboText)gridDetalle.ObtenerControlColumna(2)).Text);
                //Factura Origin
                det.DocuAfectaNumero = result.Folio;
                //Factura Origin
                det.DocuAfectaSerie = result.Serie;
                //Importe
                det.Importe = result.CostoCompra;
                //Num Pago
                det.NumPagos = 1;
                //Vencimiento
                det.FechaVencimiento = DateTime.Now;

                // Appends to the grid's list, marks the capture modified, rebinds and edits the
                // new last row.
                ListaDetallesADD.Add(det);
                Barra.ModificarBarra(true);
                gridDetalle.FuenteDatos = ListaDetallesADD;
                gridDetalle.IniciarEdicion(ListaDetallesADD.Count);

                CalcularTotales();
            }
            else
            {
                ((CajaTexto)gridDetalle.ObtenerControlColumna(5)).Foco(100);
            }

            // The draft is written whether or not a purchase was chosen.
            GrabarMovimientoTemporal();
        }


        private void cboTipoPoliza_ElementoSeleccionado(object sender, EventArgs e)
        {
            busy_movimientoCXP.IsBusy = true;
            // A new policy type computes the next free number for it; the "TipoPoliza" argument
            // makes the response focus the number box.
            buscarNumero("TipoPoliza");
        }

        private void buscarMovimientoPorNumero(bool porFecha = false)
        {
            // Rejects an empty date field or one showing "01/01/1".
            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    dfFecha.Foco(80);
                });
                return;
            }

            if (txtNumero.Text == "0" || txtNumero.Text == "")
            {
                CajaAlerta.Mostrar("Numero Invalida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    txtNumero.Foco(80);
                });
                return;
            }

            // Snapshot of the header, written back by the response when the number is not an
            // existing movement.
            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            _pidTipoPoliza = cboTipoPoliza.SelectedId;
            _pfechas = (DateTime)dfFecha.Fecha;
            _pNumero = txtNumero.Text;
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/BuscarMovimientoPorNumero",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "idTipoPoliza", cboTipoPoliza.SelectedId },
                    { "fecha1", ((DateTime)dfFecha.Fecha).ToString("dd/MM/yyyy") },
                    { "numero", Int32.Parse(txtNumero.Text) }
                },
                AjaxResponse = (s, a) =>
                {
                    _esLostFocus = false;
                    busy_movimientoCXP.IsBusy = false;
                    // The reply body is Base64-encoded JSON of the movement.
                    Core.MovimientoCXP entidad = (Core.MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoCXP), EncryptionHelper.Base64Decode(a.Result));
                    ctrlAP.Entidad = entidad;
                    // A cancellation date starts the cancelled-banner animation; otherwise it is
                    // stopped, so a banner from an earlier movement does not stay on.
                    if (entidad.FechaCancelacion.HasValue)
                    {
                        txtCancelado.IniciarAnimacion();
                    }
                    else
                    {
                        txtCancelado.FinalizarAnimacion();
                    }
                    txtComentarios.Text = entidad.Comentarios;
                    if (((Core.MovimientoCXP)ctrlAP.Entidad).Id != 0) ctrlAP.IdAnterior = ((Core.MovimientoCXP)ctrlAP.Entidad).Id;
                    LayoutRoot_Fuente.DataContext = ((object)ctrlAP.Entidad);
                    txtHora.Hora = ((Core.MovimientoCXP)ctrlAP.Entidad).Hora;
                    // Null details become an empty list so the grid always gets a data source.
                    if (entidad.MovimientosCXPDetalles == null) entidad.MovimientosCXPDetalles = new ListaMovimientoCXPDetalle();
                    gridDetalle.FuenteDatos = entidad.MovimientosCXPDetalles;
                    // An existing movement hides New and shows its totals. A new one shows New and
                    // restores the snapshot into the header controls.
                    if (entidad.Id != 0)
                    {
                        ctrlAP.OcultarNuevo();
                        CalcularTotales();
                    }
                    else
                    {
                        ctrlAP.MostrarNuevo();
                        cboEmpresa.SelectedId = _pidEmpresa;
                        cboSucursal.SelectedId = _pidSucursal;
                        cboTipoPoliza.SelectedId = _pidTipoPoliza;
                        dfFecha.Fecha = _pfechas;
                        txtNumero.Text = _pNumero;
                        if (!porFecha)
                        {
                            dfFecha.Foco(0);
                        }
                    }

                    // When the lookup came from the date field, editing starts at row 1; otherwise
                    // focus goes to the date.
                    if (porFecha)
                    {
                        gridDetalle.IniciarEdicion(1);
                    }
                    else
                    {
                        dfFecha.Foco(0);
                    }
                    // Snapshot cleared so later lookups start fresh.
                    _pidEmpresa = 0;
                    _pidSucursal = 0;
                    _pidTipoPoliza = 0;
                    _pfechas = DateTime.Now;
                    _pNumero = "";
                }
            }.Request();
        }

        /// <summary>
        /// Only validates the date and clears the busy state when it is invalid; a valid date has
        /// no further effect.
        /// </summary>
        private void buscarPorFechaNumero()
        {
            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    dfFecha.Foco(80);
                });
                busy_movimientoCXP.IsBusy = false;
                return;
            }
        }

        #region AquiLLamada
        /// <summary>
        /// Prepares a new blank movement under the next number for the selected company, branch,
        /// policy type and date. tipo decides where focus goes afterwards.
        /// </summary>
        private void buscarNumero(string tipo)
        {
            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    dfFecha.Foco(80);
                });
                busy_movimientoCXP.IsBusy = false;
                return;
            }

            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            _pidTipoPoliza = cboTipoPoliza.SelectedId;
            // The date is copied only when set, but fecha1 below casts it anyway, so a set date is
            // required.
            if (dfFecha.Fecha.HasValue)
            {
                _pfechas = (DateTime)dfFecha.Fecha;
            }
            _pNumero = txtNumero.Text;
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/BuscarNumeroPorTipoPoliza",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "idTipoPoliza", cboTipoPoliza.SelectedId },
                    { "fecha1", ((DateTime)dfFecha.Fecha).ToString("dd/MM/yyyy") }
                },
                AjaxResponse = (s, a) =>
                {
                    _esLostFocus = false;
                    // The reply holds the latest movement matching the filters. A blank movement
                    // is built with the next key, so a latest key of 41 gives 42 and a default key
                    // of 0 gives 1.
                    Core.MovimientoCXP entidad = new Core.MovimientoCXP();
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    Core.MovimientoCXP nuevo = (Core.MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoCXP), result.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                    entidad.Clave = nuevo.Clave + 1;
                    entidad.Empresa.Id = _pidEmpresa;
                    entidad.Sucursal.Id = _pidSucursal;
                    entidad.TipoPoliza.Id = _pidTipoPoliza;
                    entidad.Fecha = _pfechas;
                    // The new movement starts with an empty detail list, and the grid is bound to
                    // it.
                    entidad.MovimientosCXPDetalles = new ListaMovimientoCXPDetalle();

                    ctrlAP.Entidad = entidad;
                    if (((Core.MovimientoCXP)ctrlAP.Entidad).Id != 0) ctrlAP.IdAnterior = ((Core.MovimientoCXP)ctrlAP.Entidad).Id;
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    gridDetalle.FuenteDatos = entidad.MovimientosCXPDetalles;

                    // When the server has no previous movement (Id 0), the header controls are set
                    // back from the snapshot.
                    if (nuevo.Id == 0)
                    {
                        cboEmpresa.SelectedId = _pidEmpresa;
                        cboSucursal.SelectedId = _pidSucursal;
                        cboTipoPoliza.SelectedId = _pidTipoPoliza;
                        dfFecha.Fecha = _pfechas;
                    }
                    if (_clave)
                    {
                        _clave = false;
                    }
                    _pidEmpresa = 0;
                    _pidSucursal = 0;
                    _pidTipoPoliza = 0;
                    _pfechas = DateTime.Now;
                    _pNumero = "";
                    busy_movimientoCXP.IsBusy = false;
                    // After a policy-type change focus goes to the number box; any other tipo
                    // starts editing row 1.
                    if (tipo == "TipoPoliza")
                    {
                        txtNumero.Foco(80);
                    }
                    else
                    {
                        gridDetalle.IniciarEdicion(1);
                    }
                }
            }.Request();
        }
        #endregion

        #endregion

        #region cboEmpresa
        private void cboEmpresa_ElementoSeleccionado(object sender, EventArgs e)
        {
            // Clears the branch and reloads its combo with only the selected company's branches.
            cboSucursal.SelectedId = 0;
            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), new EventHandler((ss, aa) =>
            {

            }), null, "0");
        }
        #endregion

        #region ctrlAP
        private void ctrlAP_DespuesGrabarEntidad(object sender, EventArgs e)
        {
            // After a save, focus returns to the branch only for the company matched by
            // EsSOLTEDEX.
            if (EsSOLTEDEX()) cboSucursal.Foco(50);
        }

        private void ctrlAP_AntesGrabarEntidad(object sender, EventArgs e)
        {
            // Number "0" blocks the save. An empty number box does not.
            if (txtNumero.Text == "0")
            {
                CajaAlerta.Mostrar("Numero Invalida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    txtNumero.Foco(80);
                });
                return;
            }

            // Re-entry guard: a second save request while one is in progress is ignored.
            if (!_estaGrabando)
            {
                _estaGrabando = true;
                busy_movimientoCXP.IsBusy = true;
                // The draft is written before the request is sent, so the capture can be restored
                // if the save does not complete.
                GrabarMovimientoTemporal();
                ListaMovimientoCXPDetalle movDetalle = new ListaMovimientoCXPDetalle();
                movDetalle = gridDetalle.ObtenerListaDatos();
                if (movDetalle.Count != 0)
                {
                    guardarMovimientoCXP(movDetalle);
                }
                else
                {
                    // Rows are required; with none, the busy state and the guard are cleared and
                    // editing starts at row 1.
                    busy_movimientoCXP.IsBusy = false;
                    _estaGrabando = false;
                    CajaAlerta.Mostrar("No se puede guardar sin Detalle.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                    {
                        gridDetalle.IniciarEdicion(1);
                    });
                    return;
                }
            }
        }

        /// <summary>
        /// Stamps every row with the header company and branch, gives rows without a due date the
        /// header date (which must be set), and adds up Importe. Auto-save also enters here without
        /// setting _estaGrabando.
        /// </summary>
        private void guardarMovimientoCXP(ListaMovimientoCXPDetalle movDetalle)
        {
            Decimal Importe = 0;
            for (int i = 0; i < movDetalle.Count; i++)
            {
                movDetalle[i].IdEmpresa = cboEmpresa.SelectedId;
                movDetalle[i].IdSucursal = cboSucursal.SelectedId;
                if (movDetalle[i].FechaVencimiento == null) movDetalle[i].FechaVencimiento = (DateTime)dfFecha.Fecha;
                Importe = Importe + movDetalle[i].Importe;
            }

            if (_alertaImporte)
            {
                // With the amount option on, the user confirms the grand total first. For example,
                // rows of 100.00 and 250.50 show "350.50".
                CajaAlerta.Mostrar("El Importe Global a Grabar es:\n    " + Importe.ToString("#,##0.00") + "\n\n !Si es correcto¡ \n\nACEPTAR para Continuar grabando\nCANCELAR para verificar.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.SiNoCancelar, (a, s) =>
                {
                    if (a.ToString() == "Aceptar")
                    {
                        GuardarMovimientos(movDetalle);
                    }
                    else
                    {
                        // Cancelling returns to the grid and releases the busy state and the save
                        // guard.
                        gridDetalle.Foco(1);
                       
                        busy_movimientoCXP.IsBusy = false;
                        _estaGrabando = false;
                    }
                });
            }
            else
            {
                GuardarMovimientos(movDetalle);
            }
        }

        private void GuardarMovimientos(ListaMovimientoCXPDetalle movDetalle)
        {
            // A null comments text is normalized to an empty string.
            if (string.IsNullOrEmpty(txtComentarios.Text))
            {
                txtComentarios.Text = "";
            }

            Core.MovimientoCXP captura = this.MovimientoActual;
            // The rows sent are those the grid returns at this point, attached to the bound
            // movement.
            captura.MovimientosCXPDetalles = this.gridDetalle.ObtenerListaDatos();

            DateTime asignarHora = this.MovimientoActual.Hora;
            // An unset hour, which formats as 01/01/0001, is replaced by midnight of the
            // movement's date.
            if(asignarHora.ToString("dd/MM/yyyy") == "01/01/0001")
            {
                this.MovimientoActual.Hora = this.MovimientoActual.Fecha.Date;
            }

            new AjaxRequest
            {
                Uri = "CuentasPorPagar/GuardarActualizarMovimientoCXPSL",
                Params = new Dictionary<string, object>
                {
                    { "CapturaMovimiento", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(this.MovimientoActual)) }
                },
                AjaxResponse = (s, a) =>
                {
                    _estaGrabando = false;
                    Core.MovimientoCXP entidad = new Core.MovimientoCXP();
                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                    if (result.success)
                    {
                        // On success the server returns the saved movement, also Base64 JSON. It
                        // replaces the bound entity, the totals are recomputed and the bar is
                        // marked unmodified.
                        entidad = (Core.MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoCXP), EncryptionHelper.Base64Decode(result.message));
                        ctrlAP.Entidad = entidad;
                        gridDetalle.FuenteDatos = entidad.MovimientosCXPDetalles;
                        if (((Core.MovimientoCXP)ctrlAP.Entidad).Id != 0) ctrlAP.IdAnterior = ((Core.MovimientoCXP)ctrlAP.Entidad).Id;
                        LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                        CalcularTotales();
                        Barra.ModificarBarra(false);
                        ctrlAP.OcultarNuevo();
                        busy_movimientoCXP.IsBusy = false;

                        ((Core.MovimientoCXP)ctrlAP.Entidad).MovimientosCXPDetalles = new ListaMovimientoCXPDetalle();
                        ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).MovimientosCXPDetalles = ((Core.MovimientoCXP)ctrlAP.Entidad).MovimientosCXPDetalles;
                        // Numbers rows from 0 in list order and stamps them with the session
                        // user's Id, creating the user object when missing.
                        for (int i = 0; i < ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).MovimientosCXPDetalles.Count; i++)
                        {
                            if (((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).MovimientosCXPDetalles[i].Usuario == null)
                            {
                                ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).MovimientosCXPDetalles[i].Usuario = new UsuarioDTO();
                            }

                            ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).MovimientosCXPDetalles[i].Usuario.Id = Principal.DatosConexion.idUsuario;
                            ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).MovimientosCXPDetalles[i].Orden = i;
                        }

                        // Keeps the pending-invoices checkbox as "true" or "false" for
                        // ChecarMostrarComprobantes to read on the next start.
                        IsolatedStorage.GrabarArchivo(chkMostrarComprobantes.IsChecked.ToString().ToLower(), "mostrarcomprobantesCXP.txt");
                        this.PaginaBase.ObtenerBarraBotones().IsEnabled = true;
                        // A saved movement no longer needs its draft.
                        IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);

                        if (EsSOLTEDEX()) cboSucursal.Foco(1);
                        IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);
                    }
                    else
                    {
                        // On failure the server message is shown as is.
                        CajaAlerta.Mostrar(result.message, enumTipoAlerta.Informacion, enumTipoSecuenciaBotones.Aceptar, null);
                    }
                }
            }.Request();
        }

        private void ChecarMostrarComprobantes()
        {
            // A missing or empty preference file leaves the checkbox as it is; any other content
            // must be "true" or "false" for Boolean.Parse.
            string mostrarComprobantes = IsolatedStorage.LeerArchivo("mostrarcomprobantesCXP.txt");
            if (!string.IsNullOrEmpty(mostrarComprobantes))
            {
                chkMostrarComprobantes.IsChecked = Boolean.Parse(mostrarComprobantes);
            }
        }

        /// <summary>
        /// Offers to restore a draft left in isolated storage. The callback's sender tells the
        /// caller whether a draft was loaded (true) or not (false).
        /// </summary>
        private void LeerMovimientoTemporal(EventHandler callback = null)
        {
            string mov = IsolatedStorage.LeerArchivo(NOMBRE_ARCHIVO);
            if (!string.IsNullOrEmpty(mov))
            {
                string opcionAceptar = "Si, Cargar Movimiento";
                string opcionCancelar = "No, Y borrarlo de memoria temporal";
                CajaAlerta.Mostrar("Existe un Movimiento de CXP en la memoria temporal, ¿desea cargarlo?", enumTipoAlerta.Pregunta, enumTipoSecuenciaBotones.AceptarCancelar, (s, a) =>
                {
                    if (((enumTipoBotonAlerta)s).Equals(enumTipoBotonAlerta.Aceptar))
                    {
                        // A restored draft is bound to the layout and grid directly, without going
                        // through ctrlAP, and is marked as modified.
                        LayoutRoot_Fuente.DataContext = (Core.MovimientoCXP)JsonManager.ConvertJsonToObject(typeof(Core.MovimientoCXP), mov);
                        gridDetalle.FuenteDatos = ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).MovimientosCXPDetalles;
                        Barra.ModificarBarra(true);
                        CalcularTotales();
                        if (callback != null)
                        {
                            callback(true, new EventArgs());
                        }
                    }
                    else
                    {
                        // Declining deletes the draft so it is not offered again.
                        IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);
                        if (callback != null)
                        {
                            callback(false, new EventArgs());
                        }
                    }
                }, "", "_Aceptar", opcionAceptar, opcionCancelar, "_Cancelar");
            }
            else if (callback != null)
            {
                callback(false, new EventArgs());
            }
        }

        private void GrabarMovimientoTemporal()
        {
            // Attaches the grid rows to the bound movement, which changes that object, before
            // serializing it. DataContext must be a MovimientoCXP for the cast.
            Core.MovimientoCXP movAuxiliar = (Core.MovimientoCXP)LayoutRoot_Fuente.DataContext;
            movAuxiliar.MovimientosCXPDetalles = gridDetalle.ObtenerListaDatos();
            string tmpMovimiento = JsonManager.ConvertObjectToJSON((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext);
            if (!string.IsNullOrEmpty(tmpMovimiento))
            {
                // Replaces the file by deleting it and writing it again, only when serialization
                // produced text.
                IsolatedStorage.BorrarArchivo(NOMBRE_ARCHIVO);
                IsolatedStorage.GrabarArchivo(tmpMovimiento, NOMBRE_ARCHIVO);
            }
        }
        #endregion

        #region Busqueda
        private Core.MovimientoCXP MovimientoActual
        {
            get
            {
                // The movement currently bound to the layout, which can be a restored draft rather
                // than ctrlAP.Entidad.
                return (((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext));
            }
        }

        #endregion

        #region Empresa
        private Boolean EsSOLTEDEX()
        {
            // Exact, case-sensitive match of the selected company's name against one fixed name.
            // With no company selected the result is false.
            if (cboEmpresa.SelectedItem != null &&
                ((ConsultaGenerica)cboEmpresa.SelectedItem).Nombre.Equals("CENTRO DE ACEROS DE OCCIDENTE, S.A. DE C.V."))
            {
                return true;
            }
            return false;
        }
        #endregion

        #endregion

        #endregion


        #region Metodos

        /// <summary>
        /// Sets up the header at start-up and loads the entity. The work is chained: branches
        /// reload, then ObtenerEntidad, then the draft offer, then focus. BuscarOpcionesEspeciales
        /// starts right after ObtenerEntidad is requested, without waiting for it.
        /// </summary>
        private void inicializa(int Empresa, int Sucursal, DateTime Fecha)
        {
            busy_movimientoCXP.IsBusy = true;

            // Selects the first policy type whose key is "E". If none has it, the previous
            // selection stays, and the cast of SelectedItem below needs one to be selected.
            for (int i = 0; i < ((ListaConsultaGenerica)cboTipoPoliza.ItemsSource).Count; i++) { if (((ListaConsultaGenerica)cboTipoPoliza.ItemsSource)[i].Clave == "E") { cboTipoPoliza.SelectedId = ((ListaConsultaGenerica)cboTipoPoliza.ItemsSource)[i].Id; break; } }
            cboEmpresa.SelectedId = Empresa;
            DateTime dia = DateTime.Now;
            // The header date is set to now; the Fecha argument is not read here.
            dfFecha.Fecha = DateTime.Now;
            if (cboEmpresa.SelectedItem != null)
            {
                cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), new EventHandler((sss, aaa) =>
                {
                    cboSucursal.SelectedId = Sucursal;
                    ((ColumnaGrid)gridDetalle.Columnas[3]).IdEmpresa = cboEmpresa.SelectedId;
                    ((ColumnaGrid)gridDetalle.Columnas[3]).IdSucursal = cboSucursal.SelectedId;

                    string valor = "";
                    if (cboTipoPoliza.SelectedId != 0)
                    {
                        string cveTipoPoliza = ((ConsultaGenerica)cboTipoPoliza.SelectedItem).Clave;
                    }
                    // The book number is the first space-separated token of the policy type's
                    // Extra text.
                    int Libro = System.Convert.ToInt32(((ConsultaGenerica)cboTipoPoliza.SelectedItem).Extra.Split(' ')[0]);

                    // Book 1 numbers by month and year, so the filter is "Mes=<month>|Anio=<year>"
                    // and the sub-keys get both values appended. Any other book numbers by year
                    // only.
                    if (Libro == 1)
                    {
                        valor = "Mes=" + dia.Month.ToString() + "|Anio=" + dia.Year.ToString();
                        ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPoliza,false|Anio,false," + System.DateTime.Now.Year + "|Mes,false," + System.DateTime.Now.Month;
                    }
                    else
                    {
                        valor = "Anio=" + dia.Year;
                        ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPoliza,false|Anio," + System.DateTime.Now.Year;
                    }
                    // The final filter adds the ids, for example
                    // "Anio=<year>|TipoPoliza.Id=3|Empresa.Id=1|Sucursal.Id=2".
                    ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Ninguno, 0, valor + "|TipoPoliza.Id=" + cboTipoPoliza.SelectedId + "|Empresa.Id=" + cboEmpresa.SelectedId + "|Sucursal.Id=" + cboSucursal.SelectedId, busy_movimientoCXP, new EventHandler((ssss, aaaa) =>
                    {
                        LeerMovimientoTemporal(new EventHandler((si, ai) =>
                        {
                            // With no draft restored, a new movement (Id 0) gets today's date,
                            // focus on the number and the checkbox preference after a 500 ms
                            // one-shot timer. An existing one gets the preference and focus at
                            // once.
                            if (!(bool)si)
                            {
                                if (((Core.MovimientoCXP)((AdministradorPersistencia)ssss).Entidad).Id == 0)
                                {
                                    int miliSegundos = 500;
                                    Tools.TimerUnaSolaVez(miliSegundos, (se, ar) =>
                                    {
                                        ctrlAP.IdAnterior = 0;
                                        ((Core.MovimientoCXP)LayoutRoot_Fuente.DataContext).Fecha = DateTime.Today;
                                        txtNumero.Foco(700);
                                        ChecarMostrarComprobantes();
                                    });
                                }
                                else
                                {
                                    ChecarMostrarComprobantes();
                                    txtNumero.Foco(700);
                                }
                                CalcularTotales();
                                busy_movimientoCXP.IsBusy = false;
                            }
                            else
                            {
                                // After restoring a draft, only the busy state is cleared and
                                // focus goes to the number.
                                busy_movimientoCXP.IsBusy = false;
                                txtNumero.Foco(700);
                            }
                        }));
                    }), 0);

                    BuscarOpcionesEspeciales();
                }), null, "0");
            }
        }

        /// <summary>
        /// Looks a movement up by number through BuscarMovimientoPorNumeroCompleto and binds the
        /// result as a MovimientoCXC. Company, branch and policy type must be selected, and the
        /// date must be valid. The number may be empty or "0" only when load is true, and is then
        /// sent as 0.
        /// </summary>
        private void BuscarMovimientoPorNumero(bool load = false, bool porfecha = false)
        {
            if (cboEmpresa.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar una Empresa.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    cboEmpresa.Foco(80);
                });
                busy_movimientoCXP.IsBusy = false;
                return;
            }

            if (cboSucursal.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar una Sucursal.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    cboSucursal.Foco(80);
                });
                busy_movimientoCXP.IsBusy = false;
                return;
            }

            if (cboTipoPoliza.SelectedId == 0)
            {
                CajaAlerta.Mostrar("Debe seleccionar el tipo de poliza.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    cboTipoPoliza.Foco(80);
                });
                busy_movimientoCXP.IsBusy = false;
                return;
            }

            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    dfFecha.Foco(80);
                });
                return;
            }

            if ((txtNumero.Text == "0" || txtNumero.Text == "") && !load)
            {
                CajaAlerta.Mostrar("Número Invalido.", enumTipoAlerta.Advertencia, enumTipoSecuenciaBotones.Aceptar, (a, s) =>
                {
                    txtNumero.Foco(80);
                });
                return;
            }

            if (string.IsNullOrEmpty(txtNumero.Text))
            {
                txtNumero.Text = "0";
            }

            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            _pidTipoPoliza = cboTipoPoliza.SelectedId;
            _pfechas = dfFecha.Fecha.Value;
            _pNumero = txtNumero.Text;
            busy_movimientoCXP.IsBusy = true;
            new AjaxRequest
            {
                Uri = "CuentasPorPagar/BuscarMovimientoPorNumeroCompleto",
                Params = new Dictionary<string, object>
                {
                    { "idEmpresa", cboEmpresa.SelectedId },
                    { "idSucursal", cboSucursal.SelectedId },
                    { "idTipoPoliza", cboTipoPoliza.SelectedId },
                    { "fecha", _pfechas.ToString("dd-MM-yyyy") },
                    { "numero", Int32.Parse(string.IsNullOrEmpty(txtNumero.Text) ? "0" : txtNumero.Text) }
                },
                AjaxResponse = (s, a) =>
                {
                    _esLostFocus = true;
                    MovimientoCXC entidad = new MovimientoCXC();
                    int numero = 0;
                    // A plain integer reply is taken as the number. For example, "57" sets
                    // txtNumero to 57, while JSON fails the parse and leaves numero at 0.
                    Int32.TryParse(a.Result.ToString(), out numero);
                    if (numero > 0)
                    {
                        _pNumero = txtNumero.Text = numero.ToString();
                    }
                    else if (!string.IsNullOrEmpty(a.Result))
                    {
                        // Non-numeric replies other than "0" are parsed as a MovimientoCXC, whose
                        // key and date replace the header values.
                        if (a.Result != "0")
                        {
                            entidad = (MovimientoCXC)JsonManager.ConvertJsonToObject(typeof(MovimientoCXC), a.Result);
                            _pNumero = txtNumero.Text = entidad.Clave.ToString();
                            dfFecha.Fecha = entidad.Fecha;
                        }
                    }
                    else
                    {
                        // An empty reply builds a movement from the date and number in the header.
                        entidad.Fecha = dfFecha.Fecha.Value;
                        entidad.Clave = Int32.Parse(txtNumero.Text);
                    }

                    // The header ids are set on the entity whichever form the reply took.
                    entidad.Empresa = new EmpresaDTO { Id = cboEmpresa.SelectedId };
                    entidad.Sucursal = new SucursalDTO { Id = cboSucursal.SelectedId };
                    entidad.TipoPoliza = new TipoPoliza { Id = cboTipoPoliza.SelectedId };
                    ctrlAP.Entidad = entidad;
                    LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                    txtHora.Hora = ((MovimientoCXC)ctrlAP.Entidad).Hora;
                    if (entidad.MovimientosCXCDetalles == null) entidad.MovimientosCXCDetalles = new ListaMovimientoCXCDetalle();
                    busy_movimientoCXP.IsBusy = false;

                    // The movement counts as existing when it has details; its Id is taken from
                    // the first detail's IdMovimientoCXC.
                    if (entidad.MovimientosCXCDetalles.Count > 0)
                    {
                        entidad.Id = entidad.MovimientosCXCDetalles[0].IdMovimientoCXC;
                        ctrlAP.IdAnterior = entidad.MovimientosCXCDetalles[0].IdMovimientoCXC;
                        ctrlAP.OcultarNuevo();
                    }
                    else
                    {
                        ctrlAP.IdAnterior = 0;
                        ctrlAP.MostrarNuevo();
                        cboEmpresa.SelectedId = _pidEmpresa;
                        cboSucursal.SelectedId = _pidSucursal;
                        cboTipoPoliza.SelectedId = _pidTipoPoliza;
                        dfFecha.Fecha = _pfechas;
                        txtNumero.Text = _pNumero;
                    }

                    gridDetalle.FuenteDatos = entidad.MovimientosCXCDetalles;
                    CalcularTotales();
                    // A lookup started from txtNumero resets the grid and focuses the date.
                    // Otherwise focus goes to txtConcepto and editing starts at row 1.
                    if (_clave)
                    {
                        gridDetalle.IniciarGrid();
                        dfFecha.Foco(0);
                        _clave = false;
                    }
                    else
                    {
                        txtConcepto.Foco(0);
                        gridDetalle.IniciarEdicion(1);
                    }

                    gridDetalle.Habilitar = true;
                    // The grid is locked when the first detail is marked MovimientoAutomatico.
                    if (entidad != null && entidad.MovimientosCXCDetalles.Count > 0 && entidad.MovimientosCXCDetalles[0].MovimientoAutomatico)
                    {
                        gridDetalle.Habilitar = false;
                    }

                    // The bar is marked unmodified after this load, and the snapshot is cleared.
                    Barra.ModificarBarra(false);
                    _pidEmpresa = 0;
                    _pidSucursal = 0;
                    _pidTipoPoliza = 0;
                    _pfechas = DateTime.Now;
                    _pNumero = "";
                }
            }.Request();
        }
        #endregion

        private void gridDetalle_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
