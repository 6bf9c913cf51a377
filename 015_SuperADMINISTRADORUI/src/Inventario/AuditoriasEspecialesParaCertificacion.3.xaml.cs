/*
 * Serializes the rows of the audit detail grid into delimited text and loads one day's special
 * certification audit from the server into the page. obtenerCadenaDetalle walks the grid rows and
 * writes each as pipe-separated fields, with rows joined by commas. It nests the lot string and
 * the identified-article string inside each row, and the identified-article string uses ¬ between
 * fields and ~ between records. The same pass sets _huboDiferencias and fires the difference
 * notification. CargaAuditoriadelDia sets the company, reloads branches, and only in that reload's
 * callback requests the audit. The response decides grid columns and read-only state from
 * SeHizoCaptura.
 */
using System;
using System.Net;
using System.Windows;
using System.Windows.Controls;
using VelleLio.Silverlight.Base;
using VelleLio.Silverlight.Controls;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Core.Enumeraciones;
using System.Text;
using System.Windows.Browser;
using System.Collections.Generic;
using SuperADMINISTRADOR.UI.Model;

namespace SuperADMINISTRADOR.UI.Inventario
{
    public partial class AuditoriasEspecialesParaCertificacion : PaginaBase
    {

        String obtenerCadenaDetalle()
        {
            // Built by repeated concatenation; rows are separated by a comma, so three rows give
            // exactly two commas and no trailing separator.
            String detalle = "";

            String cadenaArticuloIdentificado = string.Empty;
            String cadenaPedimentos = string.Empty;
            String cadenaLotesdeInventario  = string.Empty;

            ListaMovimientosInventarioFisicoDetalleAuditoria lista = gridDetalleMID.ObtenerListaDatos();
            List<ArticuloServicio> listaArticulosModificados = new List<ArticuloServicio>();

            // Reset before the loop so a previous call's result can't survive when this grid has
            // no differences.
            _huboDiferencias = false;
            decimal totalmenteDiferencias = 0;

            for (int i = 0; i < lista.Count; i++)
            {
                // Cleared per row so a row without lots or identified articles writes empty fields
                // instead of the previous row's strings.
                cadenaLotesdeInventario = string.Empty;
                cadenaArticuloIdentificado = string.Empty;

                if (lista[i].ListaLotesdeInventario != null && lista[i].ListaLotesdeInventario.Count > 0)
                {
                    cadenaLotesdeInventario = ObtenerCadenaLotesdeInventario(lista[i].ListaLotesdeInventario);
                }    
              

                if (lista[i].ListaArticulosIdentificados != null)
                {
                    Boolean esSalida = false;
                    if (lista[i].ConceptoEntradaSalida != null)
                    {
                        // Concepts with a key from 101 through 200 count as exits: key 150 or 200
                        // gives true, while 100 or 201 gives false. Exits leave the customs fields
                        // empty in the identified-article string.
                        esSalida = (lista[i].ConceptoEntradaSalida.Clave > 100 && lista[i].ConceptoEntradaSalida.Clave < 201 ? true : false);
                    }

                    if (lista[i].ListaArticulosIdentificados.Count > 0)
                    {
                        cadenaArticuloIdentificado = ObtenerCadenaArticuloIdentificado(lista[i].ListaArticulosIdentificados,esSalida);
                    }
                }

                // Stays empty when the row has no difference cause, so the last field of the row
                // is blank.
                String idCausadeDiferencia = "";
                if (lista[i].CausadeDiferencia != null)
                {
                    idCausadeDiferencia = lista[i].CausadeDiferencia.Id.ToString();
                }

                // Fields in fixed positional order: inventory account (the same selected account
                // on every row), article, concept, system stock, cost, unit name, physical count,
                // difference, conversion factor, row id, conversion, lots, identified articles,
                // pending to supply, difference cause. The receiver depends on these positions, so
                // insert or reorder fields only together with it. This line reads
                // ConceptoEntradaSalida.Id without the null check used above.
                detalle += cboCuentaInventario.SelectedId + "|" +  lista[i].ArticuloServicio.Id + "|" + lista[i].ConceptoEntradaSalida.Id + "|" + lista[i].ExistenciaSistema + "|" + lista[i].Costo + "|" +lista[i].NombreUnidad + "|" + lista[i].ConteoFisico + "|" + lista[i].Diferencia + "|" + lista[i].FactorConversion + "|" + lista[i].Id + "|" + lista[i].Conversion + "|" + cadenaLotesdeInventario + "|" + cadenaArticuloIdentificado + "|" + lista[i].PendienteporSurtir + "|" + idCausadeDiferencia;

                if (i + 1 < lista.Count)
                    detalle += ",";

                // Absolute values are summed so opposite differences don't cancel: rows with +2
                // and −2 add up to 4, which still counts as a difference.
                if (lista[i].Diferencia != 0)
                {
                    totalmenteDiferencias += Math.Abs(lista[i].Diferencia);   
                }
            }          
            // The notification is sent as a side effect of building the string, so every call that
            // finds a difference sends it again.
            if (totalmenteDiferencias != 0)
            {
                _huboDiferencias = true;
                EnviarCorreodeNotificaciondeDiferencias();
            }
            return detalle;
        }

        /// <summary>
        /// Returns one record per identified article, each with ten ¬-separated fields, and an
        /// empty string for an empty list. esSalida defaults to false, which includes customs data.
        /// </summary>
        private String ObtenerCadenaArticuloIdentificado(ListaArticuloIdentificado lista,Boolean esSalida = false)
        {
            StringBuilder sb = new StringBuilder();
            string detalle = string.Empty;

            foreach (ArticuloIdentificado articuloIdentificado  in lista)
            {
                String strFechaEntrada = "";
                String strFechaSalida = "";
                String strNumeroPedimento = "";
                String strAduana = "";
                String strAgenteAduanal = "";
                String strIdArticuloCosteoId = string.Empty;
                String strIdInformacionAduanera = string.Empty;
                String strFechaPedimento = "";

                // A zero costing id is written as an empty field rather than "0".
                if (articuloIdentificado.IdArticuloCosteoId != 0)
                {
                    strIdArticuloCosteoId = articuloIdentificado.IdArticuloCosteoId.ToString();
                }

                // Customs document fields (fields 5 to 9) are filled only for entries and only
                // when customs information is attached; otherwise they stay empty.
                if (esSalida == false)
                {
                    if (articuloIdentificado.IdInformacionAduanera != null)
                    {                       
                        strIdInformacionAduanera = articuloIdentificado.IdInformacionAduanera.Id.ToString();
                        strNumeroPedimento = articuloIdentificado.IdInformacionAduanera.NumeroPedimento.ToString();
                        strAduana = articuloIdentificado.IdInformacionAduanera.Aduana;
                        strAgenteAduanal = articuloIdentificado.IdInformacionAduanera.AgenciaAduanal;
                        if (articuloIdentificado.IdInformacionAduanera.FechaPedimento != null)
                        {
                            // All dates in this string use the fixed pattern yyyy/MM/dd HH:mm:ss;
                            // a null date becomes an empty field.
                            strFechaPedimento = Convert.ToDateTime(articuloIdentificado.IdInformacionAduanera.FechaPedimento).ToString("yyyy/MM/dd HH:mm:ss");
                        }
                    }
                }

                if (articuloIdentificado.FechaEntrada != null)
                {                    
                    strFechaEntrada = Convert.ToDateTime(articuloIdentificado.FechaEntrada).ToString("yyyy/MM/dd HH:mm:ss");
                }
                if (articuloIdentificado.FechaSalida != null)
                {                    
                    strFechaSalida = Convert.ToDateTime(articuloIdentificado.FechaSalida).ToString("yyyy/MM/dd HH:mm:ss");
                }

                sb.Append(String.Format("{0}¬{1}¬{2}¬{3}¬{4}¬{5}¬{6}¬{7}¬{8}¬{9}~",
                    articuloIdentificado.Id.ToString(), //0
                    strIdArticuloCosteoId, //1
                    strFechaEntrada, //2
                    strFechaSalida, //3
                    articuloIdentificado.Serie, //4
                    strIdInformacionAduanera, //5 
                    strNumeroPedimento, //6
                    strFechaPedimento, //7
                    strAduana, //8
                    strAgenteAduanal //9
                    ));
            }

            detalle = sb.ToString();

            if (!string.IsNullOrEmpty(detalle))
            {
                // Drops the single trailing ~ left by the last record, so "a~b~" becomes "a~b".
                detalle = detalle.Substring(0, detalle.Length - 1);
            }

            return string.Format("{0}", detalle);
        }
        /// <summary>
        /// Produces Id¬quantity records joined by ~, with the same handling of the trailing
        /// separator as the identified-article string.
        /// </summary>
        private String ObtenerCadenaPedimentos(ListaInformacionAduanera lista)
        {
            StringBuilder sb = new StringBuilder();
            String detalle = string.Empty;

            foreach (InformacionAduanera informacionAduanera in lista)
            {
                String strPendienteXsurtir = "";
                String idArticuloCosteoId = string.Empty;

                if (informacionAduanera.IdArticuloCosteoId != 0)
                {
                    Int64 numero = informacionAduanera.IdArticuloCosteoId;
                    numero.ToString();
                }

                if (informacionAduanera.Id != 0)
                {
                    Int64 numero = informacionAduanera.Id;
                    numero.ToString();
                }

                // A zero current movement quantity is written as an empty field instead of "0".
                if (informacionAduanera.CantidadMovimientoActual != 0)
                {
                    strPendienteXsurtir = informacionAduanera.CantidadMovimientoActual.ToString();
                }

                sb.Append(String.Format("{0}¬{1}~",
                    informacionAduanera.Id.ToString(), //0
                    strPendienteXsurtir
                    ));
            }

            detalle = sb.ToString();

            if (!string.IsNullOrEmpty(detalle))
            {
                detalle = detalle.Substring(0, detalle.Length - 1);
            }

            return string.Format("{0}", detalle);
        }

        /// <summary>
        /// Delegates directly to CargaAuditoriadelDia with the same company, branch and date.
        /// </summary>
        private void InicializaMovimiento(int Empresa, int Sucursal, DateTime Fecha)
        {
            CargaAuditoriadelDia(Empresa, Sucursal, Fecha);
        }

        /// <summary>
        /// Order matters here. The company is set first because the branch reload filters by
        /// cboEmpresa.SelectedId. The branch can only be selected inside the reload callback, after
        /// its items exist. The audit request is built there so it reads the final company, branch
        /// and account.
        /// </summary>
        private void CargaAuditoriadelDia(Int32 Empresa, Int32 Sucursal, DateTime Fecha)
        {
            cboEmpresa.SelectedId = Empresa;
            cboCuentaInventario.SeleccionarPrimerItem();

            cboSucursal.Recargar("entidad.Empresa.Id=" + cboEmpresa.SelectedId.ToString(), delegate(Object sss, EventArgs aaa)
            {
                cboSucursal.SelectedId = Sucursal;

                AjaxRequest llamadoAjax = new AjaxRequest();
                // The process date is sent as eight digits, year then month then day, with no
                // separators.
                llamadoAjax.Uri = "Inventarios/ObtenerCapturaDiariaAuditoriaEspecialParaCertificacion";

                llamadoAjax.Params = new Dictionary<string, object>
                {{"idEmpresa", cboEmpresa.SelectedId},
                 {"idSucursal", cboSucursal.SelectedId},
                 {"idCuentaInventario", cboCuentaInventario.SelectedId },
                 {"fechaProceso", Fecha.ToString("yyyyMMdd")}
                };

                llamadoAjax.AjaxResponse += delegate(Object s, UploadStringCompletedEventArgs a)
                {
                    // The response is deserialized without checking a.Error, so a.Result is used
                    // directly.
                    MovimientosInventarioFisicoAuditoria aud = (MovimientosInventarioFisicoAuditoria)JsonManager.ConvertJsonToObject(typeof(MovimientosInventarioFisicoAuditoria), a.Result);

                    // Only a response with detail rows fills the page; otherwise
                    // NohayRegistrosoFechaErronea handles the empty or wrong-date case. The busy
                    // indicator is cleared here only on the path with rows.
                    if (aud.MovimientosInventarioFisicoDetalle != null && aud.MovimientosInventarioFisicoDetalle.Count > 0)
                    {
                        ctrlAP.Entidad = aud;
                        LayoutRoot_Fuente.DataContext = (MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad;                        

                        // When the capture is already done, stock, cost, difference and cause
                        // columns are shown, the grid becomes read-only and the verifier print
                        // button appears. Otherwise those columns are hidden for blind counting.
                        if (aud.SeHizoCaptura == true)
                        {
                            OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(false);
                            _seHizoCaptura = true;
                            ColumnasSoloLectura(true);
                            btnImprimirVerificadordeAuditoria.Visibility = System.Windows.Visibility.Visible;
                        }
                        else
                        {
                            OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(true);
                            _seHizoCaptura = false;
                        }

                        // The same column visibility and read-only settings are applied again once
                        // grid initialization reports completion.
                        gridDetalleMID.IniciarGrid(false, false, delegate(Object ss, EventArgs aa)
                        {
                            if (aud.SeHizoCaptura == true)
                            {
                                OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(false);
                                _seHizoCaptura = true;
                                ColumnasSoloLectura(true);
                            }
                            else
                            {
                                OcultarColumnasExistenciaCostoDiferenciaCausaDiferencia(true);
                                _seHizoCaptura = false;
                            }
                            
                        });

                        // The data source is assigned after grid setup starts, and totals are
                        // computed right after so they reflect these rows.
                        gridDetalleMID.FuenteDatos = aud.MovimientosInventarioFisicoDetalle;
                        CalcularTotales();
                        busy_AuditoriasEspecialesParaCertificacion.IsBusy = false;
                        dfFecha.Foco(700);
                        VerificarComparteCatalogos();
                        EsAplicadoCanceladoAutomatico();
                        NoPuedeAplicarAjustes(this._noPuedeAplicarAjustes);
                        return;
                    }

                    NohayRegistrosoFechaErronea();
                    return;
                };

                llamadoAjax.Request();
            },null,"0");
        }

        /// <summary>
        /// Requests the stock of one article for the given company, branch and inventory account,
        /// with consultarCantidadProceso sent as false.
        /// </summary>
        void CargarExistencia(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest llamadoAjax = new AjaxRequest();
            llamadoAjax.Uri = "Inventarios/ObtenerExistenciaArticulo";

            llamadoAjax.Params = new Dictionary<string, object>
                {{"idEmpresa", idEmpresa},
                 {"idSucursal", idSucursal},                
                 {"idCuentaInventario", idCuentaInventario },
                 {"idArticulo", idArticulo},
                 {"consultarCantidadProceso", false}
                };

            llamadoAjax.AjaxResponse += delegate(Object s, UploadStringCompletedEventArgs a)
            {
                return;
            };

            llamadoAjax.Request();
        }


        void CargarTipoCosteo(Int64 idArticulo)
        {
            AjaxRequest llamadoAjax = new AjaxRequest();
            llamadoAjax.Uri = "Inventarios/ObtenerTipoCostoArticulo";

            llamadoAjax.Params = new Dictionary<string, object>
                {{"idArticulo", idArticulo}
                };

            // The costing type is deserialized into the enum only when the call reports no error.
            llamadoAjax.AjaxResponse += delegate(Object s, UploadStringCompletedEventArgs a)
            {

                if (a.Error == null)
                {
                    Enumeraciones.enumTipoCosteoArticulo tipoCosteoArticulo = (Enumeraciones.enumTipoCosteoArticulo)JsonManager.ConvertJsonToObject(typeof(Enumeraciones.enumTipoCosteoArticulo), a.Result);
                }

                return;
            };

            llamadoAjax.Request();
        }

        /// <summary>
        /// Sends the same company, branch, account and article keys to the final cost endpoint.
        /// </summary>
        void ObtenerCostoFinal(int idEmpresa, int idSucursal, int idCuentaInventario, long idArticulo)
        {
            AjaxRequest llamadoAjax = new AjaxRequest();
            llamadoAjax.Uri = "Inventarios/ObtenerCostoFinal";

            llamadoAjax.Params = new Dictionary<string, object>
                {{"idEmpresa", idEmpresa},
                 {"idSucursal", idSucursal},                
                 {"idCuentaInventario", idCuentaInventario },
                 {"idArticulo", idArticulo }
                };

            llamadoAjax.AjaxResponse += delegate(Object s, UploadStringCompletedEventArgs a)
            {
                return;
            };

            llamadoAjax.Request();
        }
        

        void CargarDatosdeInventarios()
        {
        }
        /// <summary>
        /// Requires ctrlAP.Entidad to be a MovimientosInventarioFisicoAuditoria, because it is cast
        /// on every access.
        /// </summary>
        private void PonerFechayHoradeAplicado()
        {
            if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).FechaAplicado != null)
            {
                // A stored date whose short form prints as "01/01/0001" is treated as no applied
                // date, and both controls are cleared. When the date is real, HoraAplicado must
                // have a value, because .Value on an empty nullable throws.
                if (((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).FechaAplicado.Value.ToShortDateString() != "01/01/0001")
                {
                    dfFechaAplicado.Fecha = ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).FechaAplicado.Value;
                    txtHoraAplicado.Hora = ((MovimientosInventarioFisicoAuditoria)ctrlAP.Entidad).HoraAplicado.Value;
                }
                else 
                {
                    txtHoraAplicado.Hora = null;
                    dfFechaAplicado.Fecha = null;
                }                
            }
            else 
            {
                txtHoraAplicado.Hora = null;
                dfFechaAplicado.Fecha = null;
            }
        }
    }
}
