/*
 * Prepares and serializes inventory movement records for the capture page, talking to the server
 * through asynchronous AjaxRequest calls whose callbacks carry each step on.
 * BuscarNumeroPorTipoPolizayFecha saves the selected company, branch, policy type, date and number
 * into fields and asks the server for the next movement number. InicarNuevoRegistro then replaces
 * the bound entity and puts those saved values back unless a manual new record was requested.
 * InicializaMovimiento runs a chain of reloads, from policy types to the type catalog, then
 * branches, then either a new folio or the next stored entity. obtenerCadenaDetalle flattens the
 * detail grid into one text with "|" between fields and "," between rows.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using System.Collections.Generic;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Controls.Core;
using SuperADMINISTRADOR.UI.Core.Inventario;
using System.Web;
using System.Collections;
using System.Net;
using System.Windows.Controls.Primitives;
using SuperADMINISTRADOR.UI.Core.Tesoreria;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using SuperADMINISTRADOR.UI.Catalagos;
using SuperADMINISTRADOR.UI.Core.ModuleSistema;
using SuperADMINISTRADOR.UI.Core.Bancos;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturaMovimientosdeInventario : VelleLio.Silverlight.Controls.PaginaBase
    {
        void BuscarNumeroPorTipoPolizayFecha(bool esNuevoManual = false)
        {
            // An empty date text or the literal text "01/01/1" stops here with an error alert, and
            // focus returns to the date field once the alert is accepted; no request is sent.
            if (this.dfFecha.Text == "01/01/1" || this.dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Error, enumTipoSecuenciaBotones.Aceptar, delegate
                {
                    dfFecha.Foco(80);
                });
            }
            else
            {
                // InicarNuevoRegistro reads these fields to restore the selectors after it swaps
                // in a blank entity, so they must be set before the request goes out.
                _pidEmpresa = this.cboEmpresa.SelectedId;
                _pidSucursal = this.cboSucursal.SelectedId;
                _pidTipoPoliza = this.cboTipoPoliza.SelectedId;
                // When the date field has no parsed value, _pfechas keeps whatever it held from an
                // earlier call.
                if (this.dfFecha.Fecha.HasValue)
                {
                    _pfechas = this.dfFecha.Fecha.Value;
                }
                _pNumero = txtNumero.Text;

                AjaxRequest Request;
                Request = new AjaxRequest();
                Request.Uri = "Inventarios/ObtenerClaveSiguienteMovimientoInventarioPorTipoPoliza";
                Request.Params = new Dictionary<string, object>();
                Request.Params.Add("idEmpresa", cboEmpresa.SelectedId);
                Request.Params.Add("idSucursal", cboSucursal.SelectedId);
                Request.Params.Add("idTipoPoliza", cboTipoPoliza.SelectedId);
                // The date is sent as year-month-day with dashes, the same format every request in
                // this class uses.
                Request.Params.Add("fecha", this.dfFecha.Fecha.Value.ToString("yyyy-MM-dd"));
                Request.AjaxResponse = delegate(object s, UploadStringCompletedEventArgs a)
                {
                    // The raw response text becomes the number as is, with no JSON parsing, unlike
                    // the folio requests in InicializaMovimiento. It is written before
                    // InicarNuevoRegistro, which does not touch txtNumero.
                    txtNumero.Text = a.Result;
                    InicarNuevoRegistro(esNuevoManual);
                    busy_movimientoInventario.IsBusy = false;
                    QuienCapturoMovimiento();
                    MonedaTipodeCambioOcultarVisualizar(false);
                    // After the new record is set up, the busy indicator is cleared, and the
                    // capturing user, currency visibility and cost center level are refreshed.
                    ctrlNivelCentroCostoGlobal.AsignarNivelEdicion(0, 0, false, delegate { });
                };
                // The reply is handled in the AjaxResponse callback above, so code after this call
                // cannot rely on txtNumero already holding the new number.
                Request.Request(null);
            }
        }

        void InicarNuevoRegistro(bool esNuevoManual = false)
        {
            // A fresh entity is bound, and the grid is pointed at that entity's own
            // MovimientosDetalle list, so rows typed afterwards belong to the new movement.
            this.ctrlAP.Entidad = new MovimientoInventario();
            gridDetalleMID.FuenteDatos = ((MovimientoInventario)ctrlAP.Entidad).MovimientosDetalle;
            CambiarSerieFolioaReferencia();
            this.ctrlAP.MostrarNuevo();
            PaginaBase.EsNuevoRegistro = true;
            this.lblEditar.Habilitar = true;
            // A normal new record restores company, branch, type and date from the snapshot taken
            // in BuscarNumeroPorTipoPolizayFecha. A manual one keeps the current selectors and
            // uses the current date and time.
            if (!esNuevoManual)
            {
                cboEmpresa.SelectedId = _pidEmpresa;
                cboSucursal.SelectedId = _pidSucursal;
                cboTipoPoliza.SelectedId = _pidTipoPoliza;
                dfFecha.Fecha = _pfechas;
            }
            else {
                dfFecha.Fecha = DateTime.Now;
            }
            txtObservaciones.Text = string.Empty;
            this.txtHora.Hora = null;
            LimpiarTotalesPantalla();
            PonerFechayHoradeCancelacion();
            MostrarOcultarTextoCancelado((MovimientoInventario)ctrlAP.Entidad);
            PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
            // If any of _clave, _esFecha or the manual flag is set, the detail grid is unlocked
            // and editing starts on column 1. The two fields are then reset so the next call does
            // not repeat this. Otherwise, a pending _seleccionoTipoPoliza only moves focus to the
            // number box and is cleared.
            if (_clave || _esFecha || esNuevoManual)
            {
                this.gridDetalleMID.IsEnabled = true;
                gridDetalleMID.Habilitar = true;
                gridDetalleMID.Foco(100);
                gridDetalleMID.IniciarEdicion(1);
                txtObservaciones.EsSoloLectura = false;
                MonedaTipodeCambioOcultarVisualizar(false);
                _clave = false;
                _esFecha = false;
            }
            else if (_seleccionoTipoPoliza)
            {
                _seleccionoTipoPoliza = false;
                txtNumero.Foco(100);
            }
            // This runs after the entity was replaced, so it reads the new entity's Hora and ends
            // up showing the current time.
            PonerlaHoraMovimiento();
        }

        /// <summary>
        /// Each row gives 27 fields in a fixed order, and position is the only thing that
        /// identifies a field. An empty grid returns an empty string.
        /// </summary>
        string obtenerCadenaDetalle(){
            string cadena = "";
            var detalles = new ListaMovimientoInventarioDetalle();
            detalles = gridDetalleMID.ObtenerListaDatos();
            for (int i = 0; i < detalles.Count; i++)
            {
                // Every optional value starts as an empty string or 0, so a row always has the
                // full field count even when data is missing.
                string serie = string.Empty;
                string articuloidentificado = string.Empty;
                string pedimento = string.Empty;
                string lote = string.Empty;
                int proveedor = 0;
                int origendestino = 0;
                int origendestino2 = 0;
                int idcuentacontable = 0;
                int centrocosto = 0;
                string cuentacontable = string.Empty;
                string centrocostoelemento = string.Empty;
                string ObservacionOrigenDestino = string.Empty;
                int actividad = 0;
                string ObservacionOrigenDestino2 = string.Empty;
                if (detalles[i].IdCuentaContable != 0) {
                    idcuentacontable = detalles[i].IdCuentaContable;
                }
                if (detalles[i].IdCentroCosto != 0)
                {
                    centrocosto = detalles[i].IdCentroCosto;
                }
                if (detalles[i].CuentaContable!=null){
                    cuentacontable = detalles[i].CuentaContable;
                }
                if (detalles[i].CentroCosto != null)
                {
                    centrocostoelemento = detalles[i].CentroCosto;
                }
                if (detalles[i].Proveedor != null)
                {
                    proveedor = detalles[i].Proveedor.Id;
                }
                if (!String.IsNullOrEmpty(detalles[i].ComprobanteSerie))
                {
                    serie = detalles[i].ComprobanteSerie;
                }
                // The origin or destination note is only taken when OrigenDestino is set. Its
                // commas become "-" so they cannot be read as a row separator.
                if (detalles[i].OrigenDestino!=null){ 
                    origendestino = detalles[i].OrigenDestino.Id;
                    if (!String.IsNullOrEmpty(detalles[i].ObservacionOrigenDestino))
                    {
                        ObservacionOrigenDestino = detalles[i].ObservacionOrigenDestino.Replace(',','-');
                    }
                }
                string modref = string.Empty;
                if (!String.IsNullOrEmpty(detalles[i].Referencia))
                {
                    // In the reference, "&" becomes "_andPerAnd_" and "," becomes "_coma_". For
                    // example, "A&B,C" is sent as "A_andPerAnd_B_coma_C".
                    modref = detalles[i].Referencia.Replace("&", "_andPerAnd_").Replace(",","_coma_");
                }

                if (detalles[i].OrigenDestinoAlterno != null)
                {
                    origendestino2 = detalles[i].OrigenDestinoAlterno.Id;
                }

                 // Unlike the first note, the alternate note is taken whether or not
                 // OrigenDestinoAlterno is set, again with commas turned into "-".
                 if (!String.IsNullOrEmpty(detalles[i].ObservacionOrigenDestinoAlterno))
                {
                    ObservacionOrigenDestino2 = detalles[i].ObservacionOrigenDestinoAlterno.Replace(',', '-');
                }
                 if (detalles[i].Actividad != null)
                 {
                     actividad = detalles[i].Actividad.Id;
                 }
                if (detalles[i].ListaArticulosIdentificados != null)
                {
                    bool esSalidaTraspasoTemporal = false;
                    if (detalles[i].ConceptoEntradaSalida!=null){
                        // A concept Clave from 101 to 200 inclusive sets the temporary transfer
                        // output flag given to ObtenerCadenaArticuloIdentificado. For example, 150
                        // gives true and 201 gives false. With no concept, the flag stays false.
                        if (detalles[i].ConceptoEntradaSalida.Clave > 100 && detalles[i].ConceptoEntradaSalida.Clave < 201)
                        {
                            esSalidaTraspasoTemporal = true;
                        }
                        else
                        {
                            esSalidaTraspasoTemporal = false;
                        }
                    }
                    // Identified articles, customs entries and lots are only serialized when their
                    // list exists and has items; otherwise their field stays empty.
                    if (detalles[i].ListaArticulosIdentificados.Count > 0)
                    {
                        articuloidentificado = this.ObtenerCadenaArticuloIdentificado(detalles[i].ListaArticulosIdentificados,esSalidaTraspasoTemporal);
                    }
                }

                if (detalles[i].ListaInformacionAduanera != null)
                {
                    if (detalles[i].ListaInformacionAduanera.Count >0)
                    {
                        pedimento = this.ObtenerCadenaPedimentos(detalles[i].ListaInformacionAduanera);
                    }
                }
                if (detalles[i].ListaLotesdeInventario != null)
                {
                    if (detalles[i].ListaLotesdeInventario.Count > 0)
                    {
                        lote = this.ObtenerCadenaLotesdeInventario(detalles[i].ListaLotesdeInventario);
                    }
                }
                // The series is uppercased. The numeric values are concatenated using their
                // default string conversion.
                cadena +=  detalles[i].CuentaInventario.Id + "|" + detalles[i].ArticuloServicio.Id + "|" + detalles[i].ConceptoEntradaSalida.Id + "|" +
                        serie.ToUpper() + "|" + detalles[i].ComprobanteFolio+ "|" + 
                        detalles[i].CantidadCompra + "|" + detalles[i].CantidadVenta + "|" +
                        detalles[i].CostoUnitarioCompra + "|" + detalles[i].CostoUnitarioVenta + "|" +
                        detalles[i].ImporteCargo + "|" + detalles[i].ImporteAbono + "|" + 
                        detalles[i].CantidadDos + "|" +
                         articuloidentificado + "|" +detalles[i].Id+"|"+origendestino+"|"+ObservacionOrigenDestino+"|"+
                        modref+"|"+origendestino2+"|"+ObservacionOrigenDestino2+"|"+lote+"|"+proveedor+"|"+pedimento+"|"+idcuentacontable+"|"+centrocosto+"|"+cuentacontable+"|"+centrocostoelemento+"|"+actividad;
                // A comma goes only between rows, never after the last one, so three rows give
                // "r1,r2,r3".
                if (i + 1 < detalles.Count)
                {
                    cadena += ",";
                }
            }
            return cadena;
        }

        /// <summary>
        /// Each step starts inside the previous one's callback. The policy type combo is reloaded
        /// first, then the type catalog is fetched, then branches for the chosen company, and only
        /// then is the entity bound and loaded.
        /// </summary>
        void InicializaMovimiento(int Empresa, int Sucursal, DateTime Fecha)
        {
            AjaxRequest RequestTipoPoliza;

            cboTipoPoliza.Recargar("", delegate(object s, EventArgs a)
            {
                RequestTipoPoliza = new AjaxRequest();
                RequestTipoPoliza.Uri="CuentasPorCobrar/ObtenerTipoPoliza";
                RequestTipoPoliza.AjaxResponse = (ss, aa) =>
                {
                    ServerResult resultTiposPoliza = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aa.Result);
                    // The message field holds JSON text that is parsed a second time. Backslashes
                    // are doubled, and the slashes around dates are escaped, so "/Date(5)/"
                    // becomes "\/Date(5)\/" before conversion.
                    IList<TipoPoliza> LTiposPolizas = (IList<TipoPoliza>)JsonManager.ConvertJsonToObject(typeof(IList<TipoPoliza>), resultTiposPoliza.message.Replace("\\", "\\\\").Replace("/Date", "\\/Date").Replace(")/", ")\\/"));
                    cboTipoPoliza.SeleccionarPrimerItem();
                    cboEmpresa.SelectedId = Empresa;
                    // dia is captured here and later supplies the month and year for the numbering
                    // filter.
                    DateTime dia = DateTime.Now; // hasta este momento no hay fecha asi que obtenidremos la fecha actual
                    dfFecha.Fecha = DateTime.Now;
                    // With no company selected, the branch reload and everything nested in it
                    // never run.
                    if (cboEmpresa.SelectedItem != null)
                        cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId, delegate
                        {
                            cboSucursal.SelectedId = Sucursal;
                            // Grid columns 1 and 2 are told the current company and branch IDs.
                            gridDetalleMID.Columnas[1].IdEmpresa = cboEmpresa.SelectedId;
                            gridDetalleMID.Columnas[2].IdSucursal = cboSucursal.SelectedId;
                            //Asigna la Entidad a Editar
                            this.ctrlAP.Entidad = (this.LayoutRoot_Fuente.DataContext);
                            string filtro = "";

                            //Obtiene los valores de la nueva forma
                            NuevaFormadeObtenerelUltimoRegistro(delegate(object se, EventArgs aar)
                            {

                                // The sender is cast to bool. When it is true, the entity lookup
                                // through ctrlAP.ObtenerEntidad is skipped, and the current entity
                                // is used directly.
                                if ((bool)se)
                                {
                                    // Id 0 marks an unsaved entity. After 500 ms, IdAnterior is
                                    // reset, the date is set to now and a new folio is requested
                                    // with tipoMov 2.
                                    if (((MovimientoInventario)ctrlAP.Entidad).Id == 0)
                                    {
                                        Tools.TimerUnaSolaVez(500, delegate
                                        {
                                            this.ctrlAP.IdAnterior = 0;
                                            ((MovimientoInventario)this.LayoutRoot_Fuente.DataContext).Fecha = DateTime.Now;
                                            AjaxRequest Request;
                                            Request = new AjaxRequest();
                                            Request.Uri = "Contabilidad/ObtenerNuevoFolioPolizaSL";
                                            Request.Params = new Dictionary<string, object>();
                                            Request.Params.Add("idTipoPoliza", cboTipoPoliza.SelectedId);
                                            Request.Params.Add("tipoMov", 2); //Tipo Movimiento = Egreso
                                            Request.Params.Add("idEmpresa", cboEmpresa.SelectedId);
                                            Request.Params.Add("idSucursal", cboSucursal.SelectedId);
                                            Request.Params.Add("fecha", this.dfFecha.Fecha.Value.ToString("yyyy-MM-dd"));
                                            Request.AjaxResponse = (sa, aga) =>
                                            {
                                                ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aga.Result);
                                                if (result.success)
                                                {
                                                    txtNumero.Text = (string)JsonManager.ConvertJsonToObject(typeof(string), result.message);
                                                }
                                                else
                                                {
                                                    // Any unsuccessful result sets the number to "1".
                                                    txtNumero.Text = "1";
                                                }
                                            };
                                            Request.Request(null);
                                            // Focus is requested right after sending, without
                                            // waiting for the folio reply.
                                            txtNumero.Foco(700);
                                        });
                                    }
                                    // Totals are computed and the busy indicator is cleared
                                    // without waiting for the delayed folio request.
                                    CalcularTotales(false);
                                    busy_movimientoInventario.IsBusy = false;
                                    txtNumero.Foco(700);
                                }
                                else
                                {
                                    //Obtenemos los datos de la forma
                                    ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Siguiente, 0, filtro +
                                    "|TipoPoliza.Id=" + cboTipoPoliza.SelectedId +
                                    "|Empresa.Id=" + cboEmpresa.SelectedId + "|Sucursal.Id=" + cboSucursal.SelectedId, busy_movimientoInventario,
                                    delegate
                                    {
                                        // The selected type's Clave is looked up in the catalog
                                        // fetched above to read its IniciaNumeracion. If no entry
                                        // matches, index stays 0.
                                        var tipopoliza = ((ConsultaGenerica)cboTipoPoliza.SelectedItem).Clave;
                                        var index = 0;
                                        for (int i = 0; i < LTiposPolizas.Count; i++)
	                                    {
                                        if (LTiposPolizas[i].Clave == tipopoliza)
                                        {
                                            index = LTiposPolizas[i].IniciaNumeracion;
                                            break;
                                        }
	                                    }
                                        // A value of 1 gives a filter of the form
                                        // "Mes=<month>|Anio=<year>" and SubClaves that include
                                        // Mes. Any other value gives only "Anio=<year>" and
                                        // SubClaves without Mes.
                                        if (index == 1)
                                        {
                                            filtro = "Mes=" + dia.Month.ToString() + "|Anio=" + dia.Year.ToString();
                                            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPoliza,false|Anio,false|Mes,false";
                                        }
                                        else {
                                            filtro = "Anio=" + dia.Year;
                                            ctrlAP.SubClaves = "cboEmpresa,true|cboSucursal,true|cboTipoPoliza,false|Anio,false";
                                        }

                                        // This is the same delayed new-folio request as in the
                                        // branch above, run here after the entity lookup
                                        // completes.
                                        if (((MovimientoInventario)ctrlAP.Entidad).Id == 0)
                                        {
                                            Tools.TimerUnaSolaVez(500, delegate
                                            {
                                                this.ctrlAP.IdAnterior = 0;
                                                ((MovimientoInventario)this.LayoutRoot_Fuente.DataContext).Fecha = DateTime.Now;
                                                AjaxRequest Request;
                                                Request = new AjaxRequest();
                                                Request.Uri = "Contabilidad/ObtenerNuevoFolioPolizaSL";
                                                Request.Params = new Dictionary<string, object>();
                                                Request.Params.Add("idTipoPoliza", cboTipoPoliza.SelectedId);
                                                Request.Params.Add("tipoMov", 2); //Tipo Movimiento = Egreso
                                                Request.Params.Add("idEmpresa", cboEmpresa.SelectedId);
                                                Request.Params.Add("idSucursal", cboSucursal.SelectedId);
                                                Request.Params.Add("fecha", this.dfFecha.Fecha.Value.ToString("yyyy-MM-dd"));
                                                Request.AjaxResponse = (sa, aga) =>
                                                {
                                                    ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), aga.Result);
                                                    if (result.success)
                                                    {
                                                        txtNumero.Text = (string)JsonManager.ConvertJsonToObject(typeof(string), result.message);
                                                    }
                                                    else
                                                    {
                                                        txtNumero.Text = "1";
                                                    }
                                                };
                                                Request.Request(null);
                                                txtNumero.Foco(700);
                                            });
                                        }
                                        CalcularTotales(false);
                                        busy_movimientoInventario.IsBusy = false;
                                        txtNumero.Foco(700);
                                    }, 0);
                                }
                        });
                        });
                };
                RequestTipoPoliza.Request(null);
            });
        }

        /// <summary>
        /// Asks the server for the article's stock in the given company, branch and inventory
        /// account, with consultarCantidadProceso sent as false.
        /// </summary>
        void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest Request;
            Request = new AjaxRequest();
            Request.Uri = "Inventarios/ObtenerExistenciaArticulo";
            Request.Params = new Dictionary<string, object>();
            Request.Params.Add("idEmpresa",idEmpresa);
            Request.Params.Add("idSucursal",idSucursal);
            Request.Params.Add("idCuentaInventario",idCuentaInventario);
            Request.Params.Add("idArticulo",idArticulo);
            Request.Params.Add("consultarCantidadProceso", false);
            Request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                }
            };
            Request.Request(null);
        }
	
          /// <summary>
          /// Asks for the article's costing type and, when no error comes back, parses the reply as
          /// enumTipoCosteoArticulo.
          /// </summary>
          void CargarTipoCosteo(long idArticulo)
        {
            AjaxRequest Request;
            Request = new AjaxRequest();
            Request.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            Request.Params = new Dictionary<string, object>();
            Request.Params.Add("idArticulo", idArticulo);
            Request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                    var reult = (enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(enumTipoCosteoArticulo), a.Result);
                    if (reult == enumTipoCosteoArticulo.UEPS || reult == enumTipoCosteoArticulo.PrimeraOServida)
                    {
                    }
                    else
                    {
                    }
                }
            };
            Request.Request(null);
        }
        /// <summary>
        /// Sends company, branch, inventory account and article to request the article's final
        /// cost.
        /// </summary>
        void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest Request;
            Request = new AjaxRequest();
            Request.Uri = "Inventarios/ObtenerCostoFinal";
            Request.Params = new Dictionary<string, object>();
            Request.Params.Add("idEmpresa", idEmpresa);
            Request.Params.Add("idSucursal", idSucursal);
            Request.Params.Add("idCuentaInventario", idCuentaInventario);
            Request.Params.Add("idArticulo", idArticulo);
            Request.AjaxResponse += delegate(object s, UploadStringCompletedEventArgs a)
            {
                if (a.Error == null)
                {
                }
            };
            Request.Request(null);
        }

        void CargarDatosdeInventarios()
        { }
        void PonerlaHoraMovimiento()
        {
            // The default DateTime value formats as "01/01/0001", so a Hora that was never set
            // falls back to the current time.
            if (((MovimientoInventario)this.ctrlAP.Entidad).Hora.ToShortDateString() != "01/01/0001")
            {
                  this.txtHora.Hora = ((MovimientoInventario)this.ctrlAP.Entidad).Hora;
            }
            else
            {
                txtHora.Hora = DateTime.Now;
            }
        }
    }
}
