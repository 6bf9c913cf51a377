/*
 * Builds and sends an HTML e-mail announcing a bank transfer recorded as a cheque. EnviarCorreo
 * gets its database and configuration services from the Spring context and reads the transfer
 * header through a SQL script file. It then runs further queries on the same current transaction
 * to build one HTML table of paid invoices, expense records or petty-cash lines. SMTP settings
 * come from global configuration entries for the company and branch, and stored documents linked
 * to the cheque become attachments. ListaIdentificadores filters the comma-separated id lists that
 * are written into the expense and petty-cash queries, so only numeric ids reach the SQL text.
 */
using System;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Data;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using System.Collections.Generic;
using VelleLio.Base.Utils;
using System.Linq;
using SuperADMINISTRADOR.Core;
using System.Net;
using System.Net.Mail;
namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCheque : ServiciosBarraBotones<SuperADMINISTRADOR.Core.Cheque, long>, IServiciosCheque
    {
        /// <summary>
        /// Reads everything it needs from the database first, then assembles the HTML body and
        /// sends once. The header lookup runs before the try block, so errors there reach the
        /// caller, while every later step runs inside the try.
        /// </summary>
        public void EnviarCorreo(long idCheque, string comentarioGlobal)
        {
            // Both services are fetched by object name from the Spring application context, so
            // these names must match the context's object definitions.
            IApplicationContext ctx = ContextRegistry.GetContext();
            var serviciosDB = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            var serviciosConfigGlobal = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            // Every query below runs on this one transaction, so all of them share its connection
            // and see its work.
            var transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Inline style fragments used as format arguments in every table: centred bordered
            // cells, right-aligned bordered cells for amounts, and the dark header and footer
            // rows.
            var alignCentro = " style='text-align: center;border: 1px solid #999999;'";
            var alignDerecha = " style='text-align: right;border: 1px solid #999999;'";
            var colorCabecera = " style='background-color: #355168;font-weight: bold;color:white;'";

            // The path is joined by plain concatenation, so the trailing separator of
            // BaseDirectory is what links it to the Scripts folder.
            string pathCorreo = AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Scripts\Tesoreria\DatosTransferenciaCorreo.sql";
            string sqlTransferenciasCorreo = Tools.LeerArchivo(pathCorreo);

            // The script holds the literal token @@IdTransferencia, which is replaced by the
            // cheque id as text. Because idCheque is a long, the inserted text is always a plain
            // integer.
            sqlTransferenciasCorreo = sqlTransferenciasCorreo.Replace("@@IdTransferencia", idCheque.ToString());

            // The script must return at least one row. Every header value below is read from
            // Rows[0] by column position, so an empty result or a reordered select list breaks
            // them.
            DataTable dtInformacionTransferencia = serviciosDB.ObtenerDataTable(transaction, sqlTransferenciasCorreo);
            var idEmpresa = Convert.ToInt32(dtInformacionTransferencia.Rows[0][0]);
            var idSucursal = Convert.ToInt32(dtInformacionTransferencia.Rows[0][2]);
            string nombreEmpresa = dtInformacionTransferencia.Rows[0][1].ToString();
            string bancoTransferencia = dtInformacionTransferencia.Rows[0][3].ToString();
            // The company account joins two columns with a space, so column 4 "A" and column 5 "B"
            // give "A B".
            string cuentaEmpresa = string.Format("{0} {1}", dtInformacionTransferencia.Rows[0][4].ToString(), dtInformacionTransferencia.Rows[0][5].ToString());
            string cuentaProveedor = dtInformacionTransferencia.Rows[0][6].ToString();
            // Columns 12 to 14 hold comma-separated id lists. A DBNull value turns into "" through
            // ToString, and an empty list skips the matching section below.
            string gastos = dtInformacionTransferencia.Rows[0][12].ToString();
            string cajaChica = dtInformacionTransferencia.Rows[0][13].ToString();
            string cajaChicaNoDeducible = dtInformacionTransferencia.Rows[0][14].ToString();
            decimal totalTransferecia = Convert.ToDecimal(dtInformacionTransferencia.Rows[0][7]);
            // Column 8 is always added as a recipient, even when it is empty. Columns 9 and 10 are
            // added only when they hold text, so the list has one to three entries.
            List<string> correosTesoreria = new List<string>() { dtInformacionTransferencia.Rows[0][8].ToString() };
            if (!string.IsNullOrEmpty(dtInformacionTransferencia.Rows[0][9].ToString()))
            {
                correosTesoreria.Add(dtInformacionTransferencia.Rows[0][9].ToString());
            }
            if (!string.IsNullOrEmpty(dtInformacionTransferencia.Rows[0][10].ToString()))
            {
                correosTesoreria.Add(dtInformacionTransferencia.Rows[0][10].ToString());
            }
            DateTime fechaTransferencia = Convert.ToDateTime(dtInformacionTransferencia.Rows[0][11]);

            try
            {
                // Configuration arrives as field/value pairs, and the loop below picks out the
                // SMTP settings by exact, case-sensitive key.
                var configuraciones = serviciosConfigGlobal.ObtenerConfiguracionGlobalPorEmpresaSucursal((int)idEmpresa, (int)idSucursal);
                // Each setting starts at an empty or zero default, which stays in effect when its
                // key is absent. When a key appears twice, the later value overwrites the earlier
                // one.
                string correoRemitente = "";
                string smtp = "";
                string sender = "";
                string password = "";
                string tituloCorreo = "Aviso de Transferencia Bancaria";
                string cuerpoMensaje = "";
                string tablaFacturas = "";
                int puerto = 0;
                bool ssl = false;
                foreach (var parametroGlobal in configuraciones)
                {
                    if (parametroGlobal.Campo == "TTServidorSMTP")
                    {
                        smtp = parametroGlobal.Valor;
                    }
                    if (parametroGlobal.Campo == "TTPuertoSMTP")
                    {
                        // TryParse sets puerto to 0 when the value is not an integer.
                        Int32.TryParse(parametroGlobal.Valor, out puerto);
                    }
                    if (parametroGlobal.Campo == "TTSSL")
                    {
                        // Convert.ToBoolean accepts only True or False text, ignoring case. Any
                        // other value throws here, before anything is sent.
                        ssl = Convert.ToBoolean(parametroGlobal.Valor.ToString());
                    }
                    if (parametroGlobal.Campo == "TTUsuario")
                    {
                        sender = parametroGlobal.Valor;
                    }
                    if (parametroGlobal.Campo == "TTContrasena")
                    {
                        password = parametroGlobal.Valor;
                    }
                    if (parametroGlobal.Campo == "TTCorreoElectronico")
                    {
                        correoRemitente = parametroGlobal.Valor;
                    }
                }

                // Reads the invoice lines paid by this cheque. isnull turns a missing supplier
                // invoice into an empty string, while importe and abono are converted straight to
                // decimal and so must be present.
                DataTable dtFacturasPagadas = serviciosDB.ObtenerDataTable(transaction, "select idCheque, importe,abono,saldo,isnull(facturaProveedor,'') from tblChequeDetalle where idCheque=" + idCheque + ";");

                if (dtFacturasPagadas.Rows.Count > 0)
                {
                    var registros = new List<dynamic>();
                    // odd flips after each row, so the first row stays plain and rows 2, 4, 6 and
                    // so on get the grey background.
                    var odd = false;

                    foreach (DataRow row in dtFacturasPagadas.Rows)
                    {
                        // Text is HTML-encoded once here, because it is later written into the
                        // markup as it stands.
                        registros.Add(new
                        {
                            idCheque = Convert.ToInt64(row[0]),
                            importe = Convert.ToDecimal(row[1]),
                            abono = Convert.ToDecimal(row[2]),
                            saldo = Convert.ToDecimal(row[3]),
                            facturaProveedor = WebUtility.HtmlEncode(row[4].ToString()),
                            alter = odd,
                        });
                        odd = !odd;
                    }
                    if (registros.Count > 0)
                    {
                        string trGeneral = "";
                        decimal importeGeneral = 0;
                        decimal abonoGeneral = 0;
                        foreach (var abonoCompra in registros)
                        {
                            // {0} is the row shading, {1} and {2} are the cell styles, and {3} to
                            // {5} are the invoice number, amount and payment. The format #,##0.00
                            // renders 1234.5 as 1,234.50, using the current culture's separators.
                            trGeneral += string.Format("<tr {0}><td {1}>{3}</td><td {2}>{4}</td><td {2}>{5}</td></tr>",
                                    (abonoCompra.alter ? " style='background-color: #ddd;'" : ""),
                                    alignCentro,
                                    alignDerecha,
                                    abonoCompra.facturaProveedor,
                                    abonoCompra.importe.ToString("#,##0.00"),
                                    (abonoCompra.abono).ToString("#,##0.00"));
                            // The footer totals are summed from the decimal values, not from the
                            // formatted text.
                            importeGeneral += abonoCompra.importe;
                            abonoGeneral += abonoCompra.abono;
                        }

                        // The header and footer rows carry their own {0} to {4} placeholders,
                        // which are all filled by the single Format call below: colour for both
                        // rows, centred captions and right-aligned totals.
                        tablaFacturas = "<br><br><table style='width: 450px;border-collapse: collapse;'>" +
                                            "<tr {0}><td {1}>Factura</td><td {1}>Importe</td><td {1}>Abono</td></tr>" + trGeneral +
                                            "<tr {0}><td {1}>&nbsp;</td><td {2}>{3}</td><td {2}>{4}</td></tr>" +
                                        "</table><br><br>";

                        tablaFacturas = string.Format(tablaFacturas, colorCabecera, alignCentro, alignDerecha,
                                                                            importeGeneral.ToString("#,##0.00"),
                                                                            abonoGeneral.ToString("#,##0.00"));

                    }
                }
                // The expense section runs only when the transfer lists expense ids. It assigns
                // tablaFacturas, so when it has rows the body shows it in place of the invoice
                // table.
                if (!string.IsNullOrEmpty(gastos))
                {
                    // The id list comes from ListaIdentificadores. isnull supplies defaults for a
                    // missing type, note and invoice, while facturaFecha and total are converted
                    // directly.
                    var sql = @" select emp.clave,suc.clave,g.clave,isnull(tg.clave,0),isnull(tg.nombre,''),ISNULL(g.observacion,'') ,isnull(g.factura,''),facturaFecha,g.total 
                             from tblGastos g 
                              inner join tblEmpresas emp on emp.id = g.idEmpresa
                              inner join tblSucursales suc on suc.id = g.idSucursal
                              left join tblTiposGastos tg on tg.id = g.idTipo
                            where g.id in (" + ListaIdentificadores(gastos) + ")";

                    DataTable dt = serviciosDB.ObtenerDataTable(transaction, sql);

                    if (dt.Rows.Count > 0)
                    {
                        var registros = new List<dynamic>();
                        var odd = false;
                        foreach (DataRow row in dt.Rows)
                        {
                            registros.Add(new
                            {
                                EmpresaClave = Convert.ToInt32(row[0]),
                                SucursalClave = Convert.ToInt32(row[1]),
                                Gasto = Convert.ToInt32(row[2]),
                                ClaveTipoGasto = Convert.ToInt32(row[3]),
                                TipoGastoNombre = WebUtility.HtmlEncode(row[4].ToString()),
                                Observacion = WebUtility.HtmlEncode(row[5].ToString()),
                                Factura = WebUtility.HtmlEncode(row[6].ToString()),
                                FacturaFecha = Convert.ToDateTime(row[7]).ToString("dd/MM/yyyy"),
                                Total = Convert.ToDecimal(row[8]),
                                alter = odd,
                            });
                            odd = !odd;
                        }
                        if (registros.Count > 0)
                        {
                            string trGeneral = "";
                            decimal importeGeneral = 0;


                            foreach (var gasto in registros)
                            {
                                // Each pass formats the rows gathered so far as {0} and appends
                                // one more row. {4} to {11} are company, branch, expense id, type
                                // name, note, invoice, date and total. The fourth to sixth cells
                                // get no style argument.
                                trGeneral = string.Format("{0}" + @"<tr {1}><td {2}>{4}</td><td {2}>{5}</td><td {2}>{6}</td> <td>{7}</td><td>{8}</td><td>{9}</td> <td {2}>{10}</td> <td {3}>{11}</td> </tr>",
                                    trGeneral,
                                   (gasto.alter ? " style='background-color: #ddd;'" : ""),
                                    alignCentro,
                                    alignDerecha,
                                    gasto.EmpresaClave,
                                    gasto.SucursalClave,
                                    gasto.Gasto,
                                    gasto.TipoGastoNombre,
                                    gasto.Observacion,
                                    gasto.Factura,
                                    gasto.FacturaFecha,
                                    gasto.Total.ToString("#,##0.00"));
                                // The cast is needed because gasto is dynamic. The sum fills the
                                // single total in the footer's last cell.
                                importeGeneral += (decimal)gasto.Total;
                            }

                            // The table has eight columns, and the footer puts seven blank cells
                            // before the total so that header, body and footer stay aligned.
                            string tablaGastos = "<br><br><table style='width: 900px;border-collapse: collapse;'>" +
                                                "<tr {0}><td {1}>Empresa</td><td {1}>Sucursal</td><td {1}>Gasto</td><td {1}>Tipo Gasto</td><td {1}>Observación</td><td {1}>Factura</td><td {1}>Fecha</td><td {1}>Total</td></tr>" + trGeneral +
                                                "<tr {0}><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {2}>{3}</td></tr>" +
                                            "</table><br><br>";

                            tablaFacturas = string.Format(tablaGastos, colorCabecera, alignCentro, alignDerecha, importeGeneral.ToString("#,##0.00")
                                                                                );
                        }
                    }
                }
                // The petty-cash section is built the same way from detail-line ids. It also
                // assigns tablaFacturas, so when both lists have rows, the petty-cash table is the
                // one shown.
                if (!string.IsNullOrEmpty(cajaChica))
                {
                    // The date comes from the petty-cash header (cc.fecha), not from the detail
                    // line. ccd.factura has no isnull, so a null value becomes an empty string
                    // through ToString.
                    var sql = @" select emp.clave,suc.clave,ccd.id,isnull(tccd.clave,0),isnull(tccd.nombre,''),ISNULL(ccd.concepto,''),ccd.factura,cc.fecha,ccd.total 
                            from tblCajasChicaDetalle ccd 
                                 inner join tblCajasChica cc on cc.id = ccd.idCajaChica 
				                 inner join tblEmpresas emp on emp.id = cc.idEmpresa
				                 inner join tblSucursales suc on suc.id = cc.idSucursal
				                 left join tblTiposCajaChicaDetalle tccd on tccd.id = ccd.idTipoCajaChicaDetalle 
                            where ccd.id in (" + ListaIdentificadores(cajaChica) + ")";

                    DataTable dtCajaChica = serviciosDB.ObtenerDataTable(transaction, sql);

                    if (dtCajaChica.Rows.Count > 0)
                    {
                        var registros = new List<dynamic>();
                        var odd = false;
                        foreach (DataRow row in dtCajaChica.Rows)
                        {
                            registros.Add(new
                            {
                                EmpresaClave = Convert.ToInt32(row[0]),
                                SucursalClave = Convert.ToInt32(row[1]),
                                Gasto = Convert.ToInt32(row[2]),
                                ClaveTipoGasto = Convert.ToInt32(row[3]),
                                TipoGastoNombre = WebUtility.HtmlEncode(row[4].ToString()),
                                Observacion = WebUtility.HtmlEncode(row[5].ToString()),
                                Factura = WebUtility.HtmlEncode(row[6].ToString()),
                                FacturaFecha = Convert.ToDateTime(row[7]).ToString("dd/MM/yyyy"),
                                Total = Convert.ToDecimal(row[8]),
                                alter = odd,
                            });
                            odd = !odd;
                        }
                        if (registros.Count > 0)
                        {
                            string trGeneral = "";
                            decimal importeGeneral = 0;


                            foreach (var gasto in registros)
                            {
                                trGeneral = string.Format("{0}" + @"<tr {1}><td {2}>{4}</td><td {2}>{5}</td><td {2}>{6}</td> <td>{7}</td><td>{8}</td><td>{9}</td> <td {2}>{10}</td> <td {3}>{11}</td> </tr>",
                                    trGeneral,
                                (gasto.alter ? " style='background-color: #ddd;'" : ""),
                                    alignCentro,
                                    alignDerecha,
                                    gasto.EmpresaClave,
                                    gasto.SucursalClave,
                                    gasto.Gasto,
                                    gasto.TipoGastoNombre,
                                    gasto.Observacion,
                                    gasto.Factura,
                                    gasto.FacturaFecha,
                                    gasto.Total.ToString("#,##0.00"));
                                importeGeneral += (decimal)gasto.Total;
                            }

                            // Same layout as the expense table; only the third caption differs.
                            string tablaCajaChica = "<br><br><table style='width: 900px;border-collapse: collapse;'>" +
                                                "<tr {0}><td {1}>Empresa</td><td {1}>Sucursal</td><td {1}>Caja Chica</td><td {1}>Tipo Gasto</td><td {1}>Observación</td><td {1}>Factura</td><td {1}>Fecha</td><td {1}>Total</td></tr>" + trGeneral +
                                                "<tr {0}><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {1}>&nbsp;</td><td {2}>{3}</td></tr>" +
                                            "</table><br><br>";

                            tablaFacturas = string.Format(tablaCajaChica, colorCabecera, alignCentro, alignDerecha, importeGeneral.ToString("#,##0.00")
                                                                                );
                        }


                    }

                }

                // Reads the documents attached to this cheque's purchase and sale records. Only
                // documentoNombre (column 2) and rutaDocumento (column 3) are used below.
                string sqlArchivos = @" select idUsuario,fecha,documentoNombre,rutaDocumento,comentario 
                                            from tblDocumentosVentaCompraDetalle dvcd 
                                            inner join tblDocumentosVentaCompra dvc on dvc.id = dvcd.idDocumentoVentaCompra 
                                        where dvc.idCheque = " + idCheque;

                DataTable dtArchivos = serviciosDB.ObtenerDataTable(transaction, sqlArchivos);
                // archivos stays empty when the cheque has no documents and is then passed on
                // empty.
                var archivos = new List<Attachment>();
                if (dtArchivos.Rows.Count > 0)
                {
                    foreach (DataRow row in dtArchivos.Rows)
                    {
                        // The path is BaseDirectory + rutaDocumento + documentoNombre with no
                        // separator added. The stored folder must therefore be relative to the
                        // application root and end with a separator: "Docs\" and "f.pdf" give base
                        // + "Docs\f.pdf".
                        string archivoComplemento = string.Format("{0}{1}{2}",
                                                            AppDomain.CurrentDomain.BaseDirectory.ToString(),
                                                            row[3], row[2]);
                        // The Attachment constructor opens the file, so a missing file throws here
                        // and no e-mail is sent.
                        Attachment attachment = new Attachment(archivoComplemento);
                        // Name sets the file name that recipients see, whatever folder the file
                        // was read from.
                        attachment.Name = row[2].ToString();
                        archivos.Add(attachment);
                    }
                }

                // Every database text and the caller's comment are HTML-encoded before they are
                // inserted. tablaFacturas is empty when no section produced rows, which leaves
                // only the summary sentence and the comment.
                cuerpoMensaje = @"<html><head><title>Aviso de Transferencia Bancaria</title></head>
                                        <body>
                                            <p><span>Confirmando los siguientes pagos de " + WebUtility.HtmlEncode(nombreEmpresa) + " por transferencia el día " + fechaTransferencia.ToString("dd/MM/yyyy") + @" desde la cuenta " + WebUtility.HtmlEncode(cuentaEmpresa) + ", a " + WebUtility.HtmlEncode(bancoTransferencia) + @" a la cuenta " + WebUtility.HtmlEncode(cuentaProveedor) + ", por un importe de $ " + totalTransferecia.ToString("#,##0.00") + @", que pagan las siguientes facturas:</span></p>
                                            " + tablaFacturas + @"
                                            <p><span>" + WebUtility.HtmlEncode(comentarioGlobal) + @"</span></p>
                                            <p><span></span></p>
                                            <p><span>No responder este e-mail. </span></p>
                                            <p><span>Le deseamos muy buen día.<br>Sistema integral <a href=""http://www.sistema-integral.example"" target=""_blank"">SuperADMINISTRADOR.</a></span></p>
                                        </body>
                                        </html>";
                // Passes the SMTP settings gathered above, the recipient array, the subject, the
                // body, the attachments and the company name in one call.
                CorreoElectronico.Enviar(correoRemitente, smtp, puerto, ssl, sender, password, correosTesoreria.ToArray(), tituloCorreo,
                                                   cuerpoMensaje.ToString(), archivos, nombreEmpresa, null, false);
            }
            catch (Exception)
            {

            }
        }

        /// <summary>
        /// Turns a comma-separated id list into a list of integers for an SQL in clause. Each part
        /// is trimmed of spaces and single quotes, parts that are not valid longs are dropped, and
        /// the rest are rejoined with commas. For example, "12, '7',abc" yields "12,7", and a list
        /// with no valid part yields an empty string.
        /// </summary>
        private static string ListaIdentificadores(string lista)
        {
            var identificadores = new List<string>();
            foreach (var parte in lista.Split(','))
            {
                long identificador;
                // long.TryParse also fails on overflow, so a number beyond the long range is
                // dropped like any other non-number.
                if (long.TryParse(parte.Trim(' ', '\''), out identificador))
                {
                    // Writing out the parsed value normalises the text, so "007" becomes "7".
                    identificadores.Add(identificador.ToString());
                }
            }
            return string.Join(",", identificadores);
        }
    }
}
