/*
 * Part of the Documento web service that turns CFD XML into sale data and cancels issued CFDs.
 * FormarDetalle walks the Concepto nodes of an invoice document and pairs each one, by position,
 * with the matching tax block of a second document to build the sale lines.
 * ParametrizarCancelarCFD reads the cancellation date and comment from a request document, checks
 * company access, and finds the matching CFD in Vigente status. It cancels that CFD through the
 * CFD service, with certificate and PAC data for version 3.3 or without them otherwise, and can
 * render a PDF of the invoice reasons. Both methods rely on fields shared across the partial
 * class, such as xmlAttribute, sfd, cfd, strDb and strRazonesFactura, so the order in which they
 * are set matters.
 */
using System.Collections;
using System.Web;
using System.Web.Services;
using System.Web.Services.Protocols;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Handlers;
using VelleLio.Base.Security;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate.Context;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using System;
using System.Collections.Generic;
using System.Net.Security;
using System.ServiceModel;
using System.Xml;
using System.Xml.Schema;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    public partial class Documento : System.Web.Services.WebService
    {
        /// <summary>
        /// Builds one VentaDetalle per Concepto in xml, in document order, and attaches the taxes
        /// of the Articulo at the same position in xmlImpuestosConceptos. The same descuento value
        /// is stored on every line as its prorated global discount. All returned lines belong to
        /// one Venta, whose Detalle is the list itself.
        /// </summary>
        private IList<VentaDetalle> FormarDetalle(XmlDocument xmlImpuestosConceptos, XmlDocument xml, decimal subTotalVenta, decimal totalVenta, decimal descuento)
        {
            // 1-based position of the current Concepto. It becomes the line's Partida and, minus
            // one, the index of the Articulo whose taxes belong to this line, so the third
            // Concepto gets Partida 3 and reads Articulo index 2.
            int a = 1;
            //Detalle
            IList<VentaDetalle> listDetalle = new List<VentaDetalle>();
            // local-name() matches the elements whatever namespace prefix the document uses.
            XmlNodeList listaConceptos = xml.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']");
            // Only the first ArticulosImpuestos node is used below. Its Articulo children must
            // line up in order with the Concepto nodes, because having fewer Articulo nodes than
            // Concepto nodes makes the tax lookup throw.
            XmlNodeList listaImpuestosAConceptos = xmlImpuestosConceptos.SelectNodes("*[local-name()='ArticulosImpuestos']");
            string partida = ""; string cve = ""; string des = ""; string cant = ""; string uni = ""; string imp = ""; string total = ""; string valUnitario = "";
            string numSerie = ""; string lote = ""; string fechaProd = "";
            string np = "", fecha_pedimento = "", aduana = "";
            foreach (XmlNode item in listaConceptos)
            {
                //Conceptos
                VentaDetalle detalle = new VentaDetalle();
                partida = a.ToString();
                // These attributes are read without null checks, so a Concepto missing any of them
                // throws NullReferenceException.
                cve = item.Attributes["noIdentificacion"].Value;
                des = item.Attributes["descripcion"].Value;
                cant = item.Attributes["cantidad"].Value;
                uni = item.Attributes["unidad"].Value;
                imp = item.Attributes["importe"].Value;
                total = item.Attributes["total"].Value;
                valUnitario = item.Attributes["valorUnitario"].Value;
                //comercio exterior
                if (item.SelectSingleNode("*[local-name()='numeroSerie']") != null)
                {
                    numSerie = item.SelectSingleNode("*[local-name()='numeroSerie']").InnerText;
                }
                if (item.SelectSingleNode("*[local-name()='lote']") != null)
                {
                    lote = item.SelectSingleNode("*[local-name()='lote']").InnerText;
                }
                if (item.SelectSingleNode("*[local-name()='fechaProduccion']") != null)
                {
                    fechaProd = item.SelectSingleNode("*[local-name()='fechaProduccion']").InnerText;
                }
                XmlNode informacionAduanera = item.SelectSingleNode("*[local-name()='InformacionAduanera']");

                if (informacionAduanera != null)
                {
                    // xmlAttribute is a class field used here as scratch, and each absent customs
                    // attribute becomes an empty string.
                    xmlAttribute = informacionAduanera.Attributes["numeroPedimento"];
                    np = xmlAttribute != null ? xmlAttribute.Value : string.Empty;

                    xmlAttribute = informacionAduanera.Attributes["fechaPedimento"];
                    fecha_pedimento = xmlAttribute != null ? xmlAttribute.Value : string.Empty;

                    xmlAttribute = informacionAduanera.Attributes["aduana"];
                    aduana = xmlAttribute != null ? xmlAttribute.Value : string.Empty;
                }
                // Customs data is copied only when a pedimento date exists, and that date is
                // parsed to a DateTime here.
                if (fecha_pedimento != "")
                {
                    detalle.AduanaPedimento = np;
                    detalle.Aduana = aduana;
                    detalle.AduanaFecha = Convert.ToDateTime(fecha_pedimento);
                }
                detalle.Articulo = new ArticuloDTO();
                detalle.Articulo.Clave = cve;
                detalle.Articulo.Nombre = des;
                // Quantities and amounts go through decimal.Parse under the current culture, and a
                // non-numeric value throws FormatException.
                detalle.Cantidad1 = decimal.Parse(cant);
                detalle.Cantidad2 = 0;
                if (lote != "") { detalle.Lote = lote; };
                if (fechaProd != "") { detalle.FechaProduccion = Convert.ToDateTime(fechaProd); };
                detalle.CodigoBarra = cve;
                detalle.Descripcion = des;
                detalle.DescuentoGlobalProrrateado = descuento;
                detalle.Partida = int.Parse(partida);
                detalle.Series = numSerie;
                detalle.PrecioBase = decimal.Parse(valUnitario);
                detalle.Subtotal = decimal.Parse(imp);
                detalle.Total = decimal.Parse(total);
                detalle.UnidadMedida1Nombre = uni;

                // Each Impuestos node under this line's Articulo yields one VentaImpuesto, with
                // rate, amount and type read from the Porcentaje, Importe and Tipo elements of its
                // Impuesto child.
                detalle.Impuestos = new List<VentaImpuesto>();
                //Impuestos conceptos
                foreach (XmlNode impuestoi in listaImpuestosAConceptos[0].SelectNodes("*[local-name()='Articulo']")[a - 1].SelectNodes("*[local-name()='Impuestos']"))
                {
                    decimal tasa = 0;
                    decimal importe = 0;
                    string tipo = "";
                    tasa = decimal.Parse(impuestoi.SelectSingleNode("*[local-name()='Impuesto']").SelectSingleNode("*[local-name()='Porcentaje']").InnerText);
                    importe = decimal.Parse(impuestoi.SelectSingleNode("*[local-name()='Impuesto']").SelectSingleNode("*[local-name()='Importe']").InnerText);
                    tipo = impuestoi.SelectSingleNode("*[local-name()='Impuesto']").SelectSingleNode("*[local-name()='Tipo']").InnerText;
                    VentaImpuesto impuesto = new VentaImpuesto();
                    impuesto.Tasa = tasa;
                    impuesto.Importe = importe;
                    impuesto.Tipo = tipo;
                    detalle.Impuestos.Add(impuesto);
                }

                // Only the first line gets a Venta. After the loop, that Venta's Detalle is
                // pointed back at the full list.
                if (a == 1) { detalle.Venta = new Venta(); }

                listDetalle.Add(detalle);
                a++;
            }
            // Requires at least one Concepto, because an empty list makes this indexing throw
            // ArgumentOutOfRangeException.
            listDetalle[0].Venta.Detalle = listDetalle;
            return listDetalle;
        }

        /// <summary>
        /// Método para parametrizar los datos base para la cancelacion
        /// </summary>
        private void ParametrizarCancelarCFD(XmlDocument CFD, bool bCrearTransaccion = false, bool validarModulo = true)
        {
            // Records whether this call opened its own transaction, because only then does the end
            // of the method unbind the session and commit.
            bool bHayTransaccionManual = false;

            // fechaCancelacion is required on the Comprobante root: a missing attribute throws
            // NullReferenceException and an unparsable one throws FormatException. The optional
            // comentario falls back to an empty string.
            DateTime? dtFechaCancelacion = DateTime.Parse
                     (CFD.SelectSingleNode("*[local-name()='Comprobante']").Attributes["fechaCancelacion"].Value);

            string strComentario = CFD.SelectSingleNode("*[local-name()='Comprobante']").Attributes["comentario"] != null ?
                CFD.SelectSingleNode("*[local-name()='Comprobante']").Attributes["comentario"].Value : "";
            // Resets the shared error list on every call.
            errores = new List<string>();

            // Called with the incoming document ahead of every use below of strDb, iEmp and the
            // folio fields.
            DatosConexion(CFD);

            if (bCrearTransaccion)
            {
                // With bCrearTransaccion, a transaction is opened on strDb and its session is
                // bound to NHibernate's current-session context.
                VelleLio.Base.Data.NHibernateHelper.Instance.BeginTransactionOn(strDb);
                CurrentSessionContext.Bind(VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(strDb));
                bHayTransaccionManual = true;
            }
            // Services are fetched by name from the Spring application context, and each as-cast
            // yields null if the object has another type.
            Spring.Context.IApplicationContext objectFactory = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serSFD = objectFactory.GetObject("ServiciosSerieFolioDocumento") as IServiciosSerieFolioDocumento;
            IServiciosVenta servVenta = objectFactory.GetObject("ServiciosVenta") as IServiciosVenta;
            IServiciosCFD serCFD = objectFactory.GetObject("ServiciosCFDWS") as IServiciosCFD;
            IServiciosEmpresa serEmp = (IServiciosEmpresa)objectFactory.GetObject("ServiciosEmpresa");
            var serBase = (IServiciosBaseDatos)objectFactory.GetObject("ServiciosBaseDatos");

            // Company access is checked before anything is read or changed, and a failed check
            // aborts with a VelleLioException.
            if (!serEmp.ValidarAcceso(iEmp, 11, validarModulo))
                throw new VelleLioException("La clave de acceso a la Empresa no es válida.");

            // Called here, ahead of the uses of sfd below.
            AsignarInfoSerieFolioDocumento();

            emisor = serEmp.ObtenerEmpresaComoEmisorCFD(iEmp, false);
            strEmiRfc = emisor.Rfc;

            // The lookup asks for Vigente status. A null result raises the exception below, whose
            // message lists the parameters used.
            cfd = serCFD.ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion,
                VelleLio.CFD.Documentos.EstatusDoc.Vigente, (VelleLio.CFD.Core.TipoComprobante)iTipo);

            if (cfd == null) { throw new VelleLioException("El CFD a cancelar no existe o hubo un problema con los parámetros: \nEmisor: " + strEmiRfc + "\nFolio: " + strSerie + strFolio + "\nNo. de Aprobación SAT: " + iNoAprobacion + "\nAño de Aprobación SAT: " + iAnoAprobacion + "\n"); }

            // The report template path is SystemUrl + RutaFacturas + the series' FormatoImpresion
            // + ".rpx". The logo path stays empty unless the logo file exists under the company
            // root, branch id and series id folders.
            strRutaRpx = pathSettings.SystemUrl + pathSettings.RutaFacturas + sfd.FormatoImpresion + ".rpx";
            strLogotipoRpx = "";
            if (serEmp.ExisteLogotipoEnRutaSistema(sfd.NombreLogotipo, pathSettings.SystemUrl + pathSettings.RutaRaizEmpresa + sfd.Sucursal.Id + @"\" + sfd.Id + @"\" + pathSettings.RutaLogotipos))
            { strLogotipoRpx = pathSettings.SystemUrl + pathSettings.RutaRaizEmpresa + sfd.Sucursal.Id + @"\" + sfd.Id + @"\" + pathSettings.RutaLogotipos + sfd.NombreLogotipo; }

            // Zero approval number and zero approval year mark a version 3.3 document, which is
            // cancelled with a certificate, a key and PAC credentials. Any other document is
            // cancelled with those arguments empty.
            if (cfd.NoAprobacion == 0 && cfd.AnoAprobacion == 0)
            {//CFD versión 3.3
                #region CFD v33
                string Cer = "", Key = "", strUsuarioPac = "", strUrlPac = "";
                bool bUsarDatosPruebaPAC = false;

                #region Asignar CSD
                // The certificate and key come either from the series folder tree (database id,
                // company, branch, series) or, when the series uses the company certificate, from
                // the company certificate folder. Both paths set the shared passPac field, but
                // only the company path Base64-encodes the stored password first, and it picks the
                // first or second PAC by PacUnoSeleccionado.
                if (!sfd.UtilizaCertificadoEmpresa)
                {//Cer y Key de configuración
                    Cer = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + @"\" + iEmp + @"\" + iSuc + @"\" + sfd.Id + @"\" +
                          pathSettings.RutaCertificados + cdsVigente.RutaCer;
                    Key = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + @"\" + iEmp + @"\" + iSuc + @"\" + sfd.Id + @"\" +
                          pathSettings.RutaCertificados + cdsVigente.RutaKey;
                    strUrlPac = servVenta.obtenerPACById(sfd.Pac).Value;
                    strUsuarioPac = sfd.UsuarioPac;
                    passPac = sfd.UsuarioPassPac;
                    bUsarDatosPruebaPAC = sfd.UsarDatosPruebaPAC;
                }
                else
                {//Cer, key y nombre del PAC de la empresa emisora seleccionado
                    Empresa empPac = serSFD.ObtenerPacEmpresa(iEmp);

                    Cer = pathSettings.SystemUrl + "CertificadosEmpresas_SAT\\" + empPac.Certificado;
                    Key = pathSettings.SystemUrl + "CertificadosEmpresas_SAT\\" + empPac.ClavePrivada;
                    strUrlPac = servVenta.obtenerPACById(empPac.PacUnoSeleccionado ? empPac.Pac : empPac.Pac2).Value;
                    strUsuarioPac = empPac.UsuarioPac;
                    passPac = EncryptionHelper.Base64Encode(empPac.UsuarioPassPac);
                    bUsarDatosPruebaPAC = empPac.UsarDatosPruebaPAC;
                }
                #endregion

                int esCancelableTyc = 0;
                // Once past the cutoff in this condition, the SAT status is queried first, so a
                // non-cancelable document stops before Cancelar is reached.
                if (DateTime.Now > new DateTime(2018, 11, 1))
                {
                    var objEstadoCfdiSat = serCFD.VerificarEstadoCfdiPAC(cfd.Emisor.Rfc, cfd.Receptor.Rfc, cfd.Total,
                                                                         cfd.UUID, usuarioPac);

                    if (objEstadoCfdiSat.Estado.ToLower() == "vigente")
                    {
                        // Lowercasing and removing vowel accents lets "Cancelable sin aceptación"
                        // match "cancelable sin aceptacion", which gives 5. Any other answer, or a
                        // status other than vigente, leaves esCancelableTyc at 0.
                        switch ((objEstadoCfdiSat.EsCancelable.ToLower().Replace("á", "a")
                                                                       .Replace("é", "e")
                                                                       .Replace("í", "i")
                                                                       .Replace("ó", "o")
                                                                       .Replace("ú", "u")))
                        {
                            case "no cancelable":
                                throw new VelleLioException("El SAT indica que el Cfdi no es cancelable");

                            case "cancelable con aceptacion":
                                esCancelableTyc = 1;
                                break;

                            case "cancelable sin aceptacion":
                                esCancelableTyc = 5;
                                break;
                        }
                    }
                }

                serCFD.Cancelar(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, "Cancelado desde la interfaz del SuperADMINISTRADOR.", strRutaRpx, strLogotipoRpx, strRutaAlmacen, Cer, Key, strContrasenaCSD, strUrlPac, strUsuarioPac, passPac, "", dtFechaCancelacion, strComentario, 0, false, "", false, "", bUsarDatosPruebaPAC, "02", "", false);

                //Actualizar Estado CFDI
                if (esCancelableTyc > 0)
                {
                    // The 1 or 5 recorded earlier is written to tblCFD.estatusCanceladoSAT for
                    // this CFD, inside the current transaction of sm.currentDataBase. Nothing is
                    // written when the value stayed 0.
                    serBase.ExecuteNonQuery("update tblCFD set estatusCanceladoSAT = " + esCancelableTyc + " where id = " + cfd.Id + "", VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase));
                }
                #endregion
            }
            else
            {//Es un CFD 3.2
                // Same cancellation call, but with empty certificate, key and PAC arguments and
                // the test-PAC flag off.
                serCFD.Cancelar(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, "Cancelado desde la interfaz del SuperADMINISTRADOR.", strRutaRpx, strLogotipoRpx, strRutaAlmacen, "", "", "", "", "", "", "", dtFechaCancelacion, strComentario, 0, false, "", false, "", false, "", "", false);
            }

            //Razones de factura 
            if (sfd != null)
            {
                // strRazonesFactura holds the series' reasons text at this point and is
                // overwritten with the PDF path once the PDF is generated. If sfd is null, the
                // field keeps whatever value it had before.
                strRazonesFactura = sfd.RazonesComprobantes;
            }

            if (!String.IsNullOrEmpty(strRazonesFactura))
            {
                XmlDocument oDocXmlCfdiVerificado = new XmlDocument();
                // The stored XML of the CFD is parsed again to extract the inner XML of any
                // Addenda, which is passed to the PDF generator and stays empty when absent.
                oDocXmlCfdiVerificado.LoadXml(cfd.ArchivoXML);

                string sAddenda = string.Empty;
                xmlNode = oDocXmlCfdiVerificado.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Addenda']");
                if (xmlNode != null)
                {
                    sAddenda = xmlNode.InnerXml;
                }
                string nomarchivopdf = string.Empty;
                string strLocationFile = string.Empty;

                if (cfd.NoAprobacion == 0 && cfd.AnoAprobacion == 0) //es una venta tipo CFD 3.3.
                {
                    // Requires idEmpresa and idSucursal in the HTTP session, and a missing key
                    // throws. The generator fills nomarchivopdf and strLocationFile through ref.
                    servVenta.GenerarEsquema70Razonado(strRutaRpx, strRutaAlmacen, sAddenda, strLogotipoRpx,
                                    ref nomarchivopdf, ref strLocationFile, 1, cfd.ArchivoXML, strRazonesFactura, "", "", "", "", "", Convert.ToDateTime(dtFechaCancelacion), int.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()), cfd.Id, "", "", 0, 0, false, false, false, null, cfd);
                    // Backslashes become forward slashes, so with RutaDoctosEmitidos "Docs\",
                    // location "1\2\" and name "A10" the result is "Docs/1/2/A10.pdf".
                    strRazonesFactura = this.pathSettings.RutaDoctosEmitidos.Replace("\\", "/") + strLocationFile.Replace("\\", "/") + nomarchivopdf + ".pdf";
                }
                else
                {
                    // Documents that are not version 3.3 use the schema 60 generator with matching
                    // inputs.
                    servVenta.GenerarEsquema60Razonado(strRutaRpx, strRutaAlmacen, sAddenda, strLogotipoRpx,
                                ref nomarchivopdf, ref strLocationFile, 1, cfd.ArchivoXML, strRazonesFactura, "", "", "", "", "", Convert.ToDateTime(dtFechaCancelacion), int.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()), cfd.Id, "", "", 0, 0, false, "", false, false, "", "");
                    strRazonesFactura = this.pathSettings.RutaDoctosEmitidos.Replace("\\", "/") + strLocationFile.Replace("\\", "/") + nomarchivopdf + ".pdf";
                }
            }
            if (bHayTransaccionManual)
            {
                // The session is unbound, and its transaction committed only if still active, only
                // when this call opened it. An exception thrown earlier skips this block, so
                // nothing is committed here.
                var session = CurrentSessionContext.Unbind(VelleLio.Base.Data.NHibernateHelper.Instance.GetSessionFrom(strDb).SessionFactory);
                if (session.Transaction.IsActive) VelleLio.Base.Data.NHibernateHelper.Instance.CommitTransactionOn(strDb);
            }
        }
    }
}
