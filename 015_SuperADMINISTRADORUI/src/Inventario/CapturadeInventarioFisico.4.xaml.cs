/*
 * Looks up a physical inventory movement by company, branch, inventory account, date and number,
 * and serializes its detail rows into delimited strings for saving. When the server returns a
 * movement it is bound to the screen; a non-empty message instead triggers a request for the next
 * folio and resets the screen to a new movement. Before an entity replaces the bound data, the
 * combo, date and number values are copied into the _p fields and written back afterward. The
 * _clave, _esFecha and _esDesdeCuentaInventario flags decide where focus lands and whether row 1
 * of the grid starts editing; each branch clears the flags it consumes. Other helpers check
 * adjacent rows for a repeated cost and existence before saving, load a movement for a company and
 * branch, and send article lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser; 
using SuperADMINISTRADOR.UI.Core;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using System.Text;
namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class CapturadeInventarioFisico : PaginaBase
    {
        #region Métodos Privados        
        /// <summary>
        /// Fetches the movement that matches the current filters and number, then either shows it
        /// or falls back to a new movement with the next folio.
        /// </summary>
        void buscarMovimientoPorNumero()
        {
            // Stops with an alert when the date box is blank or holds the literal "01/01/1" text;
            // the alert callback returns focus to the date field.
            if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
            {
                CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Grabar, (ss, aa) => { dfFecha.Foco(80); });
                return;
            }

            // These copies let the not-found branch restore the filters after the new entity is
            // bound; they are reset near the end of the success path.
            _pidEmpresa = cboEmpresa.SelectedId;
            _pidSucursal = cboSucursal.SelectedId;
            _pidCuentaInventario = cboCuentaInventario.SelectedId;
            _pfechas = dfFecha.Fecha.Value;
            _pNumero = txtNumero.Text;

            busy_CapturadeInventarioFisico.IsBusy = true;
            
           
            AjaxRequest
           rq = new AjaxRequest
           {
               Uri = "Inventarios/ObtenerMovimientoInventarioFisicoPorPropiedades",
               Params = new Dictionary<string, object>
               {
                   {"idEmpresa", cboEmpresa.SelectedId},
                   {"idSucursal", cboSucursal.SelectedId},
                   {"idCuentaInventario", cboCuentaInventario.SelectedId},
                   {"fecha", dfFecha.Fecha.Value.ToString("yyyy-MM-dd")},
                   {"numero", int.Parse((txtNumero.Valor).ToString())}

               },
               AjaxResponse = (s, a) =>
               {
                   ServerResult result = (ServerResult)JsonManager.ConvertJsonToObject(typeof(ServerResult), a.Result);
                   // An empty message is taken as success, so the same JSON payload is read a
                   // second time as a MovimientosInventarioFisico.
                   if (string.IsNullOrEmpty(result.message))
                   {
                       MovimientosInventarioFisico mi = (MovimientosInventarioFisico)JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisico), a.Result);
						ctrlAP.Entidad = mi;
						// An Id of 0 marks an unsaved movement, so IdAnterior is only updated for
						// one that is already persisted.
						if (((MovimientosInventarioFisico)ctrlAP.Entidad).Id != 0)
                           ctrlAP.IdAnterior = ((MovimientosInventarioFisico)ctrlAP.Entidad).Id;
                       LayoutRoot_Fuente.DataContext = ctrlAP.Entidad;
                       // Replaces a null detail list with an empty one so the grid always receives
                       // a non-null source.
                       if (mi.MovimientosInventarioFisicoDetalle == null) { mi.MovimientosInventarioFisicoDetalle = new ListaMovimientosInventarioFisicoDetalle(); }
					   gridDetalleMID.FuenteDatos = mi.MovimientosInventarioFisicoDetalle;                       
						QuienCapturoMovimiento();
						PonerFechayHoradeCancelacion();
						PonerFechayHoradeAplicado();
						EsAplicadoCanceladoAutomatico();
						MostrarOcultarTextoAplicado(mi);
						// A persisted movement hides the "new" action and shows its cancelled and
						// applied state and totals.
						if (mi.Id != 0)
						{
							ctrlAP.OcultarNuevo();
							MostrarOcultarTextoCancelado(mi);
							MostrarOcultarTextoAplicado(mi);
							CalcularTotales();
							busy_CapturadeInventarioFisico.IsBusy = false;
							EvaluamosEstadoCancelado();
						}
						else
						{
							// A movement with no Id is treated as a new capture: predefined
							// concepts are suggested, the saved filters and number are restored,
							// the totals are cleared, and row 1 is selected and put into edit
							// mode.
							PonerFechayHoradeCancelacion();
							PonerFechayHoradeAplicado();
							EsAplicadoCanceladoAutomatico();
							SugerirConceptosPredefinidos();
							ctrlAP.MostrarNuevo();
							
							cboEmpresa.SelectedId = _pidEmpresa;
							cboSucursal.SelectedId = _pidSucursal;
							cboCuentaInventario.SelectedId = _pidCuentaInventario;
							dfFecha.Fecha = _pfechas;
							txtNumero.Text = _pNumero;
							LimpiarTotalesPantalla();
							gridDetalleMID.SeleccionarRenglon(1,false, false,false,false,true,false);
							gridDetalleMID.IniciarEdicion(1);
							EvaluamosEstadoCancelado();
							busy_CapturadeInventarioFisico.IsBusy = false;
						}
					   // _clave asks for row 1 to start editing once; it is cleared here so later
					   // lookups do not repeat it.
					   if (_clave)
                       {
                           gridDetalleMID.IniciarEdicion(1);
                           _clave = false;
                       }

                       //Ya no se ocupan, se usan en el metodo que busca
                       _pidEmpresa = 0;
                       _pidSucursal = 0;
                       _pidCuentaInventario = 0;
                       _pfechas = DateTime.Now;
                       _pNumero = "";

                       busy_CapturadeInventarioFisico.IsBusy = false;                       
                       // When the lookup came from the date, focus moves to the button bar after a
                       // 500 ms one-shot timer; otherwise focus goes back to the date field.
                       if (_esFecha)
                       {
                           Tools.TimerUnaSolaVez(500, (sas, asa) =>
                           {
							   PaginaBase.ObtenerBarraBotones().Focus();
							   PaginaBase.ObtenerBarraBotones().EnviarFoco();

						   });

                       }
                       else
                           dfFecha.Foco(20);
                   }
                   else
                   {
                       // A failure after a key-driven lookup that did not start from the date only
                       // returns focus to the date; any other failure asks the server for the next
                       // folio.
                       if (_clave == true && _esFecha == false)
                       {
                           dfFecha.Foco(30);
                           busy_CapturadeInventarioFisico.IsBusy = false;
                       }
                       else
                       {
                           BuscarNumeroFecha();
                           busy_CapturadeInventarioFisico.IsBusy = false;
                       }
                   }
               }
           };
           rq.Request();
        }
        /// <summary>
        /// Prepares a new movement: it requests the next folio for the company, branch, account and
        /// date, then resets the screen around an empty entity.
        /// </summary>
        void BuscarNumeroFecha()
        {
		   if (dfFecha.Text == "01/01/1" || dfFecha.Text == "")
		   {
			   CajaAlerta.Mostrar("Fecha Invalida.", enumTipoAlerta.Alerta, enumTipoSecuenciaBotones.Grabar, (ss, aa) => { dfFecha.Foco(80); });
			   return;
		   }
		   
		   // Captures the filters before the request; the date copy is only updated when the
		   // picker has a value, so an empty picker keeps the previous _pfechas.
		   _pidEmpresa = cboEmpresa.SelectedId;
           _pidSucursal = cboSucursal.SelectedId;
           _pidCuentaInventario = cboCuentaInventario.SelectedId;
           if (dfFecha.Fecha.HasValue)
               _pfechas = dfFecha.Fecha.Value;
           _pNumero = txtNumero.Text;

           AjaxRequest
           rq = new AjaxRequest
           {
               Uri = "Inventarios/ObtenerFolioSiguienteMovimientoInventarioFisico",
               Params = new Dictionary<string, object>
               {
                   {"idEmpresa", cboEmpresa.SelectedId},
                   {"idSucursal", cboSucursal.SelectedId},
                   {"idCuentaInventario", cboCuentaInventario.SelectedId},
                   {"fecha", dfFecha.Fecha.Value.ToString("yyyy-MM-dd")}
               },
               AjaxResponse = (s, a) =>
               {

                   // With manual folios disabled, the server's result overwrites the number box;
                   // otherwise the number the user typed is kept.
                   if (_permitirFolioManual == false)
                   {
                       txtNumero.Text = (a.Result.ToString());
                   }
                   // A fresh entity is bound to the grid through its own detail list, which clears
                   // all rows from the previous movement.
                   ctrlAP.Entidad = new MovimientosInventarioFisico();
				   
				   gridDetalleMID.FuenteDatos = ((MovimientosInventarioFisico)ctrlAP.Entidad).MovimientosInventarioFisicoDetalle;
                   ctrlAP.MostrarNuevo();
                   
                   // Writes the captured filters back after the entity swap, together with the
                   // date.
                   cboEmpresa.SelectedId = _pidEmpresa;
                   cboSucursal.SelectedId = _pidSucursal;
                   cboCuentaInventario.SelectedId = _pidCuentaInventario;

                   dfFecha.Fecha = _pfechas;
                   LimpiarTotalesPantalla();
                   LimpiarCombosConceptos();

                   PonerFechayHoradeCancelacion();
                   PonerFechayHoradeAplicado();
                   EsAplicadoCanceladoAutomatico();
                   MostrarOcultarTextoCancelado((MovimientosInventarioFisico)ctrlAP.Entidad);
                   MostrarOcultarTextoAplicado((MovimientosInventarioFisico)ctrlAP.Entidad);
                   CalcularTotales();
                   // Passing false to ModificarBarra is done after every reset, so the new, empty
                   // movement starts in that bar state.
                   PaginaBase.ObtenerBarraBotones().ModificarBarra(false);
                   EvaluamosEstadoCancelado();
                   EsNuevoPredefinir();

                   // Either flag starts editing row 1, and both flags are cleared together.
                   if (_clave || _esFecha)
                   {
                       gridDetalleMID.IniciarEdicion(1);
                       _clave = false;
                       _esFecha = false;
                   }
                   // When the reset came from the inventory account combo, focus goes to the
                   // number box and that flag is cleared.
                   if (_esDesdeCuentaInventario == true)
                   {
                       txtNumero.Foco(100);
                       _esDesdeCuentaInventario = false;
                   }
                   busy_CapturadeInventarioFisico.IsBusy = false;
               }
           };
           rq.Request();
        }  
        /// <summary>
        /// Returns true when at least one row has the same Costo and ExistenciaSistema as the row
        /// just before it; this happens only while _validarCostoRepetido is on.
        /// </summary>
        bool ExisteCostoExistenciaRepetido()
        {
            bool _sigueGrabando = false;
            ListaMovimientosInventarioFisicoDetalle movDetalleInvFisico = gridDetalleMID.ObtenerListaDatos();
            if (_validarCostoRepetido)
            {
                // Only neighbours are compared, and only the later row of each pair is marked: for
                // costs 10, 10, 12 with existences 5, 5, 5, the row at index 1 turns red and the
                // row at index 2 does not.
                int i, iMax = movDetalleInvFisico.Count;
                for (i = 0; i < iMax; i++)
                    if (i >= 1 && movDetalleInvFisico[i - 1].Costo == movDetalleInvFisico[i].Costo &&
                        movDetalleInvFisico[i - 1].ExistenciaSistema == movDetalleInvFisico[i].ExistenciaSistema)
                    {
                        movDetalleInvFisico[i].MarcarRojo = true;
                        _sigueGrabando = true;
                    }
            }

            // _mostrandoMensaje stops a second dialog from opening while one is already showing;
            // the result is still returned either way.
            if (_sigueGrabando && !_mostrandoMensaje)
            {
                _mostrandoMensaje = true;
                string btnAceptar = " Grabar sin revisar ";
                string btnCancelar = " Corregir ";
                string titulo = "";
                string msg = "Se encontró algún registro con costos y existencia repetidos, se  marcarán en rojo.";
                CajaAlerta.Mostrar(msg, enumTipoAlerta.Precaucion, enumTipoSecuenciaBotones.GrabarSiNoCancelar, (ss, aa) => {
                    _mostrandoMensaje = false;
                    // "Grabar sin revisar" turns the check off and calls the save again, so that
                    // call skips this validation and goes on saving.
                    if (((enumTipoBotonAlerta)ss).Equals(enumTipoBotonAlerta.Aceptar))
                    {
                        _validarCostoRepetido = false;
                        _modificaRegistros = true;
                        GuardarMovimientodeInventarioFisico();
                    }
                    else
                    {
                        // "Corregir" rebinds the grid to the marked list, keeps the check on, and
                        // flags the bar as modified so the user can edit and save again.
                        gridDetalleMID.FuenteDatos = movDetalleInvFisico;
                        _validarCostoRepetido = true;
                        PaginaBase.ObtenerBarraBotones().ModificaRegistro = true;
                    }


                }, titulo, btnAceptar, "_Si", "_No", btnCancelar);               
            }

            return _sigueGrabando;
        }
        /// <summary>
        /// Serializes the grid rows for saving: rows are separated by commas, with no trailing
        /// comma, and fields within a row are separated by "|".
        /// </summary>
        string obtenerCadenaDetalle()
        {
            string sSalida = "";
            string cadenaAuxiliar = string.Empty, sSalida2 = string.Empty;
            ListaMovimientosInventarioFisicoDetalle detalle = new ListaMovimientosInventarioFisicoDetalle();
            detalle = gridDetalleMID.ObtenerListaDatos();
            // Each row carries, in this order: account id, article id, concept id, system
            // existence, cost, unit name, physical count, difference, conversion factor, row id,
            // conversion, lots, identified articles, pending quantity, a literal 0 and the row's
            // remarks.
            for (int i = 0; i < detalle.Count; i++)
            {

                sSalida2 = "";
                // The lots field stays empty unless the row has at least one lot.
                if (detalle[i].ListaLotesdeInventario != null && detalle[i].ListaLotesdeInventario.Count > 0)
                    sSalida2 = ObtenerCadenaLotesdeInventario(detalle[i].ListaLotesdeInventario);

                cadenaAuxiliar = "";

                if (detalle[i].ListaArticulosIdentificados != null)
                {
                    bool esSalidaM = false;
                    if (detalle[i].ConceptoEntradaSalida != null )
                    {
                        // A concept key from 101 to 200 inclusive marks the row as an exit, so
                        // customs data is left out of its identified articles.
                        esSalidaM = detalle[i].ConceptoEntradaSalida.Clave > 100 && detalle[i].ConceptoEntradaSalida.Clave < 201;
                    }
                    if (detalle[i].ListaArticulosIdentificados.Count > 0)
                        cadenaAuxiliar = ObtenerCadenaArticuloIdentificado(detalle[i].ListaArticulosIdentificados,esSalidaM);
                }

                sSalida += cboCuentaInventario.SelectedId + "|" + detalle[i].ArticuloServicio.Id + "|" +
                          detalle[i].ConceptoEntradaSalida.Id + "|" + detalle[i].ExistenciaSistema + "|" + detalle[i].Costo + "|" +
                          detalle[i].NombreUnidad + "|" + detalle[i].ConteoFisico + "|" + detalle[i].Diferencia + "|" + detalle[i].FactorConversion + "|" +
                          detalle[i].Id + "|" + detalle[i].Conversion +
                          "|" +
                          sSalida2 + //Lotes
                          "|" +
                          cadenaAuxiliar + "|" +
                          detalle[i].PendienteporSurtir + "|0|" +
                           detalle[i].ObservacionesRenglon;



                if (i + 1 < detalle.Count)
                    sSalida += ",";

            }

            return sSalida;
        }

        /// <summary>
        /// Builds one entry per identified article, with ten fields separated by "¬" and entries
        /// separated by "~"; the final "~" is trimmed, so two articles give "a¬…~b¬…".
        /// </summary>
        string ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista, bool esSalida = false)
        {
            StringBuilder sb = new StringBuilder();
            string sSalida = string.Empty;
            foreach (var valor in lista)
            {
                string fechaEntrada = "";
                string fechaSalida = "";
                string numeroPedimento = "";
                string aduana = "";
                string agencia = "";
                string fechaPedimento = "";
                string articuloCostoAsociado = string.Empty;
                string informacionAduanera = string.Empty;
                // An IdArticuloCosteoId of 0 gives an empty field instead of "0".
                if (valor.IdArticuloCosteoId != 0)
                {
                    var aux = valor.IdArticuloCosteoId;
                    articuloCostoAsociado = aux.ToString();
                }

                // Customs data (information id, pedimento number and date, aduana and agency) is
                // only written for entries; for exits those six fields stay empty.
                if (!esSalida )
                {
                    if (valor.IdInformacionAduanera != null)
                    {
                        var auxxx = valor.IdInformacionAduanera.Id;
                        informacionAduanera = auxxx.ToString();
                        numeroPedimento = valor.IdInformacionAduanera.NumeroPedimento.ToString();
                        aduana = valor.IdInformacionAduanera.Aduana;
                        agencia = valor.IdInformacionAduanera.AgenciaAduanal;
                        var aa = valor.IdInformacionAduanera.FechaPedimento;
                        if (aa.HasValue)
                        {
                            var fechaPedimentoAux = Convert.ToDateTime(valor.IdInformacionAduanera.FechaPedimento);
                            fechaPedimento = fechaPedimentoAux.ToString("yyyy/MM/dd HH:mm:ss");
                        }
                    }
                }
                // All dates use the yyyy/MM/dd HH:mm:ss format. The exit date stays empty when
                // FechaSalida is null.
                DateTime fechaentradaformateado = Convert.ToDateTime(valor.FechaEntrada);
                fechaEntrada = fechaentradaformateado.ToString("yyyy/MM/dd HH:mm:ss");

                if (valor.FechaSalida != null)
                {
                    DateTime fechaSalidaformateado = Convert.ToDateTime(valor.FechaSalida);
                    fechaSalida = fechaSalidaformateado.ToString("yyyy/MM/dd HH:mm:ss");
                }
                sb.Append(string.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}~", valor.Id.ToString(), articuloCostoAsociado,
                fechaEntrada, fechaSalida, valor.Serie, informacionAduanera, numeroPedimento, fechaPedimento, aduana,agencia));
            }
            sSalida = sb.ToString();
            // The check skips the trim for an empty list, since Substring would otherwise get a
            // length of -1.
            if (!string.IsNullOrEmpty(sSalida))
                sSalida = sSalida.Substring(0, sSalida.Length - 1);

            return string.Format("{0}", sSalida);
        }

        /// <summary>
        /// Encodes each customs record as "id¬quantity" with "~" between records; a zero quantity
        /// leaves the field empty, so ids 4 (qty 3) and 7 (qty 0) give "4¬3~7¬".
        /// </summary>
        string ObtenerCadenaPedimentos(ListaInformacionAduanera lista)
        {
            StringBuilder sb = new StringBuilder();
            string sSalida = string.Empty;
            foreach (var valor in lista)
            {
                string cantidadPedimento = "";

                if (valor.CantidadMovimientoActual != 0)
                {
                    cantidadPedimento = valor.CantidadMovimientoActual.ToString();
                }

                sb.Append(string.Format("{0}¬{1}~", valor.Id.ToString(), cantidadPedimento));
            }
            sSalida = sb.ToString();
            if (!string.IsNullOrEmpty(sSalida))
                sSalida = sSalida.Substring(0, sSalida.Length - 1);

            return string.Format("{0}", sSalida);
        }

        /// <summary>
        /// Loads the movement for a company and branch: it selects the company and the first
        /// account, reloads branches filtered by that company, then requests the entity once the
        /// branch list has arrived.
        /// </summary>
        void InicializaMovimiento(int Empresa, int Sucursal, DateTime Fecha)
        {
            cboEmpresa.SelectedId = Empresa;
            cboCuentaInventario.SeleccionarPrimerItem();
            if (cboEmpresa.SelectedItem != null)
            {
                // Everything after this point runs in the reload callback, because the branch id
                // can only be selected once the filtered list has loaded.
                cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId, (sss, aaa) =>
                {
                    cboSucursal.SelectedId = Sucursal;
                    string sAnio = "";
                    sAnio = "Anio=" + Fecha.Year;
                    // The entity filter has the form
                    // "Anio=<year>|Empresa.Id=<id>|Sucursal.Id=<id>", with the year taken from the
                    // Fecha argument.
                    ctrlAP.SubClaves = "cboEmpresa,false|cboSucursal,true|Anio,false|cboCuentaInventario,false";
                    ctrlAP.ObtenerEntidad(enumTipoBusquedaEntidad.Ninguno, 0, sAnio + "|Empresa.Id=" + cboEmpresa.SelectedId +
                           "|Sucursal.Id=" + cboSucursal.SelectedId, busy_CapturadeInventarioFisico, (ssss, aaaa) =>
                           {
                               if (((MovimientosInventarioFisico)((AdministradorPersistencia)ssss).Entidad).Id == 0)
                               {
                                   Tools.TimerUnaSolaVez(500, (se, ar) =>
                                   {
                                       ctrlAP.IdAnterior = 0;
                                       ((MovimientosInventarioFisico)LayoutRoot_Fuente.DataContext).Fecha = DateTime.Now;
                                       ((MovimientosInventarioFisico)LayoutRoot_Fuente.DataContext).Folio = 1;
                                       txtNumero.Text = "1";
                                       txtNumero.Foco(700);
                                   });
                               }

                               LayoutRoot_Fuente.DataContext = (MovimientosInventarioFisico)ctrlAP.Entidad;
                               CalcularTotales();
                               busy_CapturadeInventarioFisico.IsBusy = false;
                               txtNumero.Foco(700);
                               VerificarComparteCatalogos();
                           });
                });
            }
        }
        /// <summary>
        /// Asks the server for an article's existence with the company, branch, account and article
        /// ids; consultarCantidadProceso is always sent as false.
        /// </summary>
        void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest rqCosto = new AjaxRequest();
            rqCosto.Uri = "Inventarios/ObtenerExistenciaArticulo";

            rqCosto.Params = new Dictionary<string, object>
            {
                {"idEmpresa", idEmpresa},
                {"idSucursal", idSucursal},
                {"idCuentaInventario", idCuentaInventario},
                {"idArticulo", idArticulo},
                {"consultarCantidadProceso", false}
            };

            rqCosto.AjaxResponse += (s, a) =>
            {


            };
            rqCosto.Request();
        }
        /// <summary>
        /// Requests the costing type of one article.
        /// </summary>
        void CargarTipoCosteo(long idArticulo)
        {
            AjaxRequest rqCosto = new AjaxRequest();
            rqCosto.Uri = "Inventarios/ObtenerTipoCostoArticulo";
            rqCosto.Params = new Dictionary<string, object>
            {
                {"idArticulo", idArticulo}
            };
            rqCosto.AjaxResponse += (s, a) =>
            {
                // The result is only converted to enumTipoCosteoArticulo when the response has no
                // error.
                if (a.Error == null)
                {
                    var valor = (enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(enumTipoCosteoArticulo), a.Result);
                }
            };
            rqCosto.Request();
        }
            /// <summary>
            /// Asks the server for an article's final cost, using the same company, branch, account
            /// and article ids as the existence lookup.
            /// </summary>
            void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest rqCosto = new AjaxRequest();
            rqCosto.Uri = "Inventarios/ObtenerCostoFinal";
            rqCosto.Params = new Dictionary<string, object>
            {
                {"idEmpresa", idEmpresa},
                {"idSucursal", idSucursal},
                {"idCuentaInventario", idCuentaInventario},
                {"idArticulo", idArticulo}
            };
            rqCosto.AjaxResponse += (s, a) =>
            {


            };
            rqCosto.Request();
        }
        void CargarDatosdeInventarios()
        {
        }
        
        #endregion
    }
}
