/*
 * Helpers for a sales service that post-process stamped invoice XML files on disk and support
 * related sales tasks. Most XML members rebuild one storage path from a store root, the emission
 * date, the issuer RFC, serie plus folio and the receiver RFC. They load that file, edit it
 * through XPath nodes or plain text replacement of InnerXml, and save it back to the same path.
 * The readers pull the UUID and the FechaTimbrado attribute from the TimbreFiscalDigital node
 * under Complemento. Several writers put those values into addenda placeholders, so the file must
 * already be stamped before they run. The remaining members resolve services from the Spring
 * context to query or insert rows, send a PDF to a printer and map display names to short codes.
 */
#region

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing.Imaging;
using System.Linq;
using System.Xml;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Data;
using System.Configuration;
using VelleLio.Base;
using SuperADMINISTRADOR.Web;
using System.Xml.XPath;
using log4net;
using VelleLio.CFD.Core;
using NHibernate;
using NHibernate.Criterion;
using System.Text.RegularExpressions;
using Ionic.Zip;
using System.Web;
using HtmlAgilityPack;
using System.Data.SqlClient;
using System.Data.Common;
using System.Xml.Serialization;
using System.Security.Cryptography.X509Certificates;
using SuperADMINISTRADOR.Validation;
using Spring.Context;
#endregion

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta : ServiciosBarraBotones<Venta, long>, IServiciosVenta
    {
        #region Mis funciomnes GRID
        /// <summary>
        /// Builds the addenda as a plain string instead of through the XML DOM: a fixed root
        /// carrying the schema location and the pm namespace, then seven child elements in a fixed
        /// order, each filled through string.Format. The result is returned without being parsed,
        /// so the caller must place it inside a document before it can be validated.
        /// </summary>
        public string ObtenerAddendaPemexV3(string contrato, string oSurtimiento, string nAcreedor, string cGestor
            , string entrada, string recepsap, string ejercicio)
        {
            string addenda = @"<pm:Addenda_Pemex schemaLocation=""http://pemex.com/facturaelectronica/addenda/v2 https://pemex.reachcore.com/schemas/addenda-pemex-v2.xsd"" xmlns:xsi=""http://www.w3.org/2001/XMLSchema-instance"" xmlns:pm=""http://pemex.com/facturaelectronica/addenda/v2"">";
            addenda += string.Format("<pm:CONTRATO>{0}</pm:CONTRATO>", contrato);
            addenda += string.Format("<pm:O_SURTIMIENTO>{0}</pm:O_SURTIMIENTO>", oSurtimiento);
            addenda += string.Format("<pm:N_ACREEDOR>{0}</pm:N_ACREEDOR>", nAcreedor);
            addenda += string.Format("<pm:C_GESTOR>{0}</pm:C_GESTOR>", cGestor);
            addenda += string.Format("<pm:ENTRADA>{0}</pm:ENTRADA>", entrada);
            addenda += string.Format("<pm:RECEPSAP>{0}</pm:RECEPSAP>", recepsap);
            addenda += string.Format("<pm:EJERCICIO>{0}</pm:EJERCICIO>", ejercicio);
            addenda += "</pm:Addenda_Pemex>";
            return addenda;
        }

        /// <summary>
        /// The UUID is read from the same file that is then edited, so the stamp must already be
        /// stored there. If no TimbreFiscalDigital node is found, the UUID_CFDI placeholder is
        /// replaced with an empty string.
        /// </summary>
        public void InsertarUUIDPepsico(DateTime fechaEmision, string Rfcemisor, string Rfcreceptor, string strFolio, string strSerie, string strRutaAlmacen)
        {
            string UUID = ObtenerUUIDXml(fechaEmision, Rfcemisor, Rfcreceptor, strFolio, strSerie, strRutaAlmacen);
            // Worked path: month 3 and day 7 are padded to 03 and 07, so issuer ABC, serie A,
            // folio 12 and receiver XYZ give Emitidos\<year>\03\07\ABC_A12_XYZ.xml under the store
            // root.
            string ruta = strRutaAlmacen + "Emitidos\\" + fechaEmision.Year + "\\" + fechaEmision.Month.ToString("00") + "\\" + fechaEmision.Day.ToString("00") + "\\" + Rfcemisor + "_" + strSerie + strFolio + "_" + Rfcreceptor + ".xml";

            XmlDocument xDocEmitido = new XmlDocument();
            xDocEmitido.Load(ruta);
            // Each InnerXml assignment reparses the whole text. The cfdi prefix added on the next
            // line must therefore already be declared in the document, or parsing throws an
            // XmlException.
            xDocEmitido.InnerXml = xDocEmitido.InnerXml.Replace("UUID_CFDI", UUID);
            xDocEmitido.InnerXml = xDocEmitido.InnerXml.Replace("<Addenda", @"<cfdi:Addenda").Replace("</Addenda", "</cfdi:Addenda");

            // local-name() matches the elements whatever their namespace prefix, so no
            // XmlNamespaceManager is needed. Evaluated from the document node, the first step is
            // the root element.
            String sPath = "*[local-name()='Comprobante']/*[local-name()='Addenda']";
            XmlNode xRetValue = xDocEmitido.SelectSingleNode(sPath);

            if (xRetValue != null)
            {
                xRetValue.InnerXml = xRetValue.InnerXml.Replace("<Addenda", @"<cfdi:Addenda").Replace("</Addenda", "</cfdi:Addenda");
            }

            xDocEmitido.Save(ruta);
        }

        //Regresa null o la cuenta de venta asociada al documento.
        public CuentaVenta ObtenerCuentaVentaPorComprobante(long idComprobante)
        {
            // The database service is looked up by its object name in the Spring context instead
            // of being injected.
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            CuentaVenta cuenta = null;
            // isnull makes a missing pagoA read as 1. The (int) casts below require both columns
            // to come back as int; any other column type fails at the cast.
            DataTable dt = serviciosBaseDatos.ObtenerDataTable(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), @"select top 1 cv.id, isnull(cv.pagoA,1) from tblCuentasVentas cv with(nolock) inner join tblDocumentosVentasEmitidos doc with(nolock) on doc.idCuentaVenta = cv.id where doc.id = " + idComprobante);

            // The result stays null both when no table is returned and when no document row links
            // to a sales account.
            if (dt != null)
            {
                if (dt.Rows.Count > 0)
                {
                    cuenta = new CuentaVenta
                    {
                        Id= (int)dt.Rows[0][0],
                        PagoA = (int)dt.Rows[0][1]
                    };

                }
            }

            return cuenta;
        }

        //Propósito: Funuc que agrega el node de NameSpace en las addenda de Pemex.
        private void AgregarNameSpacePemex(Venta oEntity, Empresa emisor, Cliente receptor, string strSerie, string strFolio, string strRutaAlmacen)
        {
            // Unlike the next writer, this one adds an explicit xmlns:cfdi declaration to the
            // renamed Addenda element. That keeps the reparse valid even when the root does not
            // declare the prefix.
            XmlDocument xDocEmitido = new XmlDocument();
            String sPath = "*[local-name()='Comprobante']/*[local-name()='Addenda']";

            DateTime fechaEmision = Convert.ToDateTime(oEntity.FechaEmision);
            String Ruta = strRutaAlmacen + "Emitidos\\" + fechaEmision.Year + "\\" + fechaEmision.Month.ToString("00") + "\\" + fechaEmision.Day.ToString("00") + "\\" + emisor.Rfc + "_" + strSerie + strFolio + "_" + receptor.Rfc + ".xml";
            xDocEmitido.Load(Ruta);

            XmlNode xRetValue = xDocEmitido.SelectSingleNode(sPath);
            // Nothing is replaced when the file has no Addenda, but the file is still saved back
            // unchanged.
            if (xRetValue != null)
            {
                xDocEmitido.InnerXml = xDocEmitido.InnerXml.Replace("<Addenda", @"<cfdi:Addenda xmlns:cfdi=""http://www.sat.gob.mx/cfd/3""").Replace("</Addenda", "</cfdi:Addenda");
                // The stamp date is read from the file on disk, not from xDocEmitido. Both
                // placeholders receive the same stamp value, and they stay in place if the file
                // has no stamp yet.
                var fechaTimbrado = this.ObtenerFechaTimbradoXml(oEntity, emisor, receptor, strFolio, strSerie, strRutaAlmacen);
                if (!string.IsNullOrEmpty(fechaTimbrado))
                {
                    xDocEmitido.InnerXml = xDocEmitido.InnerXml.Replace("_fechaFiniquito_", fechaTimbrado).Replace("_fechaEntregaRefacciones_", fechaTimbrado);
                }
            }

            xDocEmitido.Save(Ruta);
        }

        private void InsertarCBBtablaCFD(long idVenta, DateTime fechaEmision, DateTime? fechaCancelacion, string serie, long folio, decimal total, decimal iva, string emiNombre, string emiRfc, string receNombre, string receRfc, string strMetodoPago)
        {

          // Delegates the insert to the database service and passes the database identifier as a
          // string.
          IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
          IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
          serviciosBaseDatos.InsertarCBBtablaCFD(idVenta, fechaEmision, fechaCancelacion, serie, folio, total, iva,
                                                    emiNombre, emiRfc, receNombre, receRfc, strMetodoPago,
                                                    sm.currentDataBase.ToString());
        }

        private string ObtenerRutaReporte(Venta v)
        {
            string p = "";
            try
            {
                // Any failure here, such as a missing pathSettings section or a null FechaEmision,
                // Empresa or Cliente, is caught and yields an empty string.
                PathSettings config = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                p += config.RutaDoctosEmitidos.Replace("\\", "/");
                // Unlike the XML paths, month and day are not zero-padded and the separators are
                // forward slashes. Month 3 and day 7 give "3/7/", and the result ends in .pdf.
                p += v.FechaEmision.Value.Year + "/" + v.FechaEmision.Value.Month + "/" + v.FechaEmision.Value.Day + "/";
                p += v.Empresa.Rfc + "_" + v.Serie + v.Folio + "_" + v.Cliente.Rfc + ".pdf";
            }
            catch
            {
                p = "";
            }
            return p;
        }

        private void EnviarDirectoImpresora(SerieFolioDocumento sfd, string rutaEnSA)
        {
            // A missing printer name stops the call before any process is started.
            if (string.IsNullOrEmpty(sfd.NombreImpresora))
            {
                throw new VelleLioException("No se ha configurado el nombre de la impresora, verifique.", 0, "");
            }
            try
            {
                // rutaEnSA is expected without its extension, because ".pdf" is appended here and
                // the slashes are turned into backslashes.
                string path = AppDomain.CurrentDomain.BaseDirectory + rutaEnSA + ".pdf";
                path = path.Replace("/","\\");
                // The /t switch with the file and the printer name is passed to the bundled
                // reader. The quotes keep paths that contain spaces together as one argument.
                string argum = string.Format("/t \"{0}\" \"{1}\"", path, sfd.NombreImpresora);
                Process process1 = new Process();
                process1.EnableRaisingEvents = true;
                process1.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + "Ejecutables\\FoxitReaderPortable\\FoxitReaderPortable.exe";
                process1.StartInfo.Arguments = argum;
                process1.StartInfo.CreateNoWindow = true;
                process1.Start();
                // The waits are capped at 3000 ms and 500 ms. Printing is not confirmed; the
                // second executable runs once the first has exited or the wait has run out.
                process1.WaitForExit(3000);
                Process process = new Process();
                process.EnableRaisingEvents = true;
                process.StartInfo.FileName = AppDomain.CurrentDomain.BaseDirectory + @"Ejecutables\KillAcroRd32.exe";
                process.StartInfo.CreateNoWindow = true;
                process.Start();
                process.WaitForExit(500);
            }
            catch (Exception ex)
            {
                // Every failure, including a missing executable, is rethrown as a
                // VelleLioException with only the original message, so the stack trace is lost.
                throw new VelleLioException(ex.Message, 0, "");
            }
        }

        public void AgregarCadenaOriginalAddendaWellario(DateTime fechaEmision, string addenda, Empresa emisor, string rfcReceptor, string strFolio, string strSerie, string strRutaAlmacen)
        {
            // Only this one addenda name, compared after upper-casing, triggers the rewrite. Any
            // other name returns without opening the file.
            if (addenda.ToUpper().Equals("COPPELMUEBLES"))
            {
                DateTime? fechaDocumento = new DateTime?(fechaEmision);
                string path;
                path = strRutaAlmacen + "Emitidos\\" + fechaDocumento.Value.Year + "\\" + fechaDocumento.Value.Month.ToString("00") + "\\" + fechaDocumento.Value.Day.ToString("00") + "\\" + emisor.Rfc + "_" + strSerie + strFolio + "_" + rfcReceptor + ".xml";
                XmlDocument doctoCopiaAddenda = new XmlDocument();
                doctoCopiaAddenda.Load(path);
                string CadenaOriginal = string.Empty;
                // The original string is computed from the file as stored, placeholder included,
                // and is then substituted for CADENA_ORIGINAL_WELLARIO. The addenda name is compared
                // case-insensitively, so "WellarioMuebles" and "COPPELMUEBLES" both match.
                VelleLio.CFD.Documentos.ComprobanteFiscalBase.GenerarCadenaOriginal(doctoCopiaAddenda.OuterXml.ToString(), ref CadenaOriginal, ref fechaDocumento, EnumTipoComprobanteEmitir.Ingreso);
                doctoCopiaAddenda.InnerXml = doctoCopiaAddenda.InnerXml.Replace("CADENA_ORIGINAL_WELLARIO", CadenaOriginal);
                doctoCopiaAddenda.Save(path);
            }
        }

        #region INSERTAR_UUID
        private void InsertarUUIDPersonalizados(Venta oEntity, Empresa emisor, Cliente receptor, string strFolio, string strSerie, string strRutaAlmacen, string uuid)
        {
            XmlDocument xDocEmitido = new XmlDocument();
            String sPath = "*[local-name()='Comprobante']/*[local-name()='Addenda']";

            DateTime fechaEmision = Convert.ToDateTime(oEntity.FechaEmision);
            String Ruta = strRutaAlmacen + "Emitidos\\" + fechaEmision.Year + "\\" + fechaEmision.Month.ToString("00") + "\\" + fechaEmision.Day.ToString("00") + "\\" + emisor.Rfc + "_" + strSerie + strFolio + "_" + receptor.Rfc + ".xml";
            xDocEmitido.Load(Ruta);


            XmlNode xRetValue = xDocEmitido.SelectSingleNode(sPath);
            if (xRetValue != null)
            {
                var node = xRetValue.SelectSingleNode("*[local-name()='ECFD']/*[local-name()='Personalizados']");
                // The UUID element is inserted before the child at index 14. If fewer children
                // exist, Item returns null and InsertBefore then appends the new element at the
                // end.
                var brother = node.ChildNodes.Item(14);

                // Creating the element with a null namespace gives an unprefixed campoString
                // name="UUID" element holding the stamp UUID.
                XmlNode newUuid = xDocEmitido.CreateNode(XmlNodeType.Element, "campoString", null);

                XmlAttribute Attr = xDocEmitido.CreateAttribute("name");
                Attr.Value = "UUID";
                newUuid.Attributes.Append(Attr);
                newUuid.InnerText = uuid;

                node.InsertBefore(newUuid, brother);

                // The placeholders are replaced only when an Addenda exists. The document is saved
                // in every case, even when it is unchanged.
                xDocEmitido.InnerXml = xDocEmitido.InnerXml.Replace("<Addenda", @"<cfdi:Addenda").Replace("</Addenda", "</cfdi:Addenda");

                var fechaTimbrado = this.ObtenerFechaTimbradoXml(oEntity, emisor, receptor, strFolio, strSerie, strRutaAlmacen);
                if (!string.IsNullOrEmpty(fechaTimbrado))
                {
                    xDocEmitido.InnerXml = xDocEmitido.InnerXml.Replace("_fechaFiniquito_", fechaTimbrado).Replace("_fechaEntregaRefacciones_", fechaTimbrado);
                }
            }

            xDocEmitido.Save(Ruta);
        }
        /// <summary>
        /// Parses FechaTimbrado with the current culture's rules of Convert.ToDateTime. Unlike the
        /// string reader below, this one returns a DateTime.
        /// </summary>
        private DateTime ObtenerFechaTimbre(DateTime fechaEmision, string Rfcemisor, string Rfcreceptor, string strFolio, string strSerie, string strRutaAlmacen)
        {
            XmlDocument xDocEmitido = new XmlDocument();
            string fechaTimbrado = "";
            String sPath = "*[local-name()='Comprobante']/*[local-name()='Complemento']";
            String Ruta = strRutaAlmacen + "Emitidos\\" + fechaEmision.Year + "\\" + fechaEmision.Month.ToString("00") + "\\" + fechaEmision.Day.ToString("00") + "\\" + Rfcemisor + "_" + strSerie + strFolio + "_" + Rfcreceptor + ".xml";
            xDocEmitido.Load(Ruta);

            XmlNode xRetValue = xDocEmitido.SelectSingleNode(sPath);
            if (xRetValue != null)
            {
                XmlNode xnComplemento = xRetValue.SelectSingleNode("*[local-name()='TimbreFiscalDigital']");
                if (xnComplemento != null)
                {
                    fechaTimbrado = xnComplemento.Attributes["FechaTimbrado"].Value.ToString();
                }
            }

            return Convert.ToDateTime(fechaTimbrado);


        }

        /// <summary>
        /// Returns an empty string when either the Complemento node or the TimbreFiscalDigital node
        /// is absent.
        /// </summary>
        private string ObtenerUUIDXml(DateTime fechaEmision, string Rfcemisor, string Rfcreceptor, string strFolio, string strSerie, string strRutaAlmacen)
        {
            XmlDocument xDocEmitido = new XmlDocument();
            string UUID = "";
            String sPath = "*[local-name()='Comprobante']/*[local-name()='Complemento']";
            String Ruta = strRutaAlmacen + "Emitidos\\" + fechaEmision.Year + "\\" + fechaEmision.Month.ToString("00") + "\\" + fechaEmision.Day.ToString("00") + "\\" + Rfcemisor + "_" + strSerie + strFolio + "_" + Rfcreceptor + ".xml";
            xDocEmitido.Load(Ruta);

            XmlNode xRetValue = xDocEmitido.SelectSingleNode(sPath);
            if (xRetValue != null)
            {
                XmlNode xnComplemento = xRetValue.SelectSingleNode("*[local-name()='TimbreFiscalDigital']");
                if (xnComplemento != null)
                {
                    UUID = xnComplemento.Attributes["UUID"].Value.ToString();
                }
            }

            return UUID;
        }

        /// <summary>
        /// The receiver RFC in the file name comes from the billing address when one is set, and
        /// from the customer otherwise. The file name must match what was used when the file was
        /// saved.
        /// </summary>
        private string ObtenerFechaTimbradoXml(Venta oEntity, Empresa emisor, Cliente receptor, string strFolio, string strSerie, string strRutaAlmacen)
        {
            XmlDocument xDocEmitido = new XmlDocument();
            string fechaTimbre = "";
            String sPath = "*[local-name()='Comprobante']/*[local-name()='Complemento']";
            DateTime fechaEmision = Convert.ToDateTime(oEntity.FechaEmision);
            String Ruta = strRutaAlmacen + "Emitidos\\" + fechaEmision.Year + "\\" + fechaEmision.Month.ToString("00") + "\\" + fechaEmision.Day.ToString("00") + "\\" + emisor.Rfc + "_" + strSerie + strFolio + "_" + (oEntity.DireccionFacturacion == null ? receptor.Rfc : oEntity.DireccionFacturacion.Rfc) + ".xml";
            xDocEmitido.Load(Ruta);


            XmlNode xRetValue = xDocEmitido.SelectSingleNode(sPath);
            if (xRetValue != null)
            {
                XmlNode xnComplemento = xRetValue.SelectSingleNode("*[local-name()='TimbreFiscalDigital']");
                if (xnComplemento != null)
                {
                    fechaTimbre = xnComplemento.Attributes["FechaTimbrado"].Value.ToString();
                }
            }

            // The attribute text is returned as stored, unparsed, so callers can drop it straight
            // into the XML. An empty string means no stamp was found.
            return fechaTimbre;
        }
        #endregion

        private void EliminarAddendaVelleLio(Venta oEntity, Empresa emisor, Cliente receptor, string strFolio, string strSerie, string strRutaAlmacen, SerieFolioDocumento sfd)
        {
            XmlDocument xDocEmitido = new XmlDocument();
            String sPath = "*[local-name()='Comprobante']/*[local-name()='Addenda']";
            string pathVelleLio = "*[local-name()='InformacionAdicionalPuntoDeVenta']";

            DateTime fechaEmision = Convert.ToDateTime(oEntity.FechaEmision);
            // The file name is built with the same receiver-RFC rule as the stamp-date reader
            // above.
            String Ruta = strRutaAlmacen + "Emitidos\\" + fechaEmision.Year + "\\" + fechaEmision.Month.ToString("00") + "\\" + fechaEmision.Day.ToString("00") + "\\" + emisor.Rfc + "_" + strSerie + strFolio + "_" + (oEntity.DireccionFacturacion == null ? receptor.Rfc : oEntity.DireccionFacturacion.Rfc) + ".xml";
            xDocEmitido.Load(Ruta);

            XmlNode xRetValue = xDocEmitido.SelectSingleNode(sPath);
            if (xRetValue != null)
            {
                // The file is changed and saved only when the addenda contains the point-of-sale
                // information node; otherwise the method leaves the file alone.
                if (xRetValue.SelectSingleNode(pathVelleLio) != null)
                {
                    xRetValue.RemoveChild(xRetValue.SelectSingleNode(pathVelleLio));

                    if (sfd.ObservacionesComoAddenda)
                    {
                        // The regex strips opening, closing and self-closing tags with their
                        // attributes. For example, "<b>Entrega</b> r&aacute;pida" becomes "Entrega
                        // r&aacute;pida", and the next line turns it into "Entrega rápida".
                        string cleanString = Regex.Replace(sfd.Observaciones, @"</?\w+((\s+\w+(\s*=\s*(?:"".*?""|'.*?'|[^'"">\s]+))?)+\s*|\s*)/?>", string.Empty);
                        cleanString = cleanString.Replace("&aacute;", "á").Replace("&eacute;", "é").Replace("&iacute;", "í").Replace("&oacute;", "ó").Replace("&uacute;", "ú");
                        cleanString = cleanString.Replace("\t", "").Replace("\n", "");
                        if (!string.IsNullOrEmpty(cleanString))
                        {
                            // Assigning InnerXml replaces everything left in the addenda with one
                            // Observaciones element, and the text is parsed as markup.
                            xRetValue.InnerXml = "<Observaciones>" + cleanString + "</Observaciones>";
                        }
                    }

                    // An addenda left empty is removed from Comprobante entirely, so no empty
                    // Addenda element stays in the saved file.
                    if (xRetValue.InnerXml == "")
                    {
                        XmlNode xe = xDocEmitido.SelectSingleNode("*[local-name()='Comprobante']");
                        xe.RemoveChild(xDocEmitido.SelectSingleNode(sPath));
                    }
                    xDocEmitido.Save(Ruta);
                }
            }
        }
        #endregion

        #region Obtener Revisión y Área del cliente GNP
        /// <summary>
        /// Scans the details in order and returns the name of the first tax whose Tipo matches. A
        /// catalogued tax (ImpuestoId greater than 0) uses its print name from the tax service, and
        /// any other tax uses its own stored name. Details without taxes are skipped, and an empty
        /// string means there was no match.
        /// </summary>
        private string ObtenerEtiqueta(string tipo, IList<VentaDetalle> detalle)
        {
            IApplicationContext context = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosImpuestoVentaCompra serviciosImpuesto = (IServiciosImpuestoVentaCompra)context.GetObject("ServiciosImpuestoVentaCompra");

            foreach (VentaDetalle vd in detalle)
            {
                if (vd.Impuestos != null)
                {
                    foreach (VentaImpuesto vi in vd.Impuestos)
                    {
                        if (vi.Tipo == tipo)
                        {
                            if (vi.ImpuestoId > 0) { return serviciosImpuesto.ObtenerNombreImprimir(vi.ImpuestoId); }
                            else { return vi.NombreImpuesto; }
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// The match is exact and case-sensitive, so any spelling or accent difference falls to the
        /// default empty string.
        /// </summary>
        public string ObtenerIdAreaGNP(string nombreArea)
        {
            switch (nombreArea)
            {
                case "Autos": return "001";
                case "Accidentes y Enfermedades(GM)": return "002";
                case "Daños": return "003";
                case "Vida": return "004";
                case "e-compras": return "081";
                case "Finanzas": return "082";
                default: return "";
            }
        }

        /// <summary>
        /// The codes run from 001 to 010 in list order. Matching is exact and case-sensitive, and
        /// an unknown name returns an empty string.
        /// </summary>
        public string OntenerIdRevisionGNP(string nombre)
        {
            switch (nombre)
            {
                case "Valor por Default": return "001";
                case "Cristales": return "002";
                case "Partes (Talleres, Refaccionarías o Agencias)": return "003";
                case "Asistencia o Grúas": return "004";
                case "Ambulancias": return "005";
                case "Constructoras": return "006";
                case "Peritos": return "007";
                case "Ajustadores": return "008";
                case "Médico Supervisor": return "009";
                case "Otra": return "010";
                default: return "";
            }
        }
    #endregion
    }

    
}
