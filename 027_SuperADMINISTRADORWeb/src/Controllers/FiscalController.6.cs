/*
 * Serves the cancellation-authorization flow for CFDI comprobantes. Its actions list comprobantes
 * awaiting cancellation or pending cancellation requests, accept or reject those requests, check
 * whether a cancellation acuse file exists, query a comprobante's status through the PAC, and
 * resend a cancellation. Each action resolves its services by name from the Spring context held in
 * x. Any action that needs a company's certificate, key and PAC credentials gets them from
 * ObtenerCFDIConsultarRelacion, which looks the company up by RFC. Status changes go to tblCFD and
 * tbldocumentosventasemitidos through the current transaction of sm.currentDataBase and are
 * recorded by the bitácora services.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using VelleLio.Base.View;
using VelleLio.CFD.Core;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using System.Web.Mvc;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Validation;
using System.Data.SqlClient;
using System.Data.OleDb;
using VelleLio.Infraestructure;
using ClosedXML.Excel;

using System.Collections;
using System.Web.Caching;
using System.Data;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class FiscalController : Controller
    {
        #region Flujo autorizacion comprobantes

        /// <summary>
        /// With tipo 1 this lists comprobantes in the cancellation process; with any other value it
        /// asks the PAC, company by company, for pending cancellation requests. On success the list
        /// is serialized to JSON, Base64-encoded and returned in the message field of a
        /// single-quoted JSON literal.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarComprobantesCancelacion(int tipo)
        {
            var x = ContextRegistry.GetContext();
            var serviciosCFD = (IServiciosCFD)x.GetObject("ServiciosCFD");
            var serviciosBD = (IServiciosBaseDatos)x.GetObject("ServiciosBaseDatos");
            var serviciosUsuario = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosUsuario)x.GetObject("ServiciosUsuario");

            // This transaction is used only by the tblEmpresas query in the request-search branch.
            SqlTransaction trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            List<ComprobanteDTO> lista = new List<ComprobanteDTO>();

            // The user's permitted sucursales limit the companies considered in both branches.
            IList<SuperADMINISTRADOR.Core.SucursalDTO> sucursales = serviciosUsuario.ObtenerSucursalesPermisos(Convert.ToInt32(sm.idUsuario));
            string clausulasucursales = "";
            if (sucursales.Count > 0)
            {
                // Example: sucursales whose companies have ids 3, 3 and 5 give " and id in (3,5)
                // ". If the user has no sucursales, the clause stays empty and neither branch
                // filters by company.
                clausulasucursales = string.Format(" and id in ({0}) ", string.Join(",", sucursales.Select(f => f.Empresa.Id).Distinct().ToArray()));
            }

            if (tipo == 1)
            {
                #region Buscar Comprobantes

                // The first read is filtered by receptor RFC and used only to refresh statuses
                // with the SAT.
                lista = serviciosCFD.BuscarComprobantesCancelacion();
                var _listRFC = sucursales.Select(s => s.Empresa.Rfc).Distinct().ToList();
                if (sucursales.Count > 0) lista = lista.Where(a => _listRFC.Contains(a.ReceptorRFC)).ToList();
                foreach (ComprobanteDTO comprobanteDTO in lista)
                {
                    if (comprobanteDTO.estatusCanceladoSAT == 1)
                    {
                        // Only comprobantes with estatusCanceladoSAT 1 are rechecked. With
                        // actualizar true, the check can move a record to status 2 or 4. Its
                        // ActionResult is discarded, and because that method turns its own
                        // exceptions into results, one failing UUID does not stop the loop.
                        VerificarEstatusCfdiEnSat(comprobanteDTO.UUID, true);
                    }
                }
                // The list is read again so the statuses updated above are returned. This second
                // read is filtered by emisor RFC.
                lista = serviciosCFD.BuscarComprobantesCancelacion();
                if (sucursales.Count > 0) lista = lista.Where(a => _listRFC.Contains(a.EmisorRFC)).ToList();
                #endregion
            }
            else
            {
                #region Buscar Solicitudes
                // Yields one row per company RFC, excluding id 9999 and limited by
                // clausulasucursales.
                DataTable rfcsEmpresas = serviciosBD.ObtenerDataTable(trans, "select rfc from tblEmpresas where id<>9999 " + clausulasucursales);
                foreach (DataRow drEmpresa in rfcsEmpresas.Rows)
                {
                    var rfcEmpresa = drEmpresa[0].ToString();
                    try
                    {
                        // ObtenerCFDIConsultarRelacion throws when a company lacks a certificate,
                        // key, PAC user or PAC password. The inner catch skips that company with
                        // continue, so an unconfigured company does not end the search.
                        CFDIConsultarRelacion consultarRelacion = null;
                        try
                        {
                            consultarRelacion = ObtenerCFDIConsultarRelacion(rfcEmpresa, "");
                        } catch {
                            continue;
                        }

                        // Usuario and Password are passed exactly as ObtenerCFDIConsultarRelacion
                        // built them, so Password is still in its Base64-encoded form.
                        IList<Comprobante> comprobantes = serviciosCFD.ObtenerSolicitudesPendientes(consultarRelacion.Usuario, consultarRelacion.Password, rfcEmpresa);
                        var uuids = new List<string>();
                        foreach (Comprobante comprobante in comprobantes)
                        {
                            // Each pending request becomes a ComprobanteDTO in the shared result
                            // list. A missing Emisor or Receptor gives an empty name instead of an
                            // exception.
                            ComprobanteDTO c = new ComprobanteDTO()
                            {
                                Id = comprobante.Id,
                                UUID = comprobante.UUID,
                                EmisorNombre = comprobante.Emisor != null ? comprobante.Emisor.Nombre : "",
                                EmisorRFC = comprobante.EmisorRfc,
                                Serie = comprobante.Serie,
                                Folio = comprobante.Folio,
                                Emision = comprobante.Fecha.ToString("dd/MM/yyyy") != "01/01/0001" ? (DateTime?)comprobante.Fecha : null,
                                ReceptorNombre = comprobante.Receptor != null ? comprobante.Receptor.Nombre : "",
                                ReceptorRFC = comprobante.ReceptorRfc,
                                Total = comprobante.Total,
                                estatusCanceladoSAT=comprobante.EstatusCanceladoSAT,
                            };
                            lista.Add(c);
                            // The UUIDs are collected only for the bitácora message, one per line.
                            uuids.Add(string.Format("{0}", comprobante.UUID));
                        }
                        var _serviciosBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)x.GetObject("ServiciosBitacora");
                        // One bitácora entry is written per company queried, even when it returned
                        // no requests.
                        Bitacora bitacora = new Bitacora(Convert.ToInt32(sm.idEmpresa),
                                                                            sm.nombreEmpresa,
                                                                            Convert.ToInt32(sm.idSucursal),
                                                                            sm.nombreSucursal,
                                                                            Convert.ToInt32(sm.idUsuario),
                                                                            sm.nombreUsuario,
                                                                            "BuzonFiscalTributario",
                                                                            EnumTipoMovimiento.EjecucionConsulta,
                                                                            "Consultó al Buzón Fiscal los siguientes Solicitudes de Cancelación: " + string.Join("\n", uuids.ToArray()));
                        _serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                    }
                    catch (Exception e)
                    {
                        // Any later failure ends the whole search. If nothing was collected yet,
                        // the failure message is returned with apostrophes stripped so it fits the
                        // quoted literal. Otherwise the partial list is returned as a success.
                        // Example: with three companies, if the second fails after the first
                        // returned two requests, those two come back and the third company is
                        // never queried.
                        if (lista.Count == 0)
                            return new JsonDataResult("{success:false,message:'" + e.Message.Replace("'", "") + "'}");
                        else
                            return new JsonDataResult("{success:true,message:'" + VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista)) + "'}");
                    }
                }

                #endregion
            }            

            return new JsonDataResult("{success:true,message:'" + VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista)) + "'}");
        }

        /// <summary>
        /// strLista is a Base64-encoded JSON ListaComprobanteDTO. The items are grouped by receptor
        /// RFC, and each group is sent in one call made with that company's certificate and PAC
        /// credentials.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult AceptarRechazarSolicitudes(string strLista)
        {
            var x = ContextRegistry.GetContext();
            var serviciosCFD = (IServiciosCFD)x.GetObject("ServiciosCFD");
            var serviciosBitacoraCancelacion = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosBitacoraCancelacion)x.GetObject("ServiciosBitacoraCancelacion");
            ListaComprobanteDTO listaComprobanteDTO = (ListaComprobanteDTO)JsonManager.ConvertJsonToObject(typeof(ListaComprobanteDTO), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strLista));
            var rfcsReceptor = listaComprobanteDTO.Select(f => f.ReceptorRFC).Distinct().ToList();
            foreach (var _rfcReceptor in rfcsReceptor)
            {
                try
                {
                    // Comprobantes are processed per receptor RFC because the credentials belong
                    // to the receiving company.
                    CFDIConsultarRelacion consultarRelacion = ObtenerCFDIConsultarRelacion(_rfcReceptor, "");
                    var comprobanteslist = listaComprobanteDTO.Where(a => a.ReceptorRFC.Contains(_rfcReceptor)).ToList();
                    IList<CfdiAceptadoRechazado> cfdisAceptadosRechazados = new List<CfdiAceptadoRechazado>();

                    var mensaje = new List<string>();
                    foreach (var item in comprobanteslist)
                    {
                        var comprobanteDTO = item;
                        // Aceptar true maps to Aceptado and false to Rechazado. The matching
                        // bitácora line reads, for example, "Rechazado: " followed by the UUID.
                        CfdiAceptadoRechazado cfdiAceptadoRechazado = new CfdiAceptadoRechazado()
                        {
                            Uuid = comprobanteDTO.UUID,
                            AceptadoRechazado = comprobanteDTO.Aceptar ? AceptadoRechazado.Aceptado : AceptadoRechazado.Rechazado
                        };
                        cfdisAceptadosRechazados.Add(cfdiAceptadoRechazado);
                        mensaje.Add(string.Format("{0}: {1}",comprobanteDTO.Aceptar?"Aceptado":"Rechazado", comprobanteDTO.UUID));
                    }
                    // ObtenerCFDIConsultarRelacion Base64-encodes ContrasenaCSD, so it is decoded
                    // back before the service call. Password stays encoded.
                    consultarRelacion.ContrasenaCSD = VelleLio.Base.Security.EncryptionHelper.Base64Decode(consultarRelacion.ContrasenaCSD);
                    serviciosCFD.AceptarRechazarSolicitudes(cfdisAceptadosRechazados, consultarRelacion);
                    foreach (var _comprobanteDTO in comprobanteslist)
                    {
                        var comprobanteDTO = _comprobanteDTO;
                        // The per-comprobante cancellation bitácora is written only after the
                        // service call returned without an exception.
                        serviciosBitacoraCancelacion.GrabarBitacoraPorComprobante(comprobanteDTO, comprobanteDTO.Aceptar);
                    }
                    var _serviciosBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)x.GetObject("ServiciosBitacora");
                    Bitacora bitacora = new Bitacora(Convert.ToInt32(sm.idEmpresa),
                                                        sm.nombreEmpresa,
                                                        Convert.ToInt32(sm.idSucursal),
                                                        sm.nombreSucursal,
                                                        Convert.ToInt32(sm.idUsuario),
                                                        sm.nombreUsuario,
                                                        "BuzonFiscalTributario",
                                                        EnumTipoMovimiento.Cambio,
                                                        string.Join("\n",mensaje.ToArray()));
                    _serviciosBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);

                }
                catch (Exception ex)
                {
                    // The first RFC group that fails stops the loop, so groups already sent stay
                    // sent and later groups are skipped. Apostrophes and backslashes are removed
                    // so the message stays inside the quoted JSON literal.
                    return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "").Replace("\\","") + "'}");
                }
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Only checks whether "&lt;uuid&gt;.XML" exists in the "acuses cancelacion" folder under
        /// the application base directory. The file's content is not returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult RecuperarAcuseCancelacion(string uuid) {
            var acuseFilePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "acuses cancelacion", uuid + ".XML");
            if (System.IO.File.Exists(acuseFilePath))
            {
                return new JsonDataResult("{success:true}");
            }
            else
            {
                return new JsonDataResult("{success:false, message:'No se ha encontrado el acuse de cancelación, solo aplica del 04/12/2018 en adelante'}");
            }
        }

        /// <summary>
        /// With esCFDI true the comprobante is looked up in tblCfd and its PAC user comes from the
        /// sale's serie or the company. With esCFDI false it comes from tblMetadataSat and the
        /// session company's PAC. A successful check returns the PAC result as JSON, and failures
        /// return plain text rather than a JSON object. Only the esCFDI branch writes status
        /// changes, and only when actualizar is true.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult VerificarEstatusCfdiEnSat(string uuid, bool actualizar, bool esCFDI = true)
        {
            var x = ContextRegistry.GetContext();
            var serviciosCFD = (IServiciosCFD)x.GetObject("ServiciosCFD");
            var serviciosMetaDataSAT = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosMetaDataSAT)x.GetObject("ServiciosMetaDataSAT");
            var serviciosVentas = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)x.GetObject("ServiciosVenta");
            var serviciosBaseDatos = (IServiciosBaseDatos)x.GetObject("ServiciosBaseDatos");
            var serviciosSerieFolioDocumento = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento)x.GetObject("ServiciosSerieFolioDocumento");
            var serviciosBitacoraCancelacion = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosBitacoraCancelacion)x.GetObject("ServiciosBitacoraCancelacion");
            CfdiEstadoSAT resultado = null;
            try
            {
                // All filters are given neutral values, the UUID is the last argument, and the
                // first match is taken.
                var comprobante = serviciosCFD.ObtenerComprobantes("-1", "", null, null, TipoComprobante.Ninguno, "", 0, "", "", "", "", true, VelleLio.CFD.Documentos.EstatusDoc.NoAplica, 0, 0, 0, 0, 0, 0, VelleLio.CFD.Documentos.TipoCFD.NoAplica, false, 0, "", uuid).FirstOrDefault();
                Venta venta=null;
                if (comprobante == null && esCFDI)
                    throw new Exception("No se encontró el Comprobante en la tabla tblCfd");

                if (esCFDI)
                {
                    // The sale is loaded only when the comprobante has a linked document id. The
                    // PAC lookup and status updates below read venta.
                    if(comprobante.IdDocumento>0)
                        venta = serviciosVentas.ObtenerVentaPorId(comprobante.IdDocumento, sm.cadenaConexion);
                    #region CFDI

                    var usuarioPac = "";

                    // If the serie does not use the company certificate, the serie's own PAC 1 or
                    // PAC 2 user is chosen by PacUnoSeleccionado. Otherwise the company's PAC user
                    // is chosen by the same flag.
                    SerieFolioDocumento serieFolioDocumento = serviciosSerieFolioDocumento.ObtenerSerieFolioDocumentoImpresion(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVenta.Id, venta.Serie);
                    if (!serieFolioDocumento.UtilizaCertificadoEmpresa)
                    {
                        if (serieFolioDocumento.PacUnoSeleccionado)
                        {
                            usuarioPac = serieFolioDocumento.UsuarioPac;
                        }
                        else
                        {
                            usuarioPac = serieFolioDocumento.UsuarioPac2;
                        }
                    } 
                    else
                    {
                        Empresa pacEmpresa = serviciosSerieFolioDocumento.ObtenerPacEmpresa(venta.Empresa.Id);
                        usuarioPac = pacEmpresa.PacUnoSeleccionado ? pacEmpresa.UsuarioPac : pacEmpresa.UsuarioPac2;
                    }
                    try
                    {
                        // A PAC failure returns "Error: " with the message immediately, so no
                        // status update or bitácora entry is made.
                        resultado = serviciosCFD.VerificarEstadoCfdiPAC(comprobante.Emisor.Rfc, comprobante.Receptor.Rfc, comprobante.Total, comprobante.UUID, usuarioPac, false);
                    }catch(Exception ex)
                    {
                        return new JsonDataResult("Error: " + ex.Message);
                    }

                    if (actualizar)
                    {
                        // Estado and EstatusCancelacion are compared in lower case. Example:
                        // "Vigente" with "Solicitud rechazada" sets status 2, and "Cancelado" sets
                        // 4. Any other combination leaves both tables unchanged.
                        if (resultado.Estado.ToLower() == "vigente")
                        {
                            if (resultado.EstatusCancelacion != null)
                            {
                                switch (resultado.EstatusCancelacion.ToLower())
                                {
                                    case "solicitud rechazada":
                                        // Both tables get the same code, tblCFD matched by
                                        // idDocumento and tbldocumentosventasemitidos by id. The
                                        // in-memory venta is then updated so
                                        // GrabarBitacoraPorVenta records the new status.
                                        serviciosBaseDatos.ExecuteNonQuery("update tblCFD set estatusCanceladoSAT = 2 where idDocumento = " + venta.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                                        serviciosBaseDatos.ExecuteNonQuery("update tbldocumentosventasemitidos set estatusCanceladoSAT = 2 where id = " + venta.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                                        venta.EstatusCanceladoSAT = 2;
                                        serviciosBitacoraCancelacion.GrabarBitacoraPorVenta(venta);
                                        break;
                                }
                            }
                        }
                        else if (resultado.Estado.ToLower() == "cancelado")
                        {
                            // Status 4 is written for a comprobante the SAT reports as cancelled,
                            // following the same two-table and bitácora order as status 2.
                            serviciosBaseDatos.ExecuteNonQuery("update tblCFD set estatusCanceladoSAT = 4 where idDocumento = " + venta.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                            serviciosBaseDatos.ExecuteNonQuery("update tbldocumentosventasemitidos set estatusCanceladoSAT = 4 where id = " + venta.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                            venta.EstatusCanceladoSAT = 4;
                            serviciosBitacoraCancelacion.GrabarBitacoraPorVenta(venta);
                        }
                    }
                    #endregion
                } else
                {
                    #region CFDI externo SAT
                    // For comprobantes found only in tblMetadataSat, the PAC user comes from the
                    // company in sm.idEmpresa and the amount from Monto. This branch makes no
                    // database update even when actualizar is true.
                    var usuarioPac = ""; try { 
                    var pacEmpresa = serviciosSerieFolioDocumento.ObtenerPacEmpresa(int.Parse(sm.idEmpresa));
                    usuarioPac = pacEmpresa.PacUnoSeleccionado ? pacEmpresa.UsuarioPac : pacEmpresa.UsuarioPac2;
                    var comprobanteSAT = serviciosMetaDataSAT.ObtenerPorUUID(uuid);
                    if (comprobanteSAT != null)
                        resultado = serviciosCFD.VerificarEstadoCfdiPAC(comprobanteSAT.RfcEmisor, comprobanteSAT.RfcReceptor, comprobanteSAT.Monto, comprobanteSAT.UUID, usuarioPac, false);
                    else
                        throw new Exception("No se encontró el Comprobante en la tabla tblMetadataSat");
                    }
                    catch (Exception ex)
                    {
                        return new JsonDataResult("Error: " + ex.Message);
                    }
                    #endregion
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the PAC calls, such as the missing-tblCfd exception,
                // and returns them as plain text with a fixed prefix.
                return new JsonDataResult("Ocurrio un error al verificar el estado del CFDI en el SAT: " + ex.Message);
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(resultado, ""));
        }

        /// <summary>
        /// Builds the credentials for the emisor RFC with this single UUID, decodes the CSD
        /// password and resends the cancellation. When the UUID belongs to a sale, it marks the
        /// sale as status 1 in both tables and writes the bitácora.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ReenviarCancelacion(string rfcEmisor, string uuid)
        {
            var x = ContextRegistry.GetContext();
            var serviciosCFD = (IServiciosCFD)x.GetObject("ServiciosCFD");
            var serviciosVentas = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)x.GetObject("ServiciosVenta");
            var serviciosBaseDatos = (IServiciosBaseDatos)x.GetObject("ServiciosBaseDatos");
            var serviciosSerieFolioDocumento = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento)x.GetObject("ServiciosSerieFolioDocumento");
            var serviciosBitacoraCancelacion = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosBitacoraCancelacion)x.GetObject("ServiciosBitacoraCancelacion");
            try
            {
                var consultarRelacion = ObtenerCFDIConsultarRelacion(rfcEmisor, uuid);
                consultarRelacion.ContrasenaCSD = VelleLio.Base.Security.EncryptionHelper.Base64Decode(consultarRelacion.ContrasenaCSD);

                // The sale id is looked up before the resend. A value of 0 or less skips the
                // status update, while the resend itself still runs.
                var idVenta = serviciosVentas.ObtenerIDVentaPorUUID(uuid);
                serviciosCFD.ReenviarCancelacion(consultarRelacion);
                if (idVenta > 0)
                {
                    var venta = serviciosVentas.ObtenerVentaPorId(idVenta, sm.cadenaConexion);
                    // The status is set on the in-memory sale before GrabarBitacoraPorVenta so the
                    // entry shows status 1. The two table updates follow.
                    venta.EstatusCanceladoSAT = 1;
                    serviciosBitacoraCancelacion.GrabarBitacoraPorVenta(venta);
                    serviciosBaseDatos.ExecuteNonQuery("update tblCFD set estatusCanceladoSAT = 1 where idDocumento = " + venta.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                    serviciosBaseDatos.ExecuteNonQuery("update tbldocumentosventasemitidos set estatusCanceladoSAT = 1 where id = " + venta.Id, NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
            }
            catch (Exception ex)
            {
                // Any exception, including one from the resend, triggers RollbackTransactionOn for
                // sm.currentDataBase before the failure is returned.
                NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.ToString().Replace("'", "") + "'}");
            }

            return new JsonDataResult("{success:true}");
        }

        /// <summary>
        /// Gathers, for the company with the given RFC, the certificate and key paths, the
        /// Base64-encoded CSD password and the selected PAC user with its Base64-encoded password.
        /// It throws with the RFC in the message when the certificate, key, PAC user or PAC
        /// password is not configured. Uuids always holds exactly one element, the uuid argument,
        /// which callers may pass as "".
        /// </summary>
        private CFDIConsultarRelacion ObtenerCFDIConsultarRelacion(string rfcEmisor, string uuid)
        {
            var x = ContextRegistry.GetContext();
            var serviciosBaseDatos = (IServiciosBaseDatos)x.GetObject("ServiciosBaseDatos");
            var serviciosSerieFolioDocumento = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento)x.GetObject("ServiciosSerieFolioDocumento");
            // Apostrophes in the RFC are doubled inside the quoted literal, and top 1 takes the
            // first matching company.
            var idEmpresa = (int)serviciosBaseDatos.ExecuteScalar(sm.cadenaConexion, "select top 1 id from tblempresas where rfc = '" + (rfcEmisor ?? "").Replace("'", "''") + "'");
            Empresa empresa = serviciosSerieFolioDocumento.ObtenerPacEmpresa(idEmpresa);
            string archivoCer = "";
            string archivoKey = "";
            string archivoContrasena = "";
            string usuarioPac = "";
            string usuarioContrasena = "";

            VelleLio.Base.Handlers.PathSettings pathSettings = (VelleLio.Base.Handlers.PathSettings)System.Configuration.ConfigurationManager.GetSection("pathSettings");
            // The paths are built before the checks below, so an empty Certificado or ClavePrivada
            // leaves a path ending at the folder and then causes the exception.
            archivoCer = pathSettings.SystemUrl + "CertificadosEmpresas_SAT\\" + empresa.Certificado;
            archivoKey = pathSettings.SystemUrl + "CertificadosEmpresas_SAT\\" + empresa.ClavePrivada;
            archivoContrasena = VelleLio.Base.Security.EncryptionHelper.Base64Encode(empresa.ContrasenaClavePrivada);
            if (string.IsNullOrEmpty(empresa.Certificado))
            {
                throw new Exception("No se ha configurado el certificado en la empresa: " + rfcEmisor);
            }
            if (string.IsNullOrEmpty(empresa.ClavePrivada))
            {
                throw new Exception("No se ha configurado la llave en la empresa: " + rfcEmisor);
            }
            // PAC 1 takes precedence when both flags are set. If neither is set, usuarioPac stays
            // empty and the next check throws.
            if (empresa.PacUnoSeleccionado)
            {
                usuarioPac = empresa.UsuarioPac;
                usuarioContrasena = VelleLio.Base.Security.EncryptionHelper.Base64Encode(empresa.UsuarioPassPac);
            }
            else if (empresa.PacDosSeleccionado)
            {
                usuarioPac = empresa.UsuarioPac2;
                usuarioContrasena = VelleLio.Base.Security.EncryptionHelper.Base64Encode(empresa.UsuarioPassPac2);
            }
            if (string.IsNullOrEmpty(usuarioPac)) { 
                throw new Exception("No se ha configurado el usuario del PAC en la empresa: " + rfcEmisor);
            }
            if (string.IsNullOrEmpty(usuarioContrasena))
            {
                throw new Exception("No se ha configurado la contraseña del PAC en la empresa: " + rfcEmisor);
            }
                // Callers decode ContrasenaCSD before calls that use the certificate. Usuario and
                // Password are handed on as built.
                CFDIConsultarRelacion consultarRelacion = new CFDIConsultarRelacion()
            {
                RfcEmisor = rfcEmisor,                
                ContrasenaCSD = archivoContrasena,
                RutaCer = archivoCer,
                RutaKey = archivoKey,
                Password = usuarioContrasena,
                Usuario = usuarioPac,
                Uuids = new List<string>() { uuid }
            };

            return consultarRelacion;
        }
        #endregion
    }
}
