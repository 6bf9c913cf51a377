/*
 * Part of the physical inventory capture page that manages the capture's editable state, its
 * running totals and a local backup of unsaved work. After the grid changes, CalcularTotales sums
 * the detail rows into the totals fields, renumbers their Orden, and in save mode writes the whole
 * capture as JSON to isolated storage. CargarUltimaCapturaNoGrabada later offers to restore that
 * backup, then calls EsAplicadoCanceladoAutomatico to decide what may still be edited. Server
 * lookups for user permissions and shared catalogs run asynchronously and only store flags and ids
 * in page fields, which later steps such as HabilitarEditores and EsAplicadoCanceladoAutomatico
 * read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Home;
using VelleLio.Silverlight.Base;
using System.Text;
using System.IO;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using Controles = VelleLio.Silverlight.Controls;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeInventarioFisico : PaginaBase
    {
        #region "Metodos"

        /// <summary>
        /// Locks or unlocks the capture controls from the entity in ctrlAP. The final check on the
        /// global-application checkbox runs after both branches, so a checked box hides the apply
        /// button even on an editable capture.
        /// </summary>
        private void EsAplicadoCanceladoAutomatico()
        {
            // A capture is read-only when any one of three holds: it has a cancellation date, it
            // is applied, or it is automatic global.
            if (((MovimientosInventarioFisico)ctrlAP.Entidad).FechaCancelado != null || ((MovimientosInventarioFisico)ctrlAP.Entidad).Aplicado || ((MovimientosInventarioFisico)ctrlAP.Entidad).EsAutomaticoGlobal)
            {
                gridDetalleMID.EsEdicion = false;
                gridDetalleMID.Habilitar = false;
                _modificaRegistros = false;
                btnAplicarAjustes.IsEnabled = false;
                btnRecalculardiferencias.IsEnabled = false;
                cboConceptoESEntradas.IsEnabled = false;
                cboConceptoESSalidas.IsEnabled = false;
                chkSugerirConceptosPredefinidos.IsEnabled = false;
                txtObservaciones.IsEnabled = false;
                chkEsParaAplicacionGlobal.IsEnabled = false;   
                // Only automatic global captures show the animated not-editable notice, hide the
                // global checkbox and force the no-apply state; cancelled or applied captures keep
                // the checkbox visible but disabled.
                if (((MovimientosInventarioFisico)ctrlAP.Entidad).EsAutomaticoGlobal)
                {
                    txtNoEditableAutomatico.IniciarAnimacion();  
                    chkEsParaAplicacionGlobal.Visibility = Visibility.Collapsed;
                    NoPuedeAplicarAjustes(true);
                }
            }
            else
            {   
                ListaMovimientosInventarioFisicoDetalle numeroRegistros = gridDetalleMID.ObtenerListaDatos();  
                if (numeroRegistros.Count > 0)
                {                    
                    gridDetalleMID.EsEdicion = true;
                    gridDetalleMID.Habilitar = true;
                    _modificaRegistros = true;
                    // Re-applies the permission loaded by ObtenerPermisoUsuario instead of forcing
                    // true, so a user without that permission stays restricted after unlocking.
                    NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
                    btnAplicarAjustes.IsEnabled = true;
                    btnRecalculardiferencias.IsEnabled = true;
                    cboConceptoESEntradas.IsEnabled = true;
                    cboConceptoESSalidas.IsEnabled = true;
                    chkSugerirConceptosPredefinidos.IsEnabled = true;
                    txtObservaciones.IsEnabled = true;
                    txtNoEditableAutomatico.FinalizarAnimacion();
                    chkEsParaAplicacionGlobal.Visibility = Visibility.Visible;
                    chkEsParaAplicacionGlobal.IsEnabled = true;
                }
                else
                {
                    // With no detail rows only the grid, observations and global checkbox are
                    // re-enabled; the apply and recalculate buttons and the concept combos keep
                    // whatever state they had.
                    gridDetalleMID.EsEdicion = true;
                    gridDetalleMID.Habilitar = true;
                    txtObservaciones.IsEnabled = true;
                    txtNoEditableAutomatico.FinalizarAnimacion();
                    chkEsParaAplicacionGlobal.IsEnabled = true;
                    chkEsParaAplicacionGlobal.Visibility = Visibility.Visible;
                    NoPuedeAplicarAjustes(_noPuedeAplicarAjustes);
                }
            }
            if (chkEsParaAplicacionGlobal.IsChecked == true)
            {
                btnAplicarAjustes.IsEnabled = false;
                btnAplicarAjustes.Visibility = Visibility.Collapsed; 
            }
        }

        /// <summary>
        /// Recomputes the footer totals from the rows currently in the grid and, in save mode,
        /// backs up the capture so CargarUltimaCapturaNoGrabada can offer it later.
        /// </summary>
        private void CalcularTotales()
        {            
            #region "Quitar Filtrado del Grid"


            // Clearing first means an empty or null grid leaves the totals blank rather than
            // showing stale sums.
            LimpiarTotalesPantalla();
            if (gridDetalleMID.FuenteDatos != null)
            {
                if (((ListaMovimientosInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Count > 0)
                {
                    decimal sumaCF = 0, sumaES = 0,sumaDF=0, sumaDif = 0;
                    int numRegistros = 0;

                    sumaES = ((ListaMovimientosInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.ExistenciaSistema);

                    sumaCF = ((ListaMovimientosInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.ConteoFisico);

                    sumaDF=((ListaMovimientosInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Sum(p=>p.PendienteporSurtir);

                    sumaDif = ((ListaMovimientosInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Sum(p => p.Diferencia);

                    numRegistros = ((ListaMovimientosInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos()).Count;

                    // Count is above zero here, so the all-# pattern never meets a zero, which it
                    // would print as an empty string; 1234 prints as "1,234". The decimal pattern
                    // prints 1234.5 as "1,234.50" and zero as "0.00".
                    txtNumRegistros.Text = numRegistros.ToString("###,###");
                    txtConteoFisico.Text = sumaCF.ToString("###,##0.00");
                    txtExistenciaSistema.Text = sumaES.ToString("###,##0.00");
                    txtPendientePorSurtir.Text = sumaDF.ToString("###,##0.00");
                    txtDiferencia.Text = sumaDif.ToString("###,##0.00");

                }


                //Establezco el indice de la captura
                var contador = 0;
                // Numbers rows from zero in list order, so three rows get Orden 0, 1 and 2; this
                // runs even when the list is empty, in which case nothing changes.
                foreach (var gridRow in (ListaMovimientosInventarioFisicoDetalle)gridDetalleMID.ObtenerListaDatos())
                {
                    gridRow.Orden = contador;
                    contador++;
                }
            }


            #endregion "Quitar Filtrado del Grid"

            #region "Preparar Respaldo"


            // The backup is only written while the toolbar is in save mode and the grid has rows;
            // otherwise the previously stored file is left as it is.
            if (PaginaBase.ObtenerBarraBotones().EsModoGuardar() && gridDetalleMID.FuenteDatos != null)
            {
                var copiaGrid = new ListaMovimientosInventarioFisicoDetalle();
                copiaGrid = gridDetalleMID.ObtenerListaDatos();

                if (copiaGrid.Count > 0)
                {
                    var entidadCopiaAux = (MovimientosInventarioFisico)((Grid)LayoutRoot_Fuente).DataContext;

                    // The grid list replaces the entity's detail collection before serializing, so
                    // the JSON carries the rows as currently edited rather than as loaded.
                    entidadCopiaAux.MovimientosInventarioFisicoDetalle = copiaGrid;
                    var objetojson = JsonManager.ConvertObjectToJSON(entidadCopiaAux);

                    IsolatedStorage.GrabarArchivo(objetojson, _nombreArchivoUltimaCaptura);
                }
            }

            #endregion "Preparar Respaldo"
        }

        /// <summary>
        /// Writes the UTF-8 bytes of value at the stream's current position; GetBytes does not emit
        /// the byte-order mark, even though the encoding is created with it enabled.
        /// </summary>
        private static void AddText(FileStream fs, string value)
        {
            byte[] info = new UTF8Encoding(true).GetBytes(value);
            fs.Write(info, 0, info.Length);
        }

        /// <summary>
        /// Offers to restore the capture saved by CalcularTotales when the stored text is not
        /// empty.
        /// </summary>
        private void CargarUltimaCapturaNoGrabada()
        {
            var datosGrabados = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);
            var ultimaCapturaAIF = new MovimientosInventarioFisico();
            if (datosGrabados != "")
            {

                String msg = "Hay una captura previa sin guardar, desea recuperarla?";
                VelleLio.Silverlight.Controls.enumTipoAlerta tipoAlerta = VelleLio.Silverlight.Controls.enumTipoAlerta.Pregunta;
                VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones configBotones = VelleLio.Silverlight.Controls.enumTipoSecuenciaBotones.SiNo;
               
                VelleLio.Silverlight.Controls.CajaAlerta.Mostrar(msg, tipoAlerta, configBotones, new EventHandler((aa, ff) =>
                {
                    // The alert reports the pressed button through its sender, compared
                    // case-insensitively against "SI".
                    if (aa.ToString().ToUpper() == "SI")
                    {

                        var leerArchivoLocal = IsolatedStorage.LeerArchivo(_nombreArchivoUltimaCaptura);

                        ultimaCapturaAIF = (MovimientosInventarioFisico)JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisico), leerArchivoLocal);
                        // Clearing the applied flag, date and time makes the restored capture load
                        // as unapplied, so EsAplicadoCanceladoAutomatico below does not lock it
                        // for that reason.
                        ultimaCapturaAIF.Aplicado = false;
                        ultimaCapturaAIF.FechaAplicado = null;
                        ultimaCapturaAIF.HoraAplicado = null;
                        // The entity is set on both ctrlAP and the layout's DataContext, because
                        // the later steps read it from ctrlAP while bindings use the DataContext.
                        ctrlAP.Entidad = ultimaCapturaAIF;
                        (((Grid)LayoutRoot_Fuente).DataContext) = ultimaCapturaAIF;
                        AsignarDatosaGridDetalle();
                        PaginaBase.ObtenerBarraBotones().ModificarBarra(true);
                        PonerFechayHoradeCancelacion();
                        PonerFechayHoradeAplicado();
                        MostrarOcultarTextoCancelado(ultimaCapturaAIF);
                        MostrarOcultarTextoAplicado(ultimaCapturaAIF);
                        // Runs after the grid is filled, since its branch for editable captures
                        // checks whether the grid has rows.
                        EsAplicadoCanceladoAutomatico();
                        EvaluamosEstadoCancelado();

                    }
                    else
                    {
                        // Declining discards the stored backup, so the restored state cannot be
                        // chosen afterwards.
                        IsolatedStorage.BorrarArchivo(_nombreArchivoUltimaCaptura);
                    }
                }));
            }


        }

        /// <summary>
        /// Preselects the entry and exit concepts whose Clave equals "98" and "190"; if no item
        /// matches, the current selection is left unchanged, and nothing happens unless the
        /// checkbox is checked.
        /// </summary>
        private void SugerirConceptosPredefinidos()
        {
            if (chkSugerirConceptosPredefinidos.IsChecked == true)
            {
                foreach (ConsultaGenerica altay in cboConceptoESEntradas.ItemsSource)
                {
                    if (altay.Clave == "98")
                    {
                        cboConceptoESEntradas.SelectedId = altay.Id;
                        break;
                    }
                }
                foreach (ConsultaGenerica altay in cboConceptoESSalidas.ItemsSource)
                {
                    if (altay.Clave == "190")
                    {
                        cboConceptoESSalidas.SelectedId = altay.Id;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares a new capture by enabling and checking the suggestion option before calling
        /// SugerirConceptosPredefinidos, which only acts when the box is checked.
        /// </summary>
        private void EsNuevoPredefinir()
        {
            chkSugerirConceptosPredefinidos.IsEnabled = true;
            chkSugerirConceptosPredefinidos.IsChecked = true;
            cboConceptoESEntradas.IsEnabled = true;
            cboConceptoESSalidas.IsEnabled = true;
            _esLostFocus = false;
            SugerirConceptosPredefinidos();
        }

        /// <summary>
        /// Columns 0 and 5 always follow habilitar; column 4 is only touched when its columns are
        /// shown and the user may apply adjustments, otherwise it keeps its previous state. Each
        /// column control is cast to CajaTexto, so any other control type throws.
        /// </summary>
        private void HabilitarEditores(Boolean habilitar)
        {
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(0)).Habilitar = habilitar;// 10492
            // REQ 2469
            if (!_ocultarColumnasExiCostoDiferencia && !_noPuedeAplicarAjustes)
            {
                ((CajaTexto)gridDetalleMID.ObtenerControlColumna(4)).Habilitar = habilitar;
            }
            ((CajaTexto)gridDetalleMID.ObtenerControlColumna(5)).Habilitar = habilitar;
        }

        /// <summary>
        /// Loads permission flags asynchronously from a pipe-separated reply and only then calls
        /// callback, so callers must continue inside the callback to see the new values.
        /// </summary>
        private void ObtenerPermisoUsuario(EventHandler callback)
        {
            new AjaxRequest
            {
                Uri = "Configuracion/VerificarPermisoOtrasOpcionesUsuario",
                Params = new Dictionary<string, object> { { "idUsuario", PaginaPrincipal.DatosConexion.idUsuario } },
                AjaxResponse = new UploadStringCompletedEventHandler((s, a) =>
                {
                    var permiso = a.Result.Split('|');
                    // Fields 0 and 73 are parsed unconditionally, so a reply with fewer than 74
                    // fields or a non-boolean value there throws; fields 42 and 46 keep their
                    // previous value when empty.
                    _otrasOpciones = bool.Parse(permiso[0]);
                    _noPuedeAplicarAjustes = bool.Parse(permiso[73]);
                    if (!string.IsNullOrEmpty(permiso[42]))
                        _noMostrarCostosEnCaptura = bool.Parse(permiso[42]);
                    if (!string.IsNullOrEmpty(permiso[46]))
                        _noPuedeModificarCapturasdeFechasAnteriores = bool.Parse(permiso[46]);
                    callback(null, new EventArgs());
                })
            }.Request();
        }

        /// <summary>
        /// Shows the name of the user on the first detail row; the field is blank when there are no
        /// details, no rows, or that row has no user.
        /// </summary>
        private void QuienCapturoMovimiento()
        {
            if (((MovimientosInventarioFisico)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle != null)
            {
                if (((MovimientosInventarioFisico)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle.Count > 0)
                {
                    if (((MovimientosInventarioFisico)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle[0].Usuario != null)
                    {
                        txtCapturoMovimiento.Text = ((MovimientosInventarioFisico)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle[0].Usuario.Nombre;
                    }
                    else
                    {
                        txtCapturoMovimiento.Text = "";
                    }
                }
                else
                { txtCapturoMovimiento.Text = ""; }
            }
            else { txtCapturoMovimiento.Text = ""; }
        }

        /// <summary>
        /// Fetches the company and branch ids whose catalogs the selected branch uses; no request
        /// is made until a branch is selected.
        /// </summary>
        private void VerificarComparteCatalogos()
        {
            if (cboSucursal.SelectedId > 0)
            {
                AjaxRequest verificarComparteCatalogos = new AjaxRequest();
                verificarComparteCatalogos.Uri = "Configuracion/VerificarComparteCatalogos";
                verificarComparteCatalogos.Params = new Dictionary<string, object>();
                verificarComparteCatalogos.Params.Add("idSucursal", cboSucursal.SelectedId);
                verificarComparteCatalogos.AjaxResponse += new System.Net.UploadStringCompletedEventHandler((s, a) =>
                {
                    // The reply is expected as two pipe-separated integers; int.Parse throws if
                    // either is missing or malformed.
                    string[] arrayDatosUsuario = a.Result.Split('|');

                    _idEmpresaObtieneCatalogo = int.Parse(arrayDatosUsuario[0]);
                    _idSucursalObtieneCatalogo = int.Parse(arrayDatosUsuario[1]);


                });
                verificarComparteCatalogos.Request();
            }
        }

        /// <summary>
        /// Validates the capture before opening the file dialog and uploading the chosen file.
        /// </summary>
        private void ImportarDesdeArchivoCSV()
        {

            // _desdeLimpiarRegistro skips the new-capture check for one call only, because it is
            // reset right after.
            if (!_desdeLimpiarRegistro)
            {
                if (PaginaBase.EsNuevoRegistro == false)
                {
                    Controles.CajaAlerta.Mostrar("Debe ser una captura NUEVA para poder importar la captura desde archivo, No se puede proceder con capturas existentes.", Controles.enumTipoAlerta.Exclamacion);
                    return;
                }
            }
            _desdeLimpiarRegistro = false;
            // All four header values must be set; a zero id or a null date stops the import with a
            // warning.
            if (cboEmpresa.SelectedId == 0 || cboSucursal.SelectedId == 0 || cboCuentaInventario.SelectedId == 0 || dfFecha.Fecha == null)
            {
                Controles.CajaAlerta.Mostrar("Debe de Indicar todos los datos de encabezado ( Empresa, Sucursal, Cuenta Inventario, Fecha, Folio ).", Controles.enumTipoAlerta.Exclamacion);
                return;
            }
            ctrlFile.AbrirDialogoArchivo();
            // If the dialog is cancelled nothing is uploaded.
            if (ctrlFile.TieneArchivoSeleccionado)
            {
                ctrlFile.SubirArchivos();
            }
        }

        #endregion "Metodos"

        #region "Eventos"

        private void lblImportarDesdeArchivo_Hipervinculo_onClick(object sender, EventArgs e)
        {
        }

        #endregion "Eventos"

        private void btnAnularAplicacion_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            AnulaciondeAplicardeInventarioFisico();
        }

        private void btnLimpiarDetalleParaImportar_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            LimpiarDetalledelGridParaImportar();
        }

        /// <summary>
        /// Sets the lots flag before starting the import, so the upload handling can read it.
        /// </summary>
        private void btnImportarCapturaConLotesDesdeArchivo_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _conLotes = true;
            ImportarDesdeArchivoCSV();
        }

        /// <summary>
        /// Runs the same checks and upload steps as ImportarDesdeArchivoCSV, without changing
        /// _conLotes.
        /// </summary>
        private void ImportarDesdeArchivoConLotesCSV()
        {

            if (!_desdeLimpiarRegistro)
            {
                if (PaginaBase.EsNuevoRegistro == false)
                {
                    Controles.CajaAlerta.Mostrar("Debe ser una captura NUEVA para poder importar la captura desde archivo, No se puede proceder con capturas existentes.", Controles.enumTipoAlerta.Exclamacion);
                    return;
                }
            }
            _desdeLimpiarRegistro = false;
            if (cboEmpresa.SelectedId == 0 || cboSucursal.SelectedId == 0 || cboCuentaInventario.SelectedId == 0 || dfFecha.Fecha == null)
            {
                Controles.CajaAlerta.Mostrar("Debe de Indicar todos los datos de encabezado ( Empresa, Sucursal, Cuenta Inventario, Fecha, Folio ).", Controles.enumTipoAlerta.Exclamacion);
                return;
            }
            ctrlFile.AbrirDialogoArchivo();
            if (ctrlFile.TieneArchivoSeleccionado)
            {
                ctrlFile.SubirArchivos();
            }
        }
    }
}
