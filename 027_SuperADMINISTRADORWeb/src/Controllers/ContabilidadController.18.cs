/*
 * Runs the Mercado Pago reconciliation screen's data actions from one controller action. It
 * decodes a Base64 JSON request and switches on its action code: negative codes down to -8 clear
 * the raw import table or edit one column of the working table, codes from -9990 to -9999 run
 * single-row counts, lookups and permission checks, 0 moves freshly imported CSV rows into the
 * working table, 1 and 2 query working or history tables, and 3 closes a date range into history.
 * The first switch mostly just builds SQL and an error text. A shared step then runs that SQL,
 * maps rows for list actions, and a second switch turns the outcome into the JSON reply.
 * EscaparValorSql doubles apostrophes in every typed value placed inside a quoted SQL literal.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Xml.XPath;
using System.Data.SqlClient;
using log4net;
using VelleLio.Base.Data;
using System.Data;
using VelleLio.Infraestructure.Core;
using VelleLio.Base.ActionFilters;
using SuperADMINISTRADOR.Core;
using System.Web;
using ClosedXML.Excel;
using VelleLio.Base.View;
using System.Data.SqlTypes;
using VelleLio.Base.Security;
using HtmlAgilityPack;
using SuperADMINISTRADOR.Retenciones;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using Org.BouncyCastle;
using Org.BouncyCastle.Security;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Parameters;
using System.ServiceModel.Activation;
using Org.BouncyCastle.Asn1;
using SuperADMINISTRADOR.Contabilidad;
using Microsoft.SqlServer.Server;
using System.Net.Mail;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// Class ContabilidadController.
    /// </summary>
    public partial class ContabilidadController : SuperAdminController
    {
        #region MercadoPago
        /// <summary>
        /// Returns a JsonDataResult that holds either a message string or a list of row objects,
        /// chosen by lToObject.IdAccion. Most work is split over two switches on the same code: the
        /// first builds strSQL, may run extra statements and audit writes, and may set strMessage;
        /// the second runs only when strMessage is still empty and picks the reply. A null or
        /// unlisted action code builds no SQL and ends in the default branch of the second switch,
        /// "Error Acción no reconocida".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerTransaccionesMercadoPago(string strObj)
        {
            // Services are looked up by name in the Spring context on every call, and each cast
            // assumes the registered object implements the interface. The branch service is looked
            // up later, and only in the branches that write an audit entry with a branch name.
            IApplicationContext factory = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBitacora _servBitacora = (IServiciosBitacora)factory.GetObject("ServiciosBitacora");
            IServiciosBaseDatos _servicioBaseDatos = (IServiciosBaseDatos)factory.GetObject("ServiciosBaseDatos"); // Servicio de Base de Datos
            IServiciosVenta _servVenta = (IServiciosVenta)factory.GetObject("ServiciosVenta");
            IServiciosEmpresa _servEmpresa = (IServiciosEmpresa)factory.GetObject("ServiciosEmpresa");
            IServiciosPerfil _servPerfil = (IServiciosPerfil)factory.GetObject("ServiciosPerfil");

            // Both variables come from the same helper call for the session's current database.
            // Reads made inside the first switch use transactionWrite, while the shared execution
            // step near the end uses transaction.
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);
            SqlTransaction transactionWrite = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase);

            // These lists are filled only for actions -9990, 1 and 2. Every other action replies
            // with a plain message string.
            List<MercadoPagoEstructuradoResp> estructuradosLista = new List<MercadoPagoEstructuradoResp>();
            List<MercadoPagoNoEstructuradoResp> noEstructuradosLista = new List<MercadoPagoNoEstructuradoResp>();

            // The request is Base64 text that holds JSON for MercadoPagoConsulta. This decode runs
            // outside any try block, so malformed input throws out of the action instead of
            // producing an error message.
            var lToObject = (MercadoPagoConsulta)JsonManager.ConvertJsonToObject(typeof(MercadoPagoConsulta), VelleLio.Base.Security.EncryptionHelper.Base64Decode(strObj));

            // idAccion is nullable. Action 2 sets it to null on a reversed date range, which keeps
            // the row-mapping block from running on that path.
            long? idAccion = lToObject.IdAccion;
            // strSQL is the one statement run by the shared step. If it is empty, or equal to the
            // bare "UPDATE [tblMercadoLibrePROCtemp] " prefix, that step skips the database.
            var strSQL = string.Empty;
            // Any text in strMessage before the second switch is returned as the whole reply, so
            // every validation failure below only sets this and breaks.
            var strMessage = string.Empty;
            var idSaveSucursal = string.Empty;
            // consultaCampoNombre names the working-table column being edited. It also decides
            // whether an edit gets a SET clause and an audit entry, and whether action -3 reports
            // success.
            var consultaCampoNombre = string.Empty;
            // sqlStrCmbInUp is extra text added to the audit description. Action -3 also parses it
            // back out to build its success message.
            var sqlStrCmbInUp = string.Empty;

            // Left null on paths that never write an edit or close audit entry. The edit and close
            // branches assign it before they call ObtenerSucursalDTOById.
            IServiciosSucursal _servSucursal = null;

            // The first switch builds the SQL for each action code.
            switch (idAccion)
            {
                //Limpia la tabla temporal del CSV importado
                case -1:
                    // Action -1 empties only the raw CSV staging table; the processed working
                    // table is left untouched. The shared step runs this delete.
                    strSQL = @"DELETE FROM [tblMercadoLibreBDtemp];";
                    break;
                case -8:
                case -7:
                case -6:
                case -5:
                case -4:
                case -3:
                case -2:
                    // Actions -2 to -8 edit one column of one working-table row, or, for -2, of
                    // one day. Each starts from the bare UPDATE prefix. That exact text, trailing
                    // space included, tells the shared step to run nothing when no SET clause gets
                    // appended, so it must stay identical to the literal compared there.
                    _servSucursal = (IServiciosSucursal)factory.GetObject("ServiciosSucursal");
                    strSQL = @"UPDATE [tblMercadoLibrePROCtemp] ";
                    // Obtenemos opciones seleccionadas por el usuario en la configuración identificados por el campo 'DiversosMercaPagoTipoComprobante'.
                    var DiversosMercaPagoTipoComprobante = _servicioBaseDatos.ExecuteScalar(transactionWrite, @"IF EXISTS(SELECT valor FROM tblConfiguracionGlobal WHERE CAMPO = 'DiversosMercaPagoTipoComprobante') BEGIN SELECT valor FROM tblConfiguracionGlobal WHERE CAMPO = 'DiversosMercaPagoTipoComprobante'; END ELSE BEGIN SELECT '' valor; END").ToString();
                    // With no voucher type configured, the edit stops here. strSQL is still the
                    // bare prefix, so nothing runs and the error text is returned.
                    if (string.IsNullOrEmpty(DiversosMercaPagoTipoComprobante))
                    {
                        strMessage = "Error Debe especificar el Tipo Comprobante en la configuración Opciones al Procesar Merca Pagos.";
                        break;
                    }
                    // Confirmamos si el tipo de comprobante es válido y existente en el sistema.
                    var existeTipoComprobante = _servicioBaseDatos.ExecuteScalar(transactionWrite, string.Format(@"IF EXISTS(SELECT id FROM tblSeriesFoliosDocumentos WHERE clave = '{0}') BEGIN SELECT 1 existe; END ELSE BEGIN SELECT 0 existe; END", EscaparValorSql(DiversosMercaPagoTipoComprobante))).ToString();
                    // The scalar query returns "0" when no row in tblSeriesFoliosDocumentos has
                    // the configured value as its clave. The edit is refused in that case.
                    if(existeTipoComprobante.Equals("0"))
                    {
                        strMessage = "Error El Tipo Comprobante definido en la configuración no es una clave válida '" + DiversosMercaPagoTipoComprobante + "'.";
                        break;
                    }

                    // serie and folio are split from an invoice key such as "AB1234". folio stays
                    // -1 when no key is parsed, as for actions -2 and -5 to -8, or for -4 when the
                    // row has no invoice.
                    var serie = string.Empty;
                    var symbol = "0123456789";
                    var folio = -1L;

                    // Action -3 parses the invoice key the user typed in FolFactSA.
                    if (idAccion == -3)
                    {
                        // The split point is the first digit. For "AB1234" charIndex is 2, so
                        // serie is "AB" and folio 1234. For "AB" with no digit, serie is "AB" and
                        // folio 0. For "1234", serie is "" and folio 1234. If any non-digit
                        // follows the first digit, as in "A1-2", Convert.ToInt64 throws, and no
                        // catch surrounds it.
                        var charIndex = lToObject.FolFactSA.IndexOfAny(symbol.ToCharArray());
                        serie = lToObject.FolFactSA.Substring(0, charIndex > -1 ? charIndex : lToObject.FolFactSA.Length);
                        folio = Convert.ToInt64(charIndex > -1 ? lToObject.FolFactSA.Substring(charIndex) : "0");
                    }
                    else
                    {
                        //Se busca la factura que está asociada al registro para obtener su serie y folio
                        if (idAccion == -4)
                        {
                            // Action -4 reads the invoice already stored on the row instead.
                            // NumVenta carries the working-table row id here, since the query
                            // filters on id.
                            var temp = _servicioBaseDatos.ExecuteScalar(transactionWrite, string.Format(@"SELECT factura FROM tblMercadoLibrePROCtemp WHERE id={0}", lToObject.NumVenta)).ToString();

                            // An empty stored invoice leaves serie empty and folio at -1.
                            if (!string.IsNullOrEmpty(temp))
                            {
                                var charIndex = temp.IndexOfAny(symbol.ToCharArray());
                                serie = temp.Substring(0, charIndex > -1 ? charIndex : temp.Length);
                                folio = Convert.ToInt64(charIndex > -1 ? temp.Substring(charIndex) : "0");
                            }
                        }
                    }

                    // The UNION always supplies a -1 row, and the descending TOP 1 picks the
                    // matched series' idSucursal when it is larger. So -1 means no series with
                    // that serie exists for the session's company. For actions other than -3 and
                    // -4, serie is empty, so the lookup is for an empty serie.
                    idSaveSucursal = _servicioBaseDatos.ExecuteScalar(transactionWrite, string.Format(@"SELECT TOP 1 idSucursal FROM (SELECT -1 as idSucursal UNION SELECT TOP 1 idSucursal FROM tblSeriesFoliosDocumentos WHERE idEmpresa = {0} AND serie = '{1}' ) AS #temptbl ORDER BY idSucursal DESC", sm.idEmpresa, EscaparValorSql(serie))).ToString();
                    // An empty scalar result is treated the same as no match, giving -1.
                    var idSucursal = string.IsNullOrEmpty(idSaveSucursal) ? -1 : Convert.ToInt32(idSaveSucursal);

                    // Reads the same configured value again, this time as an integer voucher-type
                    // id passed to the sales lookup for -3. Convert.ToInt32 throws if the stored
                    // text is not numeric.
                    var temp1 = _servicioBaseDatos.ExecuteScalar(transactionWrite, string.Format(@"SELECT valor FROM tblConfiguracionGlobal WHERE campo='DiversosMercaPagoTipoComprobante'")).ToString();
                    var idGuardaTipoCompCFD = (string.IsNullOrEmpty(temp1) ? 0 : Convert.ToInt32(temp1));

                    #region Selección de acción a ejecutar
                    // Action -2 sets the autorizada flag. NumVenta above zero targets one row by
                    // id. Otherwise, only when FechaIni equals FechaFin, it targets every row of
                    // that day. With neither, strSQL stays the bare prefix and nothing runs, but
                    // the success text is still returned. No audit entry is written for -2.
                    if (idAccion == -2)
                    {
                        consultaCampoNombre = "autorizada";
                        if (lToObject.NumVenta > 0)
                        {
                            // In every edit action, FolFactSA carries the new value for whichever
                            // column is edited, not only an invoice key.
                            strSQL += (string)string.Format(@"SET {0}='{1}' WHERE id={2};", consultaCampoNombre, EscaparValorSql(lToObject.FolFactSA), lToObject.NumVenta);
                        }
                        else if (lToObject.FechaFin == lToObject.FechaIni)
                        {
                            // Day matching compares fechaMercado with yyyyMMdd text, so every row
                            // of that date is updated at once.
                            strSQL += (string)string.Format(@"SET {0}='{1}' WHERE fechaMercado='{2}';", consultaCampoNombre, EscaparValorSql(lToObject.FolFactSA), lToObject.FechaIni.ToString("yyyyMMdd"));
                        }
                    }
                    else
                    {
                        if (idAccion == -3)
                        {
                            // Cleared first so that when no sales document is found, nothing is
                            // appended or audited, and the second switch reports that the invoice
                            // was not found.
                            consultaCampoNombre = string.Empty;
                            // Looks up the issued sales document by session company, derived
                            // branch, configured voucher type, serie and folio. Only a positive id
                            // counts as a match.
                            var idVenta = _servVenta.BuscarIdVentaPorEmpresaSucursalMP(Convert.ToInt32(sm.idEmpresa), idSucursal, idGuardaTipoCompCFD, serie, folio, true);
                            if (idVenta > 0)
                            {
                                var tempIdVenta = idVenta.ToString();
                                consultaCampoNombre = "factura";
                                // Placeholder {1} and {3} both receive the sales document id, and
                                // {2} receives the row id. The UUID subquery unions the document's
                                // UUID with a fixed fallback text, so uuid is never left without a
                                // value from this statement.
                                strSQL += (string)string.Format(@"SET {0}={1}, uuid=(SELECT TOP 1 UUID FROM (SELECT UUID FROM tblDocumentosVentasEmitidos WHERE id={3} UNION SELECT 'UUID NO ENCONTRADO PARA FACTURASA') AS #temptbl) WHERE id={2};", "idDocumentoVentaEmitido", tempIdVenta, lToObject.NumVenta, idVenta);
                                // Runs at once on transactionWrite, before the shared step. Action
                                // -3 therefore performs two updates: this one links the document
                                // and UUID, and the later SET writes the typed key into factura.
                                _servicioBaseDatos.ExecuteNonQuery(strSQL, transactionWrite);
                                //Auditoria de datos subsecuentes
                                sqlStrCmbInUp = string.Format(", NombreDelCampo:IDDocumentoVentaEmitido, DatoAsignadoPorSistema:{0}", tempIdVenta);
                                // Resets strSQL to the bare prefix so the factura SET below is
                                // appended to a fresh UPDATE and not to the statement just
                                // executed.
                                strSQL = "UPDATE [tblMercadoLibrePROCtemp] ";
                            }
                        }
                        else
                        {
                            // Actions -4 to -8 map to one column each: comision, envioATuCargo,
                            // mercadoEnvios, cargoEnvio and status. The new value is written as a
                            // quoted literal, so the numeric columns rely on SQL Server converting
                            // the text.
                            if (idAccion == -4)
                            {
                                consultaCampoNombre = "comision";
                            }
                            else
                            {
                                if (idAccion == -5)
                                {
                                    consultaCampoNombre = "envioATuCargo";
                                }
                                else
                                {
                                    if (idAccion == -6)
                                    {
                                        consultaCampoNombre = "mercadoEnvios";
                                    }
                                    else
                                    {
                                        if (idAccion == -7)
                                        {
                                            consultaCampoNombre = "cargoEnvio";
                                        }
                                        else
                                        {
                                            if (idAccion == -8)
                                            {
                                                consultaCampoNombre = "status";
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    #endregion

                    // With no matching series the audit entry uses branch 1. The audit suffix is
                    // replaced with a note, which also overwrites any text action -3 set above.
                    if (idSucursal == -1)
                    {
                        idSucursal = 1;
                        sqlStrCmbInUp = ", Se asignó la Sucursal(Matriz=1) dado que aún no estaba definido el campo FacturaSA";
                    }

                    //Guarda cambios en base de datos
                    if (consultaCampoNombre != string.Empty && consultaCampoNombre != "autorizada")
                    {
                        //Las leyendas 'N/A' y 'N/AT' solo se alternan cuando el registro ya tiene una de ellas
                        if (idAccion == -8 && (lToObject.FolFactSA == "N/A" || lToObject.FolFactSA == "N/AT"))
                        {
                            // Action -8 toggles between the N/A and N/AT status texts. The new
                            // value is only written when the row's current status is already one
                            // of the two; otherwise strSQL stays the bare prefix, while the audit
                            // entry below is still written.
                            var temp = _servicioBaseDatos.ExecuteScalar(transactionWrite, "SELECT status FROM [tblMercadoLibrePROCtemp] WHERE id=" + lToObject.NumVenta).ToString();
                            // Any other current status, such as SI, blocks the toggle.
                            if (temp == "N/A" || temp == "N/AT")
                            {
                                // Same row-by-id SET as the general case, reached only after the
                                // current status check passes.
                                strSQL += (string)string.Format(@"SET {0}='{1}' WHERE id={2};", consultaCampoNombre, EscaparValorSql(lToObject.FolFactSA), lToObject.NumVenta);
                            }
                        }
                        else
                        {
                            // For -3 this writes the typed invoice key into factura after the
                            // document link update has already run.
                            strSQL += (string)string.Format(@"SET {0}='{1}' WHERE id={2};", consultaCampoNombre, EscaparValorSql(lToObject.FolFactSA), lToObject.NumVenta);
                        }

                        #region Auditoría modificación de datos
                        // The audit entry is written before the shared step runs the UPDATE.
                        // Because of that order, the value read here is still the old one. Any
                        // failure here is only logged and does not stop the edit.
                        try
                        {
                            var dtEmpleados = new DataTable();
                            // The edited column name is aliased valorAnterior so one reader works
                            // for every field. Rows[0] throws when no row has that id, and the
                            // catch below logs it.
                            dtEmpleados = _servicioBaseDatos.ObtenerDataTable(transactionWrite, "SELECT numVenta, fechaMercado, " + consultaCampoNombre + " valorAnterior FROM [tblMercadoLibrePROCtemp] WHERE id=" + lToObject.NumVenta);
                            var numVentaOld = dtEmpleados.Rows[0]["numVenta"].ToString();
                            var fechaMercadoOld = dtEmpleados.Rows[0]["fechaMercado"].ToString();
                            var valorAnteriorTemp = dtEmpleados.Rows[0]["valorAnterior"].ToString();
                            // The entry records company, branch name, user, module
                            // "PólizaMercadoPago", a change type, the row keys, the field, and the
                            // old and new values plus any suffix from sqlStrCmbInUp.
                            var bitacora = new Bitacora(Convert.ToInt32(sm.idEmpresa),
                                                        _servEmpresa.ObtenerEmpresaPorId(Convert.ToInt32(sm.idEmpresa)).Nombre,
                                                        idSucursal,
                                                        _servSucursal.ObtenerSucursalDTOById(idSucursal).Nombre,
                                                        Int32.Parse(sm.idUsuario.ToString()),
                                                        sm.nombreUsuario.ToString(),
                                                        "PólizaMercadoPago",
                                                        EnumTipoMovimiento.Cambio,
                                                        "Edición de datos(CSV) importados de MercadoPago. Tabla[tblMercadoLibrePROCtemp]. Llaves[RenglónId:" + lToObject.NumVenta + " numVenta:" + numVentaOld + ", fechaMercado:" + fechaMercadoOld + "]. Datos[NombreDelCampo:" + consultaCampoNombre.ToUpper() + ", ValorAnterior:" + valorAnteriorTemp + ", ValorNuevo:" + lToObject.FolFactSA + sqlStrCmbInUp + "].");

                            // The audit call receives the session connection string and true as
                            // passed.
                            _servBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                        }
                        catch (Exception ex)
                        {
                            // The logger is named after the request URL, and the exception is
                            // logged without reaching the reply.
                            ILog log1 = LogManager.GetLogger(Request.Url.ToString());
                            log1.Error(ex);
                        }
                        #endregion
                    }
                    // Fin confirma tipo comprobante //
                    break;
                case -9990:
                    // Action -9990 builds a per-day, per-Mercado-Libre-invoice summary from either
                    // the closed history table or the working table, chosen by
                    // ConsultaEstructurados.
                    var tableName = lToObject.ConsultaEstructurados ? "tblMercadoLibreProcesados" : "tblMercadoLibrePROCtemp";
                    var _FechaIni = lToObject.FechaIni.ToString("yyyyMMdd");
                    var _FechaFin = lToObject.FechaFin.ToString("yyyyMMdd");

                    // A reversed range sets the bare prefix, so nothing runs, and returns an error
                    // message.
                    if (lToObject.FechaIni <= lToObject.FechaFin)
                    {
                        // Fees are stored negative, so the negated sum is a positive commission
                        // total. Example: comision -10, envioATuCargo -5, cargoEnvio 0 give
                        // totalComision 15. A matching tblCFD total of 15 gives diferencia -15 +
                        // 15 = 0. With no CFD match, the serie text shows '-No en CFD-' and the
                        // importe is 0. N/AT rows are left out. The mapper reads these six columns
                        // by position.
                        strSQL = string.Format(@"SELECT pt.fechaMercado, pt.facturaML, -1*SUM(pt.comision + pt.envioATuCargo + pt.cargoEnvio) totalComision, ISNULL(cfd.serieFolio, '-No en CFD-'), ISNULL(cfd.totalImporte,0), (SUM(pt.comision + pt.envioATuCargo + pt.cargoEnvio) + ISNULL(cfd.totalImporte,0)) diferencia FROM {2} pt LEFT JOIN tblCFD cfd ON pt.facturaML = cfd.serieFolio WHERE (fechaMercado BETWEEN '{0}' AND '{1}') AND (pt.status <> 'N/AT') GROUP BY pt.fechaMercado, pt.facturaML, cfd.serieFolio, cfd.totalImporte ORDER BY pt.fechaMercado;", _FechaIni, _FechaFin, tableName);
                    }
                    else
                    {
                        strSQL = @"UPDATE [tblMercadoLibrePROCtemp] ";
                        strMessage = "Error La fecha de inicio(" + _FechaIni + ") debe ser menor o igual a la fecha final(" + _FechaFin + ").";
                    }

                    break;
                case -9991:
                    // Counts rows in the range with status SI whose autorizada is explicitly 0.
                    // ISNULL turns NULL into 1, so never-set rows count as authorized.
                    strSQL = string.Format(@"SELECT COUNT(id) RegsSinAutorizarCierre FROM [tblMercadoLibrePROCtemp] WHERE (fechaMercado BETWEEN '{0}' AND '{1}') AND ISNULL(autorizada,1)=0 AND status='SI';", lToObject.FechaIni.ToString("yyyyMMdd"), lToObject.FechaFin.ToString("yyyyMMdd"));
                    break;
                case -9992:
                    // Builds the per-day count only when both dates are equal; otherwise strSQL
                    // stays empty and no query runs.
                    if(lToObject.FechaFin == lToObject.FechaIni)
                    {  
                        strSQL = string.Format(@"SELECT COUNT(id) RegsSinAutorizar FROM [tblMercadoLibrePROCtemp] WHERE fechaMercado='{0}' AND ISNULL(autorizada,1)=0 AND status='SI';", lToObject.FechaIni.ToString("yyyyMMdd"));
                    }

                    break;
                case -9993:
                    // Reads the user's profile flag, with "0" passed as the fallback, and turns it
                    // into a one-row literal SELECT. The shared step then returns it like any
                    // other query result.
                    var PermAfectarCarteraMercPago = Convert.ToBoolean(_servPerfil.ObtenerValorColumnaPerfilPorUsuario("permitirAfectarCarteraMercadoPago", Convert.ToInt32(sm.idUsuario), "0"));
                    // Concatenating the char '1' or '0' yields text such as "SELECT 1
                    // PermAfectarCarteraMercPago".
                    strSQL = @"SELECT " + (PermAfectarCarteraMercPago ? '1' : '0') + " PermAfectarCarteraMercPago";
                    break;
                case -9994:
                    var PermEditaDatoMercPago = Convert.ToBoolean(_servPerfil.ObtenerValorColumnaPerfilPorUsuario("permitirEdicionDatosMercadoPago", Convert.ToInt32(sm.idUsuario), "0"));
                    strSQL = @"SELECT " + (PermEditaDatoMercPago ? '1' : '0') + " PermEditaDatoMercPago";
                    break;
                case -9995:
                    // Returns the first matching CFD total for a serie-folio, or 0 when none
                    // exists.
                    strSQL = @" IF NOT EXISTS(SELECT TotalImporte FROM tblCFD WHERE serieFolio = '@@SerieFolio')
                                    BEGIN SELECT 0 TotalImporte; END ELSE
                                    BEGIN SELECT TOP 1 TotalImporte FROM tblCFD WHERE serieFolio = '@@SerieFolio'; END";
                    
                    // Both placeholder occurrences are replaced with the escaped key, so a value
                    // like O'B becomes O''B inside the literal.
                    strSQL = strSQL.Replace("@@SerieFolio", EscaparValorSql(lToObject.FolFactSA));
                    break;
                case -9996:
                    if (lToObject.FechaFin == lToObject.FechaIni)
                    {
                        // Counts SI rows of a single day whose factura is still empty; this query
                        // is built only when both dates are equal.
                        strSQL = string.Format(@"SELECT COUNT(id) RegsSinFactXDia FROM [tblMercadoLibrePROCtemp] WHERE factura=''  AND status='SI' AND fechaMercado='{0}';", lToObject.FechaIni.ToString("yyyyMMdd"));
                    }

                    break;
                // FolFactSA carries a UUID here. The script finds the CFD id in tblMetaDataSAT,
                // then reads the Total attribute of the stored invoice XML in another database,
                // first with the version 4 namespace and, if that gives NULL, with version 3. It
                // returns the text value; @decTotal is computed but never selected.
                case -9997:
                    // Obtiene el total del CFDi.
                    strSQL = @" DECLARE @decTotal DECIMAL(18,6);
                                    DECLARE @strTotal VARCHAR(50);
                                    DECLARE @idCFD  BIGINT;
                                    SELECT @idCFD = idCFD FROM tblMetaDataSAT WHERE uuid = '" + EscaparValorSql(lToObject.FolFactSA) + @"';

                                    WITH XMLNAMESPACES ('http://www.sat.gob.mx/cfd/4' as cfdi)
                                    SELECT @strTotal = documento.value(N'(/cfdi:Comprobante[1]/@Total)', N'VARCHAR(MAX)')
                                    FROM [CALNORIA_SA_XML].[dbo].[tblCFD_XML]  WHERE idCFD = @idCFD;

                                    IF (@strTotal IS NULL)
                                    BEGIN
                                        WITH XMLNAMESPACES ('http://www.sat.gob.mx/cfd/3' as cfdi)
                                        SELECT @strTotal = documento.value(N'(/cfdi:Comprobante[1]/@Total)', N'VARCHAR(MAX)')
                                        FROM [CALNORIA_SA_XML].[dbo].[tblCFD_XML] WHERE idCFD = @idCFD;
                                    END

                                    SET @decTotal = Convert(DECIMAL(18,6), @strTotal);
                                    SELECT @strTotal totalCFD;";
                    break;
                case -9998://CountRegistrosTablaTemporalTrabajo
                    // Row counts of the working table and the raw staging table, each returned as
                    // CantRegs.
                    strSQL = "SELECT COUNT(id) CantRegs FROM [tblMercadoLibrePROCtemp];";
                    break;
                case -9999:
                    strSQL = "SELECT COUNT(id) CantRegs FROM [tblMercadoLibreBDtemp];";
                    break;
                // Action 0 runs one T-SQL transaction. It fills #mercadopagotmp from raw rows
                // whose detalle is sale or return charges and whose fiscal invoice is not 'En
                // proceso'. descontadoOp is mapped to SI, NO, N/A or ' ? ', commission is negated,
                // envioATuCargo comes from shipping charges the customer did not pay, and
                // mercadoEnvios from customer-paid shipping. It then moves those rows into the
                // working table, recomputes amounts, archives the raw rows between marker rows in
                // tblMercadoLibreCSV, and finally selects @cambiosNA as EstatusNA.
                case 0://Guarda los datos de la tabla temporal a los tabla de producción
                    // If the working table is empty, every temp row is inserted. Otherwise a
                    // cursor walks each numVenta: an incoming N/A row turns an existing SI row to
                    // N/A with its factura cleared and logs it in @cambiosNA, and only numVentas
                    // not yet present are inserted. The later recalculation uses rows with id
                    // above @id. For example, importe 1000, comision -130 and envioATuCargo -50
                    // give neto 820 for SI rows, and pagoComision -180. Weekday names are mapped
                    // from English two-letter prefixes only.
                    strSQL = @"DECLARE @cambiosNA NVARCHAR(MAX);
SET @cambiosNA = 'Error Inicializando transacción para importar información.';
BEGIN TRANSACTION
    DECLARE @numVenta BIGINT;
    DECLARE @fechaMercado SMALLDATETIME;
    DECLARE @status NVARCHAR(4);
    DECLARE @factura NVARCHAR(25);
    DECLARE @importe DECIMAL(18, 6);
    DECLARE @comision DECIMAL(18, 6);
    DECLARE @envioATuCargo DECIMAL(18, 6);
    DECLARE @mercadoEnvios DECIMAL(18, 6);
    DECLARE @cargoEnvio DECIMAL(18, 6);
    DECLARE @neto DECIMAL(18, 6);
    DECLARE @pagoComision DECIMAL(18, 6);
    DECLARE @netoRecibir DECIMAL(18, 6);
    DECLARE @saldo DECIMAL(18, 6);
    DECLARE @facturaML NVARCHAR(30);
    DECLARE @clienteML NVARCHAR(50);
    DECLARE @notas NVARCHAR(100);
    SELECT @numVenta numVenta,  @fechaMercado fechaMercado, @status status, @factura factura, @importe importe, @comision comision, @envioATuCargo envioATuCargo, @mercadoEnvios mercadoEnvios, @cargoEnvio cargoEnvio, @neto neto, @pagoComision pagoComision, @netoRecibir netoRecibir, @saldo saldo, @facturaML facturaML, @clienteML clienteML, @notas notas INTO #mercadopagotmp;
    DELETE FROM #mercadopagotmp;
    -- Aplica venta o compra
    INSERT #mercadopagotmp
    SELECT DISTINCT numVenta, fechaCargo fm, CASE LOWER(descontadoOp) WHEN 'si' THEN 'SI' WHEN 'no' THEN 'NO' WHEN 'no aplica' THEN 'N/A' ELSE ' ? ' END sts, '' factInterna, totalVenta imp, -1*subtotSinDescto com, ISNULL((SELECT -1*(ISNULL(valorCargo,0)) FROM tblMercadoLibreBDtemp t1 WHERE t1.numVenta = t0.numVenta AND ISNULL(envioACargoCli,0)=0 AND detalle = 'Cargo por Mercado Env&iacute;os'),0) atu, ISNULL((SELECT (ISNULL(envioACargoCli,0)) FROM tblMercadoLibreBDtemp t1 WHERE t1.numVenta = t0.numVenta AND detalle = 'Cargo por Mercado Env&iacute;os'),0) men, 0 cen, 0 net, 0 pcom, 0 nre, 0 sal, numFactFiscal facML, clienteML cliML, '' nts FROM tblMercadoLibreBDtemp t0 WHERE detalle = 'Cargo por venta' AND numFactFiscal <> 'En proceso' GROUP BY numVenta, descontadoOp, fechaCargo, totalVenta, subtotSinDescto, numFactFiscal, clienteML;
    -- Aplica devolución, es posible que no aplique nunca!
    INSERT #mercadopagotmp
    SELECT DISTINCT numVenta, fechaCargo fm, CASE LOWER(descontadoOp) WHEN 'si' THEN 'SI' WHEN 'no' THEN 'NO' WHEN 'no aplica' THEN 'N/A' ELSE ' ? ' END sts, '' factInterna, totalVenta imp, -1*subtotSinDescto com, ISNULL((SELECT -1*(ISNULL(valorDescto,0)) FROM tblMercadoLibreBDtemp t1 WHERE t1.numVenta = t0.numVenta AND detalle = 'Cargo por Mercado Env&iacute;os'),0) atu, ISNULL((SELECT (ISNULL(envioACargoCli,0)) FROM tblMercadoLibreBDtemp t1 WHERE t1.numVenta = t0.numVenta AND detalle = 'Cargo por Mercado Env&iacute;os'),0) men, 0 cen, 0 net, 0 pcom, 0 nre, 0 sal, numFactFiscal facML, clienteML cliML, '' nts FROM tblMercadoLibreBDtemp t0 WHERE detalle = 'Cargo por devolución' AND numFactFiscal <> 'En proceso' GROUP BY numVenta, descontadoOp, fechaCargo, totalVenta, subtotSinDescto, numFactFiscal, clienteML;
    DECLARE @id BIGINT;
    -- Muevo datos, verifico si la tabla ya contiene datos, de ser asi verifico que no sean repetidos
    SELECT @cambiosNA = '';
    IF NOT EXISTS (SELECT TOP 1 id FROM tblMercadoLibrePROCtemp)
    BEGIN
        SELECT @id = ISNULL(MAX(id),0) FROM tblMercadoLibrePROCtemp;
        INSERT tblMercadoLibrePROCtemp SELECT 0,NULL,*,NULL, NULL, NULL, NULL, NULL,NULL FROM #mercadopagotmp ORDER BY fechaMercado, numVenta;
    END
    ELSE
        BEGIN
            DECLARE @facturaSA NVARCHAR(25);
            DECLARE @descontadoOp NVARCHAR(10);
            DECLARE @contador INT;
            DECLARE @idCURSOR BIGINT;
            SET @contador = 0;
            DECLARE numVenta_cursor CURSOR FOR
                SELECT DISTINCT numVenta FROM #mercadopagotmp;
                OPEN numVenta_cursor;
                FETCH NEXT FROM numVenta_cursor INTO @numVenta;
                WHILE @@fetch_status = 0
                BEGIN
                    --// Si existe un registro con NA
                    IF EXISTS(SELECT numVenta FROM #mercadopagotmp WHERE numVenta = @numVenta AND status = 'N/A')
                    BEGIN
                        SET @facturaSA = 'dVal';
                        IF EXISTS(SELECT numVenta FROM tblMercadoLibrePROCtemp WHERE numVenta = @numVenta AND status = 'SI')
                        BEGIN
                            SELECT @facturaSA = factura FROM tblMercadoLibrePROCtemp WHERE numVenta = @numVenta AND status = 'SI';
                        END
                        IF (@facturaSA <> 'dVal') -- Si tenía una factura en la temp guardada, se realiza la modificación
                        BEGIN
                            SET @contador = @contador + 1;
                            SET @cambiosNA = @cambiosNA + CONVERT(NVARCHAR(10), @contador) + ') NumVenta=' + CONVERT(NVARCHAR(30), @numVenta) + ', FacturaSA=[' + @facturaSA + '];';
                            UPDATE tblMercadoLibrePROCtemp SET status = 'N/A', factura = '' WHERE numVenta = @numVenta AND status = 'SI';
                        END
                    END
					--//
                    IF NOT EXISTS(SELECT id FROM tblMercadoLibrePROCtemp WHERE numVenta = @numVenta)
                    BEGIN
                        SELECT @idCURSOR = ISNULL(MAX(id),0) FROM tblMercadoLibrePROCtemp;
                        IF (@id = -1)
                        BEGIN
                            SET @id = @idCURSOR;
                        END
                        INSERT tblMercadoLibrePROCtemp SELECT 0,NULL,*,NULL, NULL, NULL, NULL, NULL, NULL FROM #mercadopagotmp WHERE numVenta = @numVenta ORDER BY fechaMercado, numVenta;
                    END
                    FETCH NEXT FROM numVenta_cursor INTO @numVenta;
                END;
                CLOSE numVenta_cursor;
                DEALLOCATE numVenta_cursor;
                IF (@contador > 0)
                BEGIN
                    SET @cambiosNA = 'Se cambiaron: ' + CONVERT(NVARCHAR(50), @contador) + ' venta(s) a estatus NA automáticamente.<BR>' + @cambiosNA;
                END
        END;
    DROP TABLE #mercadopagotmp;
    -- Calculamos
    UPDATE tblMercadoLibrePROCtemp SET cargoEnvio = -1*mercadoEnvios WHERE id > @id AND mercadoEnvios > 0;
    UPDATE tblMercadoLibrePROCtemp SET neto = importe + comision + envioATuCargo WHERE id > @id AND status = 'SI';
    UPDATE tblMercadoLibrePROCtemp SET pagoComision = comision + envioATuCargo WHERE id > @id;
    UPDATE tblMercadoLibrePROCtemp SET saldo = neto + netoRecibir WHERE id > @id;

    DECLARE @fechaActual SMALLDATETIME;
    DECLARE @fechaOld SMALLDATETIME;
    DECLARE @diaSemana VARCHAR(9);
    DECLARE @totalRegistros INT;
    SET @fechaActual = GETDATE();
    SET @fechaold = GETDATE();
    SELECT @totalRegistros = COUNT(id) FROM [dbo].[tblMercadoLibreBDtemp];
    SELECT @diaSemana = SUBSTRING(DATENAME(DW, @fechaActual),1,2);
    SELECT @diaSemana = CASE @diaSemana WHEN 'Su' THEN 'Do' WHEN 'Mo' THEN 'Lu' WHEN 'Tu' THEN 'Ma' WHEN 'We' THEN 'Mi' WHEN 'Th' THEN 'Ju' WHEN 'Fr' THEN 'Vi' WHEN 'Sa' THEN 'Sá' END;
    SELECT @diaSemana = CASE @diaSemana WHEN 'Do' THEN 'DOMINGO' WHEN 'Lu' THEN 'LUNES' WHEN 'Ma' THEN 'MARTES' WHEN 'Mi' THEN 'MIÉRCOLES' WHEN 'Ju' THEN 'JUEVES' WHEN 'Vi' THEN 'VIERNES' WHEN 'Sá' THEN 'SÁBADO' END;
    INSERT tblMercadoLibreCSV SELECT 'INI REGISTROS >>>>>>' numFactFiscal, @fechaold fechaCargo,
						'TOTAL:' numCargo, STR(@totalRegistros) + ' REGISTROS IMPORTADOS DE MERC.PAGO' detalle, @diaSemana descontadoOp,
						'FECHA: ' + CONVERT(VARCHAR, @fechaActual, 112) estadoCargo, 'HORA: ' + CONVERT(VARCHAR, @fechaActual, 8) cargoBonifica,
						0 valorCargo, 0 porcCategoria, 0 costoCategoria, 0 costoFijo, 0 subtotSinDescto, 0 valorDescto, REPLICATE('-',20) motivoDescto,
						-1 numVenta, REPLICATE('-',15) pago, @fechaOld fechaVenta, REPLICATE('-',15) canalVenta, REPLICATE('-',50) clienteML,
						0 cantidadVenta, 0 precioUnitario, 0 totalVenta, REPLICATE('-',15) numEnvio, REPLICATE('-',20) numPaquete, 0 envioACargoCli,
						REPLICATE('-',15) numPublicacion, REPLICATE('-',150) tituloPublicacion, REPLICATE('-',15) tipoPublicacion, REPLICATE('-',200) categPublicacion, 'AUDITORIA' codigoML;

    INSERT tblMercadoLibreCSV
    SELECT numFactFiscal, fechaCargo, numCargo, detalle, descontadoOp, estadoCargo, cargoBonifica, valorCargo, porcCategoria, costoCategoria, costoFijo, subtotSinDescto, valorDescto, motivoDescto, numVenta, pago, fechaVenta, canalVenta, clienteML, cantidadVenta, precioUnitario, totalVenta, numEnvio, numPaquete, envioACargoCli, numPublicacion, tituloPublicacion, tipoPublicacion, categPublicacion, codigoML
        FROM tblMercadoLibreBDtemp
            ;

    SELECT @id = ISNULL(MAX(id),0) + 1 FROM [dbo].[tblMercadoLibreCSV];
    INSERT tblMercadoLibreCSV SELECT '<<<<<< FIN REGISTROS' numFactFiscal, @fechaold fechaCargo,
							'TOTAL:' numCargo, STR(@totalRegistros) + ' REGISTROS IMPORTADOS DE MERC.PAGO' detalle, @diaSemana descontadoOp,
							'FECHA: ' + CONVERT(VARCHAR, @fechaActual, 112) estadoCargo, 'HORA: ' + CONVERT(VARCHAR, @fechaActual, 8) cargoBonifica,
							0 valorCargo, 0 porcCategoria, 0 costoCategoria, 0 costoFijo, 0 subtotSinDescto, 0 valorDescto, REPLICATE('-',20) motivoDescto,
							-1 numVenta, REPLICATE('-',15) pago, @fechaOld fechaVenta, REPLICATE('-',15) canalVenta, REPLICATE('-',50) clienteML,
  							0 cantidadVenta, 0 precioUnitario, 0 totalVenta, REPLICATE('-',15) numEnvio, REPLICATE('-',20) numPaquete, 0 envioACargoCli,
  							REPLICATE('-',15) numPublicacion, REPLICATE('-',150) tituloPublicacion, REPLICATE('-',15) tipoPublicacion, REPLICATE('-',200) categPublicacion, 'AUDITORIA' codigoML;

COMMIT TRANSACTION;
SELECT @cambiosNA EstatusNA;";
                    // On success the reply is the EstatusNA text: empty, or the list of sales
                    // moved to N/A.
                    break;
                // Action 1 reads either the working table or the raw staging table. Every filter
                // is optional and is appended as an AND clause.
                case 1://Obtiene los datos de la tabla correspondiente donde guardar el CSV importado, realiza la consulta si se ejecuta con algún filtro, de lo contrario la obtiene completa.
                    strSQL = @"SELECT * FROM " + (lToObject.ConsultaEstructurados ? "[tblMercadoLibrePROCtemp]" : "[tblMercadoLibreBDtemp]");
                    // " WHERE 1=1 " lets each filter start with "and". Its length is 11, so the
                    // length test before appending always passes.
                    string filtros = @" WHERE 1=1 ";

                    if (lToObject.ConsultaEstructurados)
                    {
                        if (lToObject.NumVenta > 0)
                        {
                            // NumVenta is a sale number in the list actions, unlike the edit
                            // actions, where it holds a row id. Zero or less means no filter.
                            filtros = filtros + @" and (numVenta = " + lToObject.NumVenta + @") ";
                        }
                        // Both dates must be after December 1, 2000 for the range filter to apply.
                        // Earlier values, such as an unset DateTime.MinValue, turn the filter off.
                        // The working table filters on fechaMercado; the raw branch below filters
                        // on fechaVenta.
                        if (lToObject.FechaIni > new DateTime(2000, 12, 1, 00, 00, 00) && lToObject.FechaFin > new DateTime(2000, 12, 1, 00, 00, 00))
                        {
                            filtros = filtros + @" and (fechaMercado BETWEEN '" + lToObject.FechaIni.ToString("yyyyMMdd") + @"' AND '" + lToObject.FechaFin.ToString("yyyyMMdd") + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.Status) && lToObject.Status != "Todos")
                        {
                            filtros = filtros + @" and (status = '" + EscaparValorSql(lToObject.Status) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.FolFactSA))
                        {
                            filtros = filtros + @" and (factura = '" + EscaparValorSql(lToObject.FolFactSA) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.FolFactML))
                        {
                            filtros = filtros + @" and (facturaML = '" + EscaparValorSql(lToObject.FolFactML) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.ClienteML))
                        {
                            // Client search is a contains-match on the uppercased input.
                            filtros = filtros + @" and (clienteML LIKE '%" + EscaparValorSql(lToObject.ClienteML.ToUpper()) + @"%') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.CargoTipo) && lToObject.CargoTipo != "Todos")
                        {
                            filtros = filtros + @" and (detalle = '" + EscaparValorSql(lToObject.CargoTipo) + @"') ";
                        }
                    }
                    else
                    {
                        if (lToObject.NumVenta > 0)
                        {
                            filtros = filtros + @" and (numVenta = " + lToObject.NumVenta + @") ";
                        }
                        if (lToObject.FechaIni > new DateTime(2000, 12, 1, 00, 00, 00) && lToObject.FechaFin > new DateTime(2000, 12, 1, 00, 00, 00))
                        {
                            filtros = filtros + @" and (fechaVenta BETWEEN '" + lToObject.FechaIni.ToString("yyyyMMdd") + @"' AND '" + lToObject.FechaFin.ToString("yyyyMMdd") + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.Status) && lToObject.Status != "Todos")
                        {
                           // In the raw table, status is matched against the uppercased
                           // descontadoOp text instead of a status column.
                           filtros = filtros + @" and (UPPER(descontadoOp) = '" + EscaparValorSql(lToObject.Status) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.FolFactSA))
                        {
                            filtros = filtros + @" and (factura = '" + EscaparValorSql(lToObject.FolFactSA) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.FolFactML))
                        {
                            // In the raw table the Mercado Libre invoice key is numFactFiscal.
                            filtros = filtros + @" and (numFactFiscal = '" + EscaparValorSql(lToObject.FolFactML) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.ClienteML))
                        {
                            filtros = filtros + @" and (clienteML LIKE '%" + EscaparValorSql(lToObject.ClienteML.ToUpper()) + @"%') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.CargoTipo) && lToObject.CargoTipo != "Todos")
                        {
                            filtros = filtros + @" and (detalle = '" + EscaparValorSql(lToObject.CargoTipo) + @"') ";
                        }
                    }

                    // Always appends the filters, since filtros starts at 11 characters.
                    strSQL += filtros.Length > 10 ? filtros : "";
                    break;
                // Action 2 reads the closed history tables: tblMercadoLibreProcesados for
                // structured rows, or tblMercadoLibreBaseDatos for raw rows.
                case 2:
                    if (lToObject.ConsultaEstructurados)
                    {
                        // autorizada is returned as a constant 1, since closed rows count as
                        // authorized. The column order here must match positions 0 to 24 in the
                        // structured mapper below. Action 1 relies on the same positions through
                        // SELECT *.
                        strSQL = @"SELECT id, 1 autorizada, idDocumentoVentaEmitido, numVenta, fechaMercado, status, factura, importe, comision, envioATuCargo, mercadoEnvios, cargoEnvio, neto, pagoComision, netoRecibir, saldo, facturaML, clienteML, notas, uuid, fechaCartera, fechaDeposito, numeroOperacion, pagado, pagadoComision FROM [tblMercadoLibreProcesados]";
                    }
                    else
                    {
                        strSQL = @"SELECT * FROM [tblMercadoLibreBaseDatos]";
                    }

                    // Only positive sale numbers are listed, so rows with numVenta of zero or -1
                    // never appear.
                    string filtros2 = @" WHERE numVenta>0 ";

                    if (lToObject.ConsultaEstructurados)
                    {
                        if (lToObject.NumVenta > 0)
                        {
                            filtros2 = filtros2 + @" and (numVenta = " + lToObject.NumVenta + @") ";
                        }

                        if (lToObject.FechaIni > new DateTime(2000, 12, 1, 00, 00, 00) && lToObject.FechaFin > new DateTime(2000, 12, 1, 00, 00, 00))
                        {
                            // A reversed range in structured mode is the only date check in this
                            // action that produces an error.
                            if (lToObject.FechaIni <= lToObject.FechaFin)
                            {
                                filtros2 = filtros2 + @" and (fechaMercado BETWEEN '" + lToObject.FechaIni.ToString("yyyyMMdd") + @"' AND '" + lToObject.FechaFin.ToString("yyyyMMdd") + @"') ";
                            }
                            else
                            {
                                // Clearing idAccion and strSQL means nothing is executed or
                                // mapped, and the reply is the error text below.
                                idAccion = null;
                                strSQL = string.Empty;
                                strMessage = "Error La fecha de inicio no puede ser posterior a la fecha final.<BR><BR>Favor de revisar las fechas ingresadas.";
                            }
                        }

                        if (!string.IsNullOrEmpty(lToObject.Status) && lToObject.Status != "Todos")
                        {
                            // In this branch, the Status filter uses descontadoOp and FolFactSA
                            // uses numFactFiscal. The raw branch below uses status and factura
                            // instead.
                            filtros2 = filtros2 + @" and (UPPER(descontadoOp) = '" + EscaparValorSql(lToObject.Status) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.FolFactSA))
                        {
                            filtros2 = filtros2 + @" and (numFactFiscal = '" + EscaparValorSql(lToObject.FolFactSA) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.FolFactML))
                        {
                            filtros2 = filtros2 + @" and (facturaML = '" + EscaparValorSql(lToObject.FolFactML) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.ClienteML))
                        {
                            filtros2 = filtros2 + @" and (clienteML LIKE '%" + EscaparValorSql(lToObject.ClienteML.ToUpper()) + @"%') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.CargoTipo) && lToObject.CargoTipo != "Todos")
                        {
                            filtros2 = filtros2 + @" and (detalle = '" + EscaparValorSql(lToObject.CargoTipo) + @"') ";
                        }
                    }
                    else
                    {
                        if (lToObject.NumVenta > 0)
                        {
                            filtros2 = filtros2 + @" and (numVenta = " + lToObject.NumVenta + @") ";
                        }
                        if (lToObject.FechaIni > new DateTime(2000, 12, 1, 00, 00, 00) && lToObject.FechaFin > new DateTime(2000, 12, 1, 00, 00, 00))
                        {
                            filtros2 = filtros2 + @" and (fechaVenta BETWEEN '" + lToObject.FechaIni.ToString("yyyyMMdd") + @"' AND '" + lToObject.FechaFin.ToString("yyyyMMdd") + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.Status) && lToObject.Status != "Todos")
                        {
                            filtros2 = filtros2 + @" and (status = '" + EscaparValorSql(lToObject.Status) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.FolFactSA))
                        {
                            filtros2 = filtros2 + @" and (factura = '" + EscaparValorSql(lToObject.FolFactSA) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.FolFactML))
                        {
                            filtros2 = filtros2 + @" and (numFactFiscal = '" + EscaparValorSql(lToObject.FolFactML) + @"') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.ClienteML))
                        {
                            filtros2 = filtros2 + @" and (clienteML LIKE '%" + EscaparValorSql(lToObject.ClienteML.ToUpper()) + @"%') ";
                        }
                        if (!string.IsNullOrEmpty(lToObject.CargoTipo) && lToObject.CargoTipo != "Todos")
                        {
                            filtros2 = filtros2 + @" and (detalle = '" + EscaparValorSql(lToObject.CargoTipo) + @"') ";
                        }
                    }

                    // Filters are added only when a query was built. filtros2 is 18 characters
                    // long, so the length test alone always passes.
                    strSQL += strSQL != string.Empty && filtros2.Length > 10 ? filtros2 : "";
                    break;
                // Action 3 closes a period, but only when FechaIni is not after FechaFin.
                case 3://GrabarTablaBaseDatos
                    if (lToObject.FechaIni <= lToObject.FechaFin)
                    {
                        var bdFechaIni = lToObject.FechaIni.ToString("yyyyMMdd");
                        var bdFechaFin = lToObject.FechaFin.ToString("yyyyMMdd");
                        strSQL = @" BEGIN TRANSACTION
                                    DECLARE @id bigint;
	                                DECLARE @fechaActual smalldatetime;
	                                DECLARE @fechaOld smalldatetime;
	                                DECLARE @diaSemana VARCHAR(9);
	                                DECLARE @totalRegistros int;
                                    --// SETS
	                                SELECT @id = ISNULL(MAX(id),0) + 1, @fechaActual = GETDATE(), @fechaold = 0 FROM [dbo].[tblMercadoLibreBaseDatos];
	                                SELECT @totalRegistros = COUNT(id) FROM [dbo].[tblMercadoLibreBDtemp];
	                                SELECT @diaSemana = SUBSTRING(DATENAME(DW, @fechaActual),1,2);
	                                SELECT @diaSemana = CASE @diaSemana WHEN 'Su' THEN 'Do' WHEN 'Mo' THEN 'Lu' WHEN 'Tu' THEN 'Ma' WHEN 'We' THEN 'Mi' WHEN 'Th' THEN 'Ju' WHEN 'Fr' THEN 'Vi' WHEN 'Sa' THEN 'Sá' END;
	                                SELECT @diaSemana = CASE @diaSemana WHEN 'Do' THEN 'DOMINGO' WHEN 'Lu' THEN 'LUNES' WHEN 'Ma' THEN 'MARTES' WHEN 'Mi' THEN 'MIÉRCOLES' WHEN 'Ju' THEN 'JUEVES' WHEN 'Vi' THEN 'VIERNES' WHEN 'Sá' THEN 'SÁBADO' END;

                                --// TABLA DE TRABAJO (TEMPORAL) SOLO DURANTE LA IMPORTACION.
                                    
                                    --// REGISTRO DE BITÁCORA.
                                    /*
	                                INSERT [dbo].[tblMercadoLibreBaseDatos]
	                                SELECT @id, 'INI REGISTROS >>>>>>' numFactFiscal, @fechaold fechaCargo, 'TOTAL:' numCargo, STR(@totalRegistros) + ' REGISTROS IMPORTADOS DE MERC.PAGO' detalle, @diaSemana descontadoOp, 'FECHA: ' + CONVERT(VARCHAR, @fechaActual, 112) estadoCargo, 'HORA: ' + CONVERT(VARCHAR, @fechaActual, 8) cargoBonifica,
	                                        0 valorCargo, 0 porcCategoria, 0 costoCategoria, 0 costoFijo, 0 subtotSinDescto, 0 valorDescto, REPLICATE('-',20) motivoDescto, -1 numVenta, REPLICATE('-',15) pago, @fechaOld fechaVenta, REPLICATE('-',15) canalVenta,
   		                                    REPLICATE('-',50) clienteML, 0 cantidadVenta, 0 precioUnitario, 0 totalVenta, REPLICATE('-',15) numEnvio, REPLICATE('-',20) numPaquete, 0 envioACargoCli, REPLICATE('-',15) numPublicacion, REPLICATE('-',150) tituloPublicacion,
		                                    REPLICATE('-',15) tipoPublicacion, REPLICATE('-',200) categPublicacion, 'AUDITORIA' codigoML;
                                    */

                                    --// COPIAR DATOS DE TABLA DE TRABAJO.
	                                INSERT [dbo].[tblMercadoLibreBaseDatos]
	                                SELECT /***@id+id,***/ numFactFiscal, fechaCargo, numCargo, detalle, descontadoOp, estadoCargo, cargoBonifica, valorCargo, porcCategoria, costoCategoria, costoFijo, subtotSinDescto, valorDescto, motivoDescto, numVenta, pago,
	                                        fechaVenta, canalVenta, clienteML, cantidadVenta, precioUnitario, totalVenta, numEnvio, numPaquete, envioACargoCli, numPublicacion, tituloPublicacion, tipoPublicacion, categPublicacion, codigoML, id
	                                FROM [dbo].[tblMercadoLibreBDtemp]
                                    WHERE fechaCargo BETWEEN '@@FECHACIERRE_INI' AND '@@FECHACIERRE_FIN';

                                    /*
                                    --// REGISTRO DE BITÁCORA.
	                                SELECT @id = ISNULL(MAX(id),0) + 1 FROM [dbo].[tblMercadoLibreBaseDatos];
	                                INSERT [dbo].[tblMercadoLibreBaseDatos]
	                                SELECT @id, '<<<<<< FIN REGISTROS' numFactFiscal, @fechaold fechaCargo, 'TOTAL:' numCargo, STR(@totalRegistros) + ' REGISTROS IMPORTADOS DE MERC.PAGO' detalle, @diaSemana descontadoOp, 'FECHA: ' + CONVERT(VARCHAR, @fechaActual, 112) estadoCargo, 'HORA: ' + CONVERT(VARCHAR, @fechaActual, 8) cargoBonifica,
	                                       0 valorCargo, 0 porcCategoria, 0 costoCategoria, 0 costoFijo, 0 subtotSinDescto, 0 valorDescto, REPLICATE('-',20) motivoDescto, -1 numVenta, REPLICATE('-',15) pago, @fechaOld fechaVenta, REPLICATE('-',15) canalVenta,
   		                                   REPLICATE('-',50) clienteML, 0 cantidadVenta, 0 precioUnitario, 0 totalVenta, REPLICATE('-',15) numEnvio, REPLICATE('-',20) numPaquete, 0 envioACargoCli, REPLICATE('-',15) numPublicacion, REPLICATE('-',150) tituloPublicacion,
		                                   REPLICATE('-',15) tipoPublicacion, REPLICATE('-',200) categPublicacion, 'AUDITORIA' codigoML;

                                    --// SETS                                    
	                                SELECT @id = ISNULL(MAX(id),0) + 1 FROM [dbo].[tblMercadoLibreProcesados];
	                                SELECT @totalRegistros = COUNT(id) FROM [dbo].[tblMercadoLibrePROCtemp];

                                --// TABLA DE HISTORIAL (DATA-SNAPSHOT) SOLO DURANTE LA IMPORTACION.
                                    --// REGISTRO DE BITÁCORA.
	                                INSERT [dbo].[tblMercadoLibreProcesados]
                                    SELECT  @id, -1 idDocumentoVentaEmitido, -1 numVenta, @fechaold fechaMercado, '----' status, 'INI REGISTROS >>>>>>' factura, 0 importe, 0 comision, 0 envioATuCargo, 0 mercadoEnvios, 0 cargoEnvio, 0 neto, 0 pagoComision,
		                            0 netoRecibir, 0 saldo, REPLICATE('-',30) facturaML,
		                            'TOTAL: ' + STR(@totalRegistros) + ' REGISTROS PROCESADOS' clienteML, 'AUDITORÍA' notas, NULL, NULL, NULL;
                                    */

                                    --// COPIAR DATOS DE TABLA HISTORIAL.
	                                INSERT [dbo].[tblMercadoLibreProcesados]
	                                SELECT /***@id+id,***/ idDocumentoVentaEmitido, numVenta, fechaMercado, status, factura, importe, comision, envioATuCargo, mercadoEnvios, cargoEnvio, neto, pagoComision, netoRecibir, saldo, facturaML, clienteML, notas, uuid, fechaCartera, fechaDeposito, numeroOperacion, pagado, pagadoComision, id
	                                    FROM [dbo].[tblMercadoLibrePROCtemp]
                                    WHERE fechaMercado BETWEEN '@@FECHACIERRE_INI' AND '@@FECHACIERRE_FIN';

                                    /*
                                    --// REGISTRO DE BITÁCORA.
	                                SELECT @id = ISNULL(MAX(id),0) + 1 FROM [dbo].[tblMercadoLibreProcesados];	
	                                INSERT [dbo].[tblMercadoLibreProcesados]
		                            SELECT  @id, -1 idDocumentoVentaEmitido, -1 numVenta, @fechaold fechaMercado, '----' status, 'FIN REGISTROS >>>>>>' factura, 0 importe, 0 comision, 0 envioATuCargo, 0 mercadoEnvios, 0 cargoEnvio, 0 neto, 0 pagoComision,
		                            0 netoRecibir, 0 saldo, REPLICATE('-',30) facturaML,
		                            'TOTAL: ' + STR(@totalRegistros) + ' REGISTROS PROCESADOS' clienteML, 'AUDITORÍA' notas, NULL, NULL, NULL;
                                    */
                                    DELETE FROM [tblMercadoLibreBDtemp] WHERE fechaCargo BETWEEN '@@FECHACIERRE_INI' AND '@@FECHACIERRE_FIN';
                                    DELETE FROM [tblMercadoLibrePROCtemp] WHERE fechaMercado BETWEEN '@@FECHACIERRE_INI' AND '@@FECHACIERRE_FIN';
                                    COMMIT TRANSACTION";
                        // Each pair of range placeholders becomes yyyyMMdd text, matching the
                        // format used by the other date filters.
                        strSQL = strSQL.Replace("@@FECHACIERRE_INI", bdFechaIni).Replace("@@FECHACIERRE_FIN", bdFechaFin);
  
                        // The close audit entry is written here, before the shared step runs the
                        // script, so it is recorded even if that script later fails. Failures
                        // while auditing are only logged.
                        try
                        {
                            _servSucursal = (IServiciosSucursal)factory.GetObject("ServiciosSucursal");
                            var idEmpresa = Convert.ToInt32(sm.idEmpresa);
                            // Unlike the edit actions, the close entry uses the session's own
                            // branch.
                            var idSucursalSesion = Convert.ToInt32(sm.idSucursal);
                            // dd-MM-yyyy is used only for the human-readable audit text.
                            var FechaIni = (lToObject.FechaIni).ToString("dd-MM-yyyy");
                            var FechaFin = (lToObject.FechaFin).ToString("dd-MM-yyyy");
                            var bitacora = new Bitacora(idEmpresa,
                                                        _servEmpresa.ObtenerEmpresaPorId(idEmpresa).Nombre,
                                                        idSucursalSesion,
                                                        _servSucursal.ObtenerSucursalDTOById(idSucursalSesion).Nombre,
                                                        Int32.Parse(sm.idUsuario.ToString()),
                                                        sm.nombreUsuario.ToString(),
                                                        "PólizaMercadoPago",
                                                        EnumTipoMovimiento.Cambio,
                                                        string.Format("Cierre de Periódo realizado en Mercado Pago Del: {0} Al:{1}.", FechaIni, FechaFin));
                           _servBitacora.GrabarBitacora(bitacora, sm.cadenaConexion.ToString(), true);
                        }
                        #region Excepciones de comunicación
                        catch (Exception ex)
                        {
                            ILog log1 = LogManager.GetLogger(Request.Url.ToString());
                            log1.Error(ex);
                        }
                        #endregion
                    }
                break;
            }

            #region Ejecuta consulta dado tipo de acción
            // The shared step runs the built SQL on the transaction variable, and for every action
            // it returns a table that the rest of the method reads.
            DataTable _dTableEstadoCuenta = new DataTable();
            try
            {
                // Empty SQL and the exact bare UPDATE prefix both mean there is nothing to run;
                // any other text, including scripts and UPDATE statements with SET clauses, is
                // executed through ObtenerDataTable.
                if (strSQL != string.Empty && strSQL != "UPDATE [tblMercadoLibrePROCtemp] ")
                {
                    _dTableEstadoCuenta = _servicioBaseDatos.ObtenerDataTable(transaction, strSQL);
                }
            }
            catch (Exception ex)
            {
                // The error text includes the SQL that was run, the exception message and the
                // inner exception. Because strMessage is now non-empty, the reply becomes this
                // error.
                strMessage += "Error al ObtenerDataTable, MSG: " + strSQL + (!string.IsNullOrEmpty(ex.Message) ? ex.Message : "No MSG") + " - INNERMSG_ " + (ex.InnerException != null ? ex.InnerException.ToString() : "No MSG") + "<br>";
            }
            #endregion

            #region Construye objeto y lo convierte en JSON para base de datos CSV
            // Action -9990 maps summary rows by position: date, Mercado Libre invoice, commission,
            // CFD serie-folio, CFD total and difference, with the difference becoming Saldo. Empty
            // numeric cells become 0.
            if (idAccion == -9990)
            {
                foreach (DataRow renglon in _dTableEstadoCuenta.Rows)
                {
                    var tempEstructurado = new MercadoPagoEstructuradoResp
                    {
                        FechaMercado = Convert.ToDateTime(renglon[0]),
                        FacturaML = renglon[1].ToString(),
                        Comision = !string.IsNullOrEmpty(renglon[2].ToString()) ? Convert.ToDecimal(renglon[2]) : 0.00m,
                        Factura = renglon[3].ToString(),
                        Importe = !string.IsNullOrEmpty(renglon[4].ToString()) ? Convert.ToDecimal(renglon[4]) : 0.00m,
                        Saldo = !string.IsNullOrEmpty(renglon[5].ToString()) ? Convert.ToDecimal(renglon[5]) : 0.00m
                    };

                    estructuradosLista.Add(tempEstructurado);
                }
            }
            else
            {
                // Actions 1 and 2 map the table into the structured or raw list, depending on the
                // same ConsultaEstructurados flag that picked the table.
                if ((idAccion == 1 || idAccion == 2))
                {
                    //-- Para la base de datos de CSV original
                    try
                    {
                        // A conversion failure on any row stops the mapping, and the catch turns
                        // it into an error reply.
                        if (lToObject.ConsultaEstructurados)
                        {
                            foreach (DataRow renglon in _dTableEstadoCuenta.Rows)
                            {
                                // Positions 0 to 24 must match the column order of both working
                                // and history tables. NULL document ids become -1, NULL dates stay
                                // null, NULL flags become false, and AplicaComision always starts
                                // false.
                                var tempEstructurado = new MercadoPagoEstructuradoResp
                                {
                                    Id = Convert.ToInt64(renglon[0]),
                                    Autorizada = renglon[1] != DBNull.Value ? Convert.ToBoolean(renglon[1]) : false,
                                    IdDocumentoVentaEmitido = renglon[2] == DBNull.Value ? -1 : Convert.ToInt64(renglon[2]),
                                    NumVenta = Convert.ToInt64(renglon[3]),
                                    FechaMercado = Convert.ToDateTime(renglon[4]),
                                    Status = renglon[5].ToString(),
                                    Factura = renglon[6].ToString(),
                                    Importe = !string.IsNullOrEmpty(renglon[7].ToString()) ? Convert.ToDecimal(renglon[7]) : 0.00m,
                                    Comision = !string.IsNullOrEmpty(renglon[8].ToString()) ? Convert.ToDecimal(renglon[8]) : 0.00m,
                                    EnvioATuCargo = !string.IsNullOrEmpty(renglon[9].ToString()) ? Convert.ToDecimal(renglon[9]) : 0.00m,
                                    MercadoEnvios = !string.IsNullOrEmpty(renglon[10].ToString()) ? Convert.ToDecimal(renglon[10]) : 0.00m,
                                    CargoEnvio = !string.IsNullOrEmpty(renglon[11].ToString()) ? Convert.ToDecimal(renglon[11]) : 0.00m,
                                    Neto = !string.IsNullOrEmpty(renglon[12].ToString()) ? Convert.ToDecimal(renglon[12]) : 0.00m,
                                    PagoComision = !string.IsNullOrEmpty(renglon[13].ToString()) ? Convert.ToDecimal(renglon[13]) : 0.00m,
                                    NetoRecibir = !string.IsNullOrEmpty(renglon[14].ToString()) ? Convert.ToDecimal(renglon[14]) : 0.00m,
                                    Saldo = !string.IsNullOrEmpty(renglon[15].ToString()) ? Convert.ToDecimal(renglon[15]) : 0.00m,
                                    FacturaML = renglon[16].ToString(),
                                    ClienteML = renglon[17].ToString(),
                                    Notas = renglon[18].ToString(),
                                    UUID = renglon[19].ToString(),
                                    FechaCartera = renglon[20] != DBNull.Value ? Convert.ToDateTime(renglon[20]) : new DateTime?(),
                                    FechaDeposito = renglon[21] != DBNull.Value ? Convert.ToDateTime(renglon[21]) : new DateTime?(),
                                    NumeroOperacion = renglon[22].ToString(),
                                    Pagado = renglon[23] != DBNull.Value ? Convert.ToBoolean(renglon[23]) : false,
                                    PagadoComision = renglon[24] != DBNull.Value ? Convert.ToBoolean(renglon[24]) : false,
                                    AplicaComision = false
                                };

                                estructuradosLista.Add(tempEstructurado);
                            }
                        }
                        else
                        {
                            foreach (DataRow renglon in _dTableEstadoCuenta.Rows)
                            {
                                // Text columns for detail, discount, charge state, channel and
                                // publication data pass through DecodingForMercadoPago, and the
                                // rest are copied as-is. CantidadVenta, PrecioUnitario and
                                // TotalVenta have no empty check, so a NULL there throws and is
                                // reported through the catch.
                                var tempNoEstructurado = new MercadoPagoNoEstructuradoResp
                                {
                                    Id = Convert.ToInt64(renglon[0]),
                                    NumFactFiscal = renglon[1].ToString(),
                                    FechaCargo = Convert.ToDateTime(renglon[2]),
                                    NumCargo = renglon[3].ToString(),
                                    Detalle = DecodingForMercadoPago(renglon[4].ToString()),
                                    DescontadoOp = DecodingForMercadoPago(renglon[5].ToString()),
                                    EstadoCargo = DecodingForMercadoPago(renglon[6].ToString()),
                                    CargoBonifica = renglon[7].ToString(),
                                    ValorCargo = !string.IsNullOrEmpty(renglon[8].ToString()) ? Convert.ToDecimal(renglon[8]) : 0.00m,
                                    PorcCategoria = !string.IsNullOrEmpty(renglon[9].ToString()) ? Convert.ToDecimal(renglon[9]) : 0.00m,
                                    CostoCategoria = !string.IsNullOrEmpty(renglon[10].ToString()) ? Convert.ToDecimal(renglon[10]) : 0.00m,
                                    CostoFijo = !string.IsNullOrEmpty(renglon[11].ToString()) ? Convert.ToDecimal(renglon[11]) : 0.00m,
                                    SubtotSinDescto = !string.IsNullOrEmpty(renglon[12].ToString()) ? Convert.ToDecimal(renglon[12]) : 0.00m,
                                    ValorDescto = !string.IsNullOrEmpty(renglon[13].ToString()) ? Convert.ToDecimal(renglon[13]) : 0.00m,
                                    MotivoDescto = renglon[14].ToString(),
                                    NumVenta = Convert.ToInt64(renglon[15]),
                                    Pago = renglon[16].ToString(),
                                    FechaVenta = Convert.ToDateTime(renglon[17]),
                                    CanalVenta = DecodingForMercadoPago(renglon[18].ToString()),
                                    ClienteML = renglon[19].ToString(),
                                    CantidadVenta = Convert.ToInt32(renglon[20]),
                                    PrecioUnitario = Convert.ToDecimal(renglon[21]),
                                    TotalVenta = Convert.ToDecimal(renglon[22]),
                                    NumEnvio = renglon[23].ToString(),
                                    NumPaquete = renglon[24].ToString(),
                                    EnvioACargoCli = !string.IsNullOrEmpty(renglon[25].ToString()) ? Convert.ToDecimal(renglon[25]) : 0.00m,
                                    NumPublicacion = renglon[26].ToString(),
                                    TituloPublicacion = DecodingForMercadoPago(renglon[27].ToString()),
                                    TipoPublicacion = DecodingForMercadoPago(renglon[28].ToString()),
                                    CategPublicacion = DecodingForMercadoPago(renglon[29].ToString()),
                                    CodigoML = renglon[30].ToString()
                                };

                                noEstructuradosLista.Add(tempNoEstructurado);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        strMessage += "Error en ForEach de DataTable, MSG: " + (!string.IsNullOrEmpty(ex.Message) ? ex.Message : "No MSG") + " - INNERMSG_ " + (ex.InnerException != null ? ex.InnerException.ToString() : "No MSG") + "<br>";
                    }
                }
            }

            // Any validation, execution or mapping error collected so far is returned alone, as a
            // JSON string.
            if (strMessage != string.Empty)
            {
                return new JsonDataResult(
                    JsonManager.ConvertObjectToJSON(strMessage));
            }
            else
            {
                #region Carga mensaje de resultado consulta a la base de datos dado ejecución correcta
                // With no error, the second switch picks each action's reply. Count and lookup
                // actions read the first row of the result by column name.
                switch (idAccion)
                {
                    case -1:
                        strMessage = "Tablas temporales limpiadas";
                        break;
                    case -2:
                        strMessage = "Campo: Autorizada, actualizado";
                        break;
                    case -3:
                        // Success is reported only when a sales document was found. The number is
                        // parsed from the audit suffix: ", NombreDelCampo:IDDocumentoVentaEmitido,
                        // DatoAsignadoPorSistema:123" split on commas gives "
                        // DatoAsignadoPorSistema:123" at index 2, and splitting that on ':' gives
                        // "123".
                        strMessage = (!string.IsNullOrEmpty(consultaCampoNombre) ? "Campo: Factura(SA), actualizado: " + sqlStrCmbInUp.Split(',')[2].Split(':')[1] : "Error La factura ingresada no se encuentra en el sistema o está cancelada.");
                        break;
                    case -4:
                        strMessage = "Campo: Comisión, actualizado";
                        break;
                    case -5:
                        strMessage = "Campo: EnvioATuCargo, actualizado";
                        break;
                    case -6:
                        strMessage = "Campo: MercadoEnvios, actualizado";
                        break;
                    case -7:
                        strMessage = "Campo: CargoEnvio, actualizado";
                        break;
                    case -8:
                        strMessage = "Campo: Estatus, cambiado/alternado";
                        break;
                    case -9990:
                        // The summary list is returned directly, in place of a message.
                        return new JsonDataResult(
                        JsonManager.ConvertObjectToJSON(estructuradosLista));
                    case -9991:
                        // These messages use the dd/MM/yyyy date format for display.
                        strMessage = @_dTableEstadoCuenta.Rows[0]["RegsSinAutorizarCierre"].ToString() + " registros sin Autorizar para el Cierre días. Del: '" + lToObject.FechaIni.ToString("dd/MM/yyyy") + "' Al: '" + lToObject.FechaFin.ToString("dd/MM/yyyy") + "'";
                        break;
                    case -9992:
                        strMessage = @_dTableEstadoCuenta.Rows[0]["RegsSinAutorizar"].ToString() + " registros sin Autorizar para el día: '" + lToObject.FechaIni.ToString("dd/MM/yyyy") + "'";
                        break;
                    case -9993:
                        // The reply starts with 0 or 1, the permission flag selected earlier.
                        strMessage = @_dTableEstadoCuenta.Rows[0]["PermAfectarCarteraMercPago"].ToString() + " [0/1] puede o no afectar cartera desde Mercado Pago.";
                        break;
                    case -9994:
                        strMessage = @_dTableEstadoCuenta.Rows[0]["PermEditaDatoMercPago"].ToString() + " [0/1] puede o no editar datos en póliza Mercado Pago.";
                        break;
                    case -9995:
                        strMessage = @_dTableEstadoCuenta.Rows[0]["TotalImporte"].ToString() + " total importe de '" + lToObject.FolFactSA + "'";
                        break;
                    case -9996:
                        strMessage = @_dTableEstadoCuenta.Rows[0]["RegsSinFactXDia"].ToString() + " registros sin FactursaSA y Estatus SI para el día: '" + lToObject.FechaIni.ToString("dd/MM/yyyy") + "'";
                        break;
                    case -9997:
                        // The query aliases the column totalCFD; DataTable column lookup matches
                        // the name here without regard to case.
                        strMessage = @_dTableEstadoCuenta.Rows[0]["TotalCFD"].ToString() + " total del CFDi '" + lToObject.FolFactSA + "'";
                        break;
                    //DataBase Registers
                    case -9998:
                        strMessage = @_dTableEstadoCuenta.Rows[0]["CantRegs"].ToString() + " registros encontrados en: " + "tblMercadoLibrePROCtemp";
                        break;
                    case -9999:
                        strMessage = @_dTableEstadoCuenta.Rows[0]["CantRegs"].ToString() + " registros encontrados en: " + "tblMercadoLibreBDtemp";
                        break;
                    case 0:
                        // Empty on a plain import; otherwise it holds the numbered list of sales
                        // switched to N/A.
                        strMessage = @_dTableEstadoCuenta.Rows[0]["EstatusNA"].ToString();
                        break;
                    case 1:
                    case 2:
                        // List actions reply with the list that matches the table they queried.
                        if (lToObject.ConsultaEstructurados)
                        {
                            return new JsonDataResult(JsonManager.ConvertObjectToJSON(estructuradosLista));
                        }
                        else
                        {
                            return new JsonDataResult(JsonManager.ConvertObjectToJSON(noEstructuradosLista));
                        }
                    case 3:
                        strMessage = "Los registros en las fechas seleccionadas se movieron al historial.";
                        break;
                    default:
                        // Reached for null or unknown action codes, since they build no SQL and
                        // set no error.
                        strMessage = "Error Acción no reconocida";
                        break;
                }
                #endregion

                // Every message reply, including success texts, is serialized as a JSON string.
                return new JsonDataResult(JsonManager.ConvertObjectToJSON(strMessage));
            }
            #endregion
        }

        /// <summary>
        /// Doubles each apostrophe so the value can sit inside a single-quoted SQL literal; for
        /// example, O'Neil becomes O''Neil. Null is returned as null, which string.Format and
        /// concatenation then render as empty text.
        /// </summary>
        private static string EscaparValorSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
        #endregion
    }
}
