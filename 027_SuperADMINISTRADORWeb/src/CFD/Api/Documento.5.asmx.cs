/*
 * Turns an incoming comprobante XML into a stored fiscal document through one long private method
 * of the Documento web service class. The method reads header, receiver, concept and tax data by
 * local-name XPath, so any namespace prefix matches. It combines that data with the issuing
 * company, branch and series settings, which it gets through services registered in the Spring
 * context. It builds an addenda string from a generic extra-information object plus the one client
 * addenda picked by the Addenda node's tipo attribute. Everything goes to servCFD.Guardar;
 * afterwards the method trims the saved XML, runs post-save service calls, confirms the document
 * exists, mails it and may render a reasons PDF.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.Services;
using System.Web.Configuration;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.CFD;
using VelleLio.CFD.Core;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Web.CFD;
using System.Security.Cryptography;
using VelleLio.Infraestructure.Core;
using Org.BouncyCastle.OpenSsl;
using Org.BouncyCastle.Security;
using System.ServiceModel;
using VelleLio.CFD.Core.Complementos;

using Ionic.Zip;
using ClosedXML.Excel;
using VelleLio.CFD.Core.Addendas.VelleLio;
using VelleLio.CFD.Core.Addendas.Wellario;
using VelleLio.CFD.Core.Addendas.Pepsico;
using VelleLio.CFD.Core.Addendas.Soriana;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    public partial class Documento : System.Web.Services.WebService
    {
         #region Metodos Privados

        /// <summary>
        /// bCrearTransaccion makes the method open an NHibernate transaction on strDb and bind its
        /// session. validarModulo controls both the module-access check and the XSD check of the
        /// incoming XML. When iEmpresa is above zero, iEmpresa and iSucursal replace iEmp and iSuc,
        /// but only in the certificate paths. iCom goes unchanged to Guardar. A non-empty addenda
        /// string replaces the serialized generic information at the start of the addenda text. The
        /// method returns true only for a preview. Any other run that reaches the end, or a root
        /// element other than Comprobante, returns false, and validation failures throw.
        /// </summary>
        private bool ParametrizarGenerarCFD(XmlDocument CFD, bool bCrearTransaccion = false, bool validarModulo = true, int iEmpresa = 0, int iSucursal = 0, int iDocto = 0
            ,long iCom = 0, string addenda = "")
        {
            // Set only when this call opened the transaction. The unbind-and-commit block near the
            // end checks it, so a caller that manages its own transaction (bCrearTransaccion
            // false) is never committed from here.
            bool bUsaTransaccion = false;
            // Stays empty unless a client addenda branch sets it: the FormarAddendaBrinovo branch
            // stores "Brinovo" and the requestForPayment branch stores its tipo value. After the
            // save it is passed to AgregarCadenaOriginalAddendaWellario together with the document
            // keys.
            string clienteAddenda = "";

            // Filled after the save from the expedition branch's company and used only by the
            // reasons-PDF generation. It stays 0 when the branch or its Empresa is null.
            int idEmpresa = 0;
            string moneda;
            string tipoCambio;
            string metodoPago;
            string numCtaPago;
            // Both lists are recreated on every call, so messages from an earlier document on the
            // same instance don't carry over. In this method only the mail failure near the end
            // adds a warning.
            errores = new List<string>();
            warnings = new List<string>();

            // Called before the transaction is opened and before any header data is read. The
            // strDb used by BeginTransactionOn and the class fields read below are first used
            // after this call.
            DatosConexion(CFD);

            if (bCrearTransaccion)
            {
                // The session for strDb is bound to NHibernate's current-session context right
                // after the transaction starts. Code that asks that context for a session during
                // this request then gets the transactional one. The session is unbound, and the
                // transaction committed, only in the final block of a non-preview run.
                NHibernateHelper.Instance.BeginTransactionOn(strDb);
                NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
                bUsaTransaccion = true;
            }

            // Every service is resolved from the Spring application context by object name. A name
            // missing from the configuration makes GetObject throw here, before any XML is read.
            // The CFD service is resolved under the name ServiciosCFDWS.
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento servicio = ((IServiciosSerieFolioDocumento)ctx.GetObject("ServiciosSerieFolioDocumento"));
            IServiciosEmpresa servEmpresa = ((IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa"));
            IServiciosSucursal servSucursal = ((IServiciosSucursal)ctx.GetObject("ServiciosSucursal"));
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD servCFD = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD)ctx.GetObject("ServiciosCFDWS");
            IServiciosConfiguracionGlobal servConfg = (IServiciosConfiguracionGlobal)ctx.GetObject("ServiciosConfiguracionGlobal");
            IServiciosTipoComprobanteVenta servTipoComprobanteVenta = (IServiciosTipoComprobanteVenta)ctx.GetObject("ServiciosTipoComprobanteVenta");
            IServiciosVenta servVenta = (IServiciosVenta)ctx.GetObject("ServiciosVenta");

            if (validarModulo)
            {
                // Checks access for company iEmp with the fixed arguments 11 and true. A false
                // result aborts with VelleLioException before any document data is touched. When
                // validarModulo is false this check is skipped, and so is the XSD validation
                // further down.
                if (!servEmpresa.ValidarAcceso(iEmp, 11, true))
                    throw new VelleLioException("La clave de acceso a la Empresa no es válida.");
            }

            #region Declaración Variables
            // Each expression matches elements by local-name() only, so nodes are found whatever
            // namespace or prefix the sender used. All paths start from the Comprobante root
            // element, which the check below requires.
            string xpathexp = "*[local-name()='Comprobante']/*[local-name()='Receptor']";
            string xpathexpdom = "*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']";
            // The PersonaEmbarcar paths are used only to fill the shipping-person part of the
            // generic extra information. That happens only when at least one issuer extra value is
            // present.
            string xpathexppv = "*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']";
            string xpathexppvdom = "*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']";
            string xpathexptra = "*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']";
            string xpathexpimp = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']";
            string xpathexpimp2 = "*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion']";
            string xpathexpmon = "*[local-name()='Comprobante']/*[local-name()='Moneda']";
            // Pagare and Observaciones are read as plain inner text. Addenda and Complemento are
            // inspected through their tipo attribute to choose a client-specific builder.
            string xpathexpPag = "*[local-name()='Comprobante']/*[local-name()='Pagare']";
            string xpathexpObs = "*[local-name()='Comprobante']/*[local-name()='Observaciones']";
            string xpathexpAdd = "*[local-name()='Comprobante']/*[local-name()='Addenda']";
            string xpathexpCom = "*[local-name()='Comprobante']/*[local-name()='Complemento']";

            // Issuer address parts start empty. The block after the company lookup fills them from
            // the company address or resets them, with a postal code fallback of "0".
            string calleEmisor = "";
            string municipioEmisor = "";
            string estadoEmisor = "";
            string paisEmisor = "";
            string noExtEmisor = "";
            string noIntEmisor = "";
            string coloniaEmisor = "";
            string cpEmisor = "";
            string locEmisor = "";
            string refEmisor = "";
            string webEmisor = "";
            string tellocEmisor = "";
            string telDomExpedicion = "";

            // Expedition address parts are filled from the branch's own address only when the
            // branch does not use the company address. Otherwise they are sent to Guardar empty,
            // with postal code "0".
            string calleExpedicion = "";
            string municipioExpedicion = "";
            string estadoExpedicion = "";
            string paisExpedicion = "";
            string cpExpedicion = "";
            string noExtExpedicion = "";
            string noIntExpedicion = "";
            string coloniaExpedicion = "";
            string locExpedicion = "";
            string refExpedicion = "";

            // Receiver fields are taken directly from the Receptor node and its Domicilio child in
            // the incoming XML.
            string rfcRec = "";
            string nomRec = "";
            string calleRec = "";
            string municipioRec = "";
            string estadoRec = "";
            string paisRec = "";
            string noExteRec = "";
            string noInteRec = "";
            string coloniaRec = "";
            string cpRec = "";
            string locRec = "";
            string refRec = "";

            // campoUno to campoCuatro are overwritten for each concept in the loop below. The
            // values left after the loop belong to the last concept, but each concept's own values
            // are stored in its array.
            string campoUno = "";
            string campoDos = "";
            string campoTres = "";
            string campoCuatro;
            string nombreMoneda = "";
            string pdfPagare;
            string pdfObservaciones;

            // Three positional lists go to Guardar: concepts as 20-slot arrays, transferred taxes
            // as {impuesto, importe, tasa}, and withheld taxes as {impuesto, importe}. The addenda
            // and complement builders read these lists by index.
            List<string[]> listaConceptos = new List<string[]>();
            List<string[]> listaImpuestos = new List<string[]>();
            List<string[]> listaImpuestosRet = new List<string[]>();

            XmlAttribute intento;
            XmlNodeList nodesConceptos;
            XmlNodeList nodesImpuestos;
            XmlNodeList nodesImpuestosRet;
            XmlNode nodeMoneda;
            XmlNode nodePagare;
            XmlNode nodeObservaciones;
            XmlNode nodeAddenda;

            // The certificate and key paths and the CSD password go to Guardar. cadenaAddenda
            // receives the saved XML text after Guardar and is passed to the reasons-PDF
            // generation.
            string rutaCer;
            string rutaPFX;
            string contrasena;
            string cadenaAddenda = "";
            #endregion

            #region Llenado de Variables Generales
            // The whole body runs only when the root element's local name is Comprobante. Any
            // other root skips all reading, saving and mailing, and the method falls through to
            // return false.
            if (CFD.DocumentElement.LocalName == "Comprobante")
            {
                // formaDePago must be present on the root. Blank or whitespace-only text throws
                // CFDException before any service call beyond the access check.
                XmlAttribute xmlAttribute = CFD.DocumentElement.Attributes["formaDePago"];
                string formaPago = xmlAttribute.Value;
                if (formaPago.Trim() == "")
                {
                    throw new VelleLio.CFD.CFDException("Debe indicar la forma de pago.");
                }
                xmlAttribute = CFD.DocumentElement.Attributes["condicionesDePago"];
                string condiciones = xmlAttribute != null ? xmlAttribute.Value : "";
                // subTotal falls back to "0" when absent, and descuento, motivoDescuento and
                // condicionesDePago fall back to empty text. total has no fallback, so the
                // attribute must exist.
                string subtotal = CFD.DocumentElement.Attributes["subTotal"] != null ? CFD.DocumentElement.Attributes["subTotal"].Value : "0";
                xmlAttribute = CFD.DocumentElement.Attributes["descuento"];
                string descuento = xmlAttribute != null ? xmlAttribute.Value : "";
                xmlAttribute = CFD.DocumentElement.Attributes["motivoDescuento"];
                string motivoDescuento = xmlAttribute != null ? xmlAttribute.Value : "";
                string total = CFD.DocumentElement.Attributes["total"].Value;
                xmlAttribute = CFD.DocumentElement.Attributes["metodoDePago"];
                metodoPago = xmlAttribute != null ? xmlAttribute.Value : "";

                // The account number is looked up as numCtaPago first. If that is missing or empty
                // it is looked up as NumCtaPago, so either spelling is accepted, and the
                // lower-case one wins when both are set.
                xmlAttribute = CFD.DocumentElement.Attributes["numCtaPago"];
                numCtaPago = xmlAttribute != null ? xmlAttribute.Value : "";

                if (String.IsNullOrEmpty(numCtaPago))
                {
                    xmlAttribute = CFD.DocumentElement.Attributes["NumCtaPago"];
                    numCtaPago = xmlAttribute != null ? xmlAttribute.Value : "";
                }
                // The year comes from the class field strFecha, not from an XML attribute. From
                // 2012 on, metodoDePago is required. For example, a strFecha of 2011-12-31 lets it
                // be empty, while any 2012 date with no metodoDePago throws.
                if (Convert.ToDateTime(strFecha).Year >= 2012)
                {
                    if (String.IsNullOrEmpty(metodoPago))
                    {
                        throw new VelleLioException("Debe indicar el atributo metodoDePago al Nodo Comprobante.");
                    }
                }
                // If esVistaPrevia is present it must be text bool.Parse accepts ("true" or
                // "false", any case), or the call throws. A preview still calls Guardar, mails and
                // renders reasons. It then returns true before the final transaction block.
                bool vistaPrevia = CFD.DocumentElement.Attributes["esVistaPrevia"] != null ? bool.Parse(CFD.DocumentElement.Attributes["esVistaPrevia"].Value) : false;

                // The issuer's RFC is copied into strEmiRfc. That value identifies the document in
                // the duplicate check before the save, in the saved file name, in the post-save
                // calls and in the confirmation lookup.
                emisor = servEmpresa.ObtenerEmpresaComoEmisorCFD(iEmp, false);

                strEmiRfc = emisor.Rfc;
                string nomEmisor = emisor.Nombre;
                string curpEmisor = emisor.Curp;
                moneda = "";
                tipoCambio = "";
                string textoCentavos = "";

                // When the company has no address record, every issuer address field becomes empty
                // text and the postal code becomes "0". A present record is copied field by field.
                if (emisor.Direccion != null)
                {
                    calleEmisor = emisor.Direccion.Calle;
                    municipioEmisor = emisor.Direccion.Municipio;
                    estadoEmisor = emisor.Direccion.EstadoNombre;
                    paisEmisor = emisor.Direccion.PaisNombre;
                    noExtEmisor = emisor.Direccion.NumeroExterior;
                    noIntEmisor = emisor.Direccion.NumeroInterior;
                    coloniaEmisor = emisor.Direccion.Colonia;
                    locEmisor = emisor.Direccion.Ciudad;
                    refEmisor = emisor.Direccion.EntreCalle;
                    // A null postal code becomes "0". Any other value is converted with ToString,
                    // so Guardar gets text either way.
                    cpEmisor = emisor.Direccion.CodigoPostal!=null?emisor.Direccion.CodigoPostal.ToString():"0";
                    webEmisor = emisor.Direccion.Internet;
                    tellocEmisor = emisor.Direccion.Telefono;
                }
                else
                {
                    calleEmisor = String.Empty;
                    municipioEmisor = String.Empty;
                    estadoEmisor = String.Empty;
                    paisEmisor = String.Empty;
                    cpEmisor = "0";
                    noExtEmisor = String.Empty;
                    noIntEmisor = String.Empty;
                    coloniaEmisor = String.Empty;
                    locEmisor = String.Empty;
                    refEmisor = String.Empty;
                    webEmisor = String.Empty;
                    tellocEmisor = String.Empty;
                }

                //Lugar de expedición
                Sucursal sucExpedicion = servSucursal.ObtenerExpedidorPorEmpresa(iEmp, iSuc);
                //Domicilio Sucursal que expide
                if (!sucExpedicion.EsEmpDom)
                {
                    // Reached only when the branch's EsEmpDom flag is false. A new Sucursal
                    // carrying just the Id is enough for the address lookup. A missing address
                    // record empties the fields, as when the flag is true.
                    Direccion dirExpedicion = servSucursal.ObtenerSucursalDireccion(new Sucursal { Id = sucExpedicion.Id });
                    if (dirExpedicion != null)
                    {
                        calleExpedicion = dirExpedicion.Calle;
                        municipioExpedicion = dirExpedicion.Municipio;
                        estadoExpedicion = dirExpedicion.EstadoNombre;
                        paisExpedicion = dirExpedicion.PaisNombre;
                        noExtExpedicion = dirExpedicion.NumeroExterior;
                        noIntExpedicion = dirExpedicion.NumeroInterior;
                        coloniaExpedicion = dirExpedicion.Colonia;
                        locExpedicion = dirExpedicion.Ciudad;
                        refExpedicion = dirExpedicion.EntreCalle;
                        cpExpedicion = dirExpedicion.CodigoPostal!=null?dirExpedicion.CodigoPostal.ToString():"0";
                        telDomExpedicion = dirExpedicion.Telefono;
                    }
                    else
                    {
                        calleExpedicion = String.Empty;
                        municipioExpedicion = String.Empty;
                        estadoExpedicion = String.Empty;
                        paisExpedicion = String.Empty;
                        cpExpedicion = "0";
                        noExtExpedicion = String.Empty;
                        noIntExpedicion = String.Empty;
                        coloniaExpedicion = String.Empty;
                        locExpedicion = String.Empty;
                        refExpedicion = String.Empty;
                        telDomExpedicion = String.Empty;
                    }
                }
                else
                {
                    // When EsEmpDom is true the expedition fields are sent empty with postal code
                    // "0". Guardar receives the EsEmpDom flag next to them.
                    calleExpedicion = String.Empty;
                    municipioExpedicion = String.Empty;
                    estadoExpedicion = String.Empty;
                    paisExpedicion = String.Empty;
                    cpExpedicion = "0";
                    noExtExpedicion = String.Empty;
                    noIntExpedicion = String.Empty;
                    coloniaExpedicion = String.Empty;
                    locExpedicion = String.Empty;
                    refExpedicion = String.Empty;
                    telDomExpedicion = String.Empty;
                }

                // The Receptor node, its rfc attribute, the Domicilio child and its pais attribute
                // must exist, because .Value and .Attributes are read on them without checks. All
                // other receiver attributes fall back to empty text. The e-mail is trimmed and
                // kept in strRecCorreoElectronico for the mailing step at the end.
                rfcRec = CFD.SelectSingleNode(xpathexp).Attributes["rfc"].Value;
                xmlAttribute = CFD.SelectSingleNode(xpathexp).Attributes["nombre"];
                nomRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexp).Attributes["correoElectronico"];
                strRecCorreoElectronico = xmlAttribute != null ? xmlAttribute.Value.Trim() : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["calle"];
                calleRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["municipio"];
                municipioRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["estado"];
                estadoRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                paisRec = CFD.SelectSingleNode(xpathexpdom).Attributes["pais"].Value;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["noExterior"];
                noExteRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["noInterior"];
                noInteRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["colonia"];
                coloniaRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["localidad"];
                locRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["referencia"];
                refRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                xmlAttribute = CFD.SelectSingleNode(xpathexpdom).Attributes["codigoPostal"];
                cpRec = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                string fechaAprob = String.Empty;

                listaConceptos = new List<string[]>();
                // Concepts are read in document order. The array built for each one fixes the slot
                // layout that every later builder indexes into.
                nodesConceptos = CFD.SelectNodes(xpathexptra);
                int indiceConcepto = 0;
                foreach (XmlNode CFDconceptos in nodesConceptos)
                {
                    // indiceConcepto starts at 1 and is stored as text in slot 6, so the first
                    // Concepto is "1", the second "2", and so on.
                    indiceConcepto++;
                    xmlAttribute = CFDconceptos.Attributes["unidad"];
                    string unidad = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    xmlAttribute = CFDconceptos.Attributes["porcentajeDescuento"];
                    string porcentajeDesc = xmlAttribute != null ? xmlAttribute.Value : String.Empty;

                    // Uses the same 2012 rule as metodoDePago: from that year on every concept
                    // needs a non-empty unidad, and a single missing one aborts the whole
                    // document.
                    if (Convert.ToDateTime(strFecha).Year >= 2012)
                    {
                        if (String.IsNullOrEmpty(unidad))
                        {
                            throw new VelleLioException("Todos los conceptos deben de tener el atributo unidad.");
                        }
                    }

                    xmlAttribute = CFDconceptos.Attributes["noIdentificacion"];
                    string noId = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    xmlAttribute = CFDconceptos.Attributes["total"];
                    string importeTotal = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    xmlAttribute = CFDconceptos.Attributes["subTotal"];
                    string importeSubtotal = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    xmlAttribute = CFDconceptos.Attributes["valorUnitarioBruto"];
                    string VUNroBruto = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    xmlAttribute = CFDconceptos.Attributes["campoUno"];
                    campoUno = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    xmlAttribute = CFDconceptos.Attributes["campoDos"];
                    campoDos = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    xmlAttribute = CFDconceptos.Attributes["campoTres"];
                    campoTres = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    xmlAttribute = CFDconceptos.Attributes["campoCuatro"];
                    campoCuatro = xmlAttribute != null ? xmlAttribute.Value : String.Empty;

                    //Informacion aduanera
                    string pedimento = String.Empty;
                    // fechaPed stays null, not empty, when the concept has no InformacionAduanera
                    // child, so slot 8 can hold null. When the node exists but lacks the
                    // attribute, the slot gets empty text instead.
                    string fechaPed = null;
                    string aduana = String.Empty;
                    XmlNode nodoAduana = CFDconceptos.SelectSingleNode("*[local-name()='InformacionAduanera']");
                    if (nodoAduana != null)
                    {
                        xmlAttribute = nodoAduana.Attributes["numeroPedimento"];
                        pedimento = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                        xmlAttribute = nodoAduana.Attributes["fechaPedimento"];
                        fechaPed = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                        xmlAttribute = nodoAduana.Attributes["aduana"];
                        aduana = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    }

                    //Cuenta predial
                    string cuentaPredial = String.Empty;
                    XmlNode nodoCuentaPredial = CFDconceptos.SelectSingleNode("*[local-name()='CuentaPredial']");
                    if (nodoCuentaPredial != null)
                    {
                        xmlAttribute = nodoCuentaPredial.Attributes["numero"];
                        cuentaPredial = xmlAttribute != null ? xmlAttribute.Value : String.Empty;
                    }

                    // A missing or empty valorUnitarioBruto falls back to valorUnitario. Slot 19
                    // therefore carries the gross unit value whenever valorUnitario exists, and
                    // that attribute is required on the next line anyway.
                    if (String.IsNullOrEmpty(VUNroBruto))
                    {
                        VUNroBruto = CFDconceptos.Attributes["valorUnitario"].Value;
                    }

                    // Slot layout: 0 cantidad, 1 descripcion, 2 valorUnitario, 3 importe, 4
                    // unidad, 5 noIdentificacion, 6 position, 7 pedimento, 8 fechaPedimento, 9
                    // aduana, 10 cuenta predial, 11 empty, 12-15 campoUno-campoCuatro, 16
                    // porcentajeDescuento, 17 total, 18 subTotal, 19 gross unit value. cantidad,
                    // descripcion, valorUnitario and importe must exist. Reordering slots breaks
                    // the later builders.
                    string[] concepto = {  CFDconceptos.Attributes["cantidad"].Value, 
                                    CFDconceptos.Attributes["descripcion"].Value, 
                                    CFDconceptos.Attributes["valorUnitario"].Value, 
                                    CFDconceptos.Attributes["importe"].Value,
                                    unidad, noId, indiceConcepto.ToString(), 
                                    pedimento, fechaPed, aduana, cuentaPredial, "", campoUno, campoDos, campoTres, campoCuatro,   
                                    porcentajeDesc, importeTotal, importeSubtotal, VUNroBruto
                                        };
                    listaConceptos.Add(concepto);
                }
                //Impuestos
                listaImpuestos = new List<string[]>();
                // Each Traslado must carry impuesto, importe and tasa attributes. The values stay
                // as text; builders parse them only when their addenda or complement needs totals.
                nodesImpuestos = CFD.SelectNodes(xpathexpimp);
                if (nodesImpuestos != null)
                {
                    foreach (XmlNode CFDimpuestos in nodesImpuestos)
                    {
                        string[] impuesto = { CFDimpuestos.Attributes["impuesto"].Value, CFDimpuestos.Attributes["importe"].Value, CFDimpuestos.Attributes["tasa"].Value };
                        listaImpuestos.Add(impuesto);
                    }
                }
                //Impuestos Retenidos
                listaImpuestosRet = new List<string[]>();
                // Withheld taxes keep only the impuesto name and importe, so code reading
                // listaImpuestosRet reads indexes 0 and 1 only.
                nodesImpuestosRet = CFD.SelectNodes(xpathexpimp2);
                if (nodesImpuestosRet != null)
                {
                    foreach (XmlNode CFDimpuestosRet in nodesImpuestosRet)
                    {
                        string[] impuestoRet = { CFDimpuestosRet.Attributes["impuesto"].Value, CFDimpuestosRet.Attributes["importe"].Value };
                        listaImpuestosRet.Add(impuestoRet);
                    }
                }
                //Sucursal
                AsignarInfoSerieFolioDocumento();

                if (validarModulo)
                {
                    try
                    {
                        string esquema1 = "";
                        // A schema path is set only when strEsquema is "60". For any other value
                        // the path stays empty and XSD validation is skipped, even with
                        // validarModulo true.
                        if (strEsquema.Equals("60"))
                        {
                            esquema1 = System.AppDomain.CurrentDomain.BaseDirectory + "\\CFD\\Schemas\\cfd_comprobante.xsd";
                        }

                        String targetNS = "http://tempuri.org/";
                        
                        if (!String.IsNullOrEmpty(esquema1))
                        {
                            // CFD.InnerXml is the whole document text, checked against
                            // cfd_comprobante.xsd under the application's CFD\Schemas folder. Any
                            // exception from the check is rethrown below as VelleLioException with
                            // the original message.
                            Tools.ValidarXMlConXSD("", esquema1, targetNS, CFD.InnerXml);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new VelleLioException("Error al validar con esquema: " + ex.Message);
                    }
                }

                //Moneda y Tipo de Cambio
                nodeMoneda = CFD.SelectSingleNode(xpathexpmon);
                // With a Moneda node, nombreMoneda falls back to "Pesos" only when its attribute
                // is missing. With no node, nombreMoneda keeps its initial empty text. Any
                // non-empty tipoMoneda later marks the currency as foreign.
                if (nodeMoneda != null)
                {
                    intento = nodeMoneda.Attributes["tipoCambio"];
                    tipoCambio = intento != null ? intento.Value : String.Empty;
                    intento = nodeMoneda.Attributes["textoCentavos"];
                    textoCentavos = intento != null ? intento.Value : String.Empty;
                    intento = nodeMoneda.Attributes["tipoMoneda"];
                    moneda = intento != null ? intento.Value : String.Empty;
                    intento = nodeMoneda.Attributes["nombreMoneda"];
                    nombreMoneda = intento != null ? intento.Value : "Pesos";
                }
                else
                {
                    tipoCambio = String.Empty;
                    textoCentavos = String.Empty;
                    moneda = String.Empty;
                }

                nodeMoneda =null;
                intento = null;
                // Pagare text from the XML wins. The series' Pagare text is used only when the XML
                // gives none, ImprimirPagare is set and the series text is non-empty.
                nodePagare = CFD.SelectSingleNode(xpathexpPag);
                if (nodePagare != null)
                {
                    pdfPagare = nodePagare != null ? nodePagare.InnerText : String.Empty;
                }
                else
                {
                    pdfPagare = String.Empty;
                }

                if (sfd != null && String.IsNullOrEmpty(pdfPagare))
                {
                    if (sfd.ImprimirPagare)
                    {
                        if (!String.IsNullOrEmpty(sfd.Pagare))
                        {
                            pdfPagare = sfd.Pagare;
                        }
                    }
                }

                // Observaciones are resolved the other way round. When the series has
                // ImprimirObservaciones and non-empty text, that text replaces whatever the XML
                // supplied. sfd must be set by this point because it is read here without a null
                // test.
                nodeObservaciones = CFD.SelectSingleNode(xpathexpObs);
                if (nodeObservaciones != null)
                {
                    pdfObservaciones = nodeObservaciones != null ? nodeObservaciones.InnerText : String.Empty;
                }
                else
                {
                    pdfObservaciones = String.Empty;
                }

                if (sfd.ImprimirObservaciones)
                {
                    if (!String.IsNullOrEmpty(sfd.Observaciones))
                    {
                        pdfObservaciones = sfd.Observaciones;
                    }
                }

                //Verificar que no se haya registrado previamente
                cfd = servCFD.ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, VelleLio.CFD.Documentos.EstatusDoc.Vigente, VelleLio.CFD.Core.TipoComprobante.Todos, 0);

                if (cfd != null)
                {
                    throw new VelleLioException("El CFD ya se registró anteriormente.");
                }

                //Ruta .pfx
                if (iEmpresa > 0)
                {
                    rutaCer = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmpresa + "\\" + iSucursal + "\\" + sfd.Id + "\\" + pathSettings.RutaCertificados + cdsVigente.RutaCer;
                    rutaPFX = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmpresa + "\\" + iSucursal + "\\" + sfd.Id + "\\" + pathSettings.RutaCertificados + cdsVigente.RutaKey;
                }
                else
                {
                    rutaCer = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmp + "\\" + iSuc + "\\" + sfd.Id + "\\" + pathSettings.RutaCertificados + cdsVigente.RutaCer;
                    rutaPFX = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmp + "\\" + iSuc + "\\" + sfd.Id + "\\" + pathSettings.RutaCertificados + cdsVigente.RutaKey;
                }

                contrasena = strContrasenaCSD;
                //CFDI
                strRutaRpx = pathSettings.SystemUrl + pathSettings.RutaFacturas + sfd.FormatoImpresion + ".rpx";
                string nombreDoc = sfd.ObtenerTipoDocumento().Imprimir;
                DateTime fecha = Convert.ToDateTime(strFecha);
                decimal subTotal = 0;
                decimal total2 = 0;
                decimal descuent = 0;
                
                // Empty header amounts are skipped, so the decimals stay 0. Non-numeric text
                // throws FormatException from Convert.ToDecimal, which parses with the current
                // culture.
                if (!String.IsNullOrEmpty(subtotal))
                subTotal = Convert.ToDecimal(subtotal);
                if (!String.IsNullOrEmpty(total))
                total2 = Convert.ToDecimal(total);
                if (!String.IsNullOrEmpty(descuento))
                descuent = Convert.ToDecimal(descuento);

                // strLogotipoRpx is cleared first so a value left from an earlier call on this
                // instance is not reused. It is set only when the logo file exists in the series'
                // logo folder under the branch.
                strLogotipoRpx = "";
                if (servEmpresa.ExisteLogotipoEnRutaSistema(sfd.NombreLogotipo,pathSettings.SystemUrl + pathSettings.RutaRaizEmpresa + sfd.Sucursal.Id + "\\" + sfd.Id + "\\" + pathSettings.RutaLogotipos))
                {
                    strLogotipoRpx = pathSettings.SystemUrl + pathSettings.RutaRaizEmpresa + sfd.Sucursal.Id + "\\" + sfd.Id + "\\" + pathSettings.RutaLogotipos + sfd.NombreLogotipo;
                }

                #endregion

                //Addendas
                StringBuilder adp = new StringBuilder("");
                // Written as CumpleReqFiscales of the DSCargaRemisionProv addenda. No other branch
                // reads it.
                String aceptacion = "true";
                
                // Gathers printing extras: issuer extras, shipping person, per-concept free
                // fields, amount in words, notes and the header campoUno to campoVeinticinco
                // attributes. Its serialized form starts the addenda text unless the caller passes
                // addenda. After the save, its node is removed again from the stored XML.
                InformacionAdicionalPuntoDeVenta info = new InformacionAdicionalPuntoDeVenta();

                string Eslogan = sfd.Lema;
                string curpEmisorValue = curpEmisor;
                string internetEmisor = webEmisor;
                string TelefonoValue = tellocEmisor;
                string TelefonoDomicilioExpedicion = telDomExpedicion;
                // The Emisor block is created only when at least one of CURP, web, phone,
                // expedition phone or slogan is non-empty. The PersonaEmbarcar check sits inside
                // this block, so a shipping-person node in the XML is ignored when all five values
                // are empty.
                if (!String.IsNullOrEmpty(curpEmisorValue) || !String.IsNullOrEmpty(internetEmisor) ||
                    !String.IsNullOrEmpty(TelefonoValue) || !String.IsNullOrEmpty(TelefonoDomicilioExpedicion) ||
                    !String.IsNullOrEmpty(Eslogan))
                {
                    info.Emisor = new VelleLio.CFD.Core.Addendas.VelleLio.Emisor();
                    if (!String.IsNullOrEmpty(curpEmisorValue))
                        info.Emisor.Curp = curpEmisorValue;
                    if (!String.IsNullOrEmpty(internetEmisor))
                        info.Emisor.Internet = internetEmisor;
                    if (!String.IsNullOrEmpty(TelefonoValue))
                        info.Emisor.Telefono = TelefonoValue;
                    if (!String.IsNullOrEmpty(TelefonoDomicilioExpedicion))
                        info.Emisor.TelefonoDomicilioExpedicion = TelefonoDomicilioExpedicion;
                    if (!String.IsNullOrEmpty(Eslogan))
                        info.Emisor.Eslogan = Eslogan;
                    if (CFD.SelectSingleNode(xpathexppv) != null)
                    {
                        VelleLio.CFD.Core.Addendas.VelleLio.PersonaEmbarcar per = new VelleLio.CFD.Core.Addendas.VelleLio.PersonaEmbarcar();
                        per.Rfc = CFD.SelectSingleNode(xpathexppv).Attributes["rfc"] != null ? CFD.SelectSingleNode(xpathexppv).Attributes["rfc"].Value : "";
                        per.Nombre = CFD.SelectSingleNode(xpathexppv).Attributes["nombre"] != null ? CFD.SelectSingleNode(xpathexppv).Attributes["nombre"].Value : "";

                        //tUbicacion
                        per.Domicilio = new t_Ubicacion();
                        if (CFD.SelectSingleNode(xpathexppvdom) != null)
                        {
                            per.Domicilio.Calle = CFD.SelectSingleNode(xpathexppvdom).Attributes["calle"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["calle"].Value : "";
                            per.Domicilio.NoExterior = CFD.SelectSingleNode(xpathexppvdom).Attributes["noExterior"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["noExterior"].Value : "";
                            per.Domicilio.NoInterior = CFD.SelectSingleNode(xpathexppvdom).Attributes["noInterior"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["noInterior"].Value : "";
                            per.Domicilio.Colonia = CFD.SelectSingleNode(xpathexppvdom).Attributes["colonia"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["colonia"].Value : "";
                            per.Domicilio.Localidad = CFD.SelectSingleNode(xpathexppvdom).Attributes["localidad"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["localidad"].Value : "";
                            per.Domicilio.Referencia = CFD.SelectSingleNode(xpathexppvdom).Attributes["referencia"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["referencia"].Value : "";
                            per.Domicilio.Municipio = CFD.SelectSingleNode(xpathexppvdom).Attributes["municipio"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["municipio"].Value : "";
                            per.Domicilio.Estado = CFD.SelectSingleNode(xpathexppvdom).Attributes["estado"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["estado"].Value : "";
                            per.Domicilio.Pais = CFD.SelectSingleNode(xpathexppvdom).Attributes["pais"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["pais"].Value : "";
                            per.Domicilio.CodigoPostal = CFD.SelectSingleNode(xpathexppvdom).Attributes["codigoPostal"] != null ? CFD.SelectSingleNode(xpathexppvdom).Attributes["codigoPostal"].Value : "";
                        }
                        info.PersonaEmbarcar = per;
                    }
                }

                /*Conceptos*/
                info.Conceptos = new VelleLio.CFD.Core.Addendas.VelleLio.Conceptos();
                // Adds one entry per concept in document order. It takes the free fields from
                // slots 12 to 15 and the discount percentage from slot 16 of each concept array.
                foreach (string[] conceptos in listaConceptos)
                {
                    info.Conceptos.Add(new VelleLio.CFD.Core.Addendas.VelleLio.Concepto { CampoUno = conceptos.GetValue(12).ToString(), CampoDos = conceptos.GetValue(13).ToString(), CampoTres = conceptos.GetValue(14).ToString(), CampoCuatro = conceptos.GetValue(15).ToString(), PorcentajeDescuento = conceptos.GetValue(16).ToString() });
                }

                /*Moneda*/
                info.Moneda = new VelleLio.CFD.Core.Addendas.VelleLio.Moneda();
                ConvertirImporteALetras letras = new ConvertirImporteALetras();

                // textoCentavos falls back to "/100 M.N.", so the mask becomes "00/100 M.N." when
                // the Moneda node gives no text. The same text is also stored as TextoCentavos.
                if (String.IsNullOrEmpty(textoCentavos))
                {
                    textoCentavos = "/100 M.N.";
                }

                letras.MascaraSalidaDecimal = "00" + textoCentavos;
                letras.ApocoparUnoParteEntera = true;
                // Any non-empty tipoMoneda counts as foreign, whatever its value. moneda is then
                // reused as SeparadorDecimalSalida: empty for foreign currency and "PESOS" for
                // national. total2 is then written out in Spanish words through Espanol.
                if (!String.IsNullOrEmpty(moneda))
                {
                    info.Moneda.TipoMoneda = "Extranjera";
                    moneda = "";
                }
                else
                {
                    info.Moneda.TipoMoneda = "Nacional";
                    moneda = "PESOS";
                }
                letras.SeparadorDecimalSalida = moneda;
                info.Moneda.TotalLetra = letras.Espanol(total2);

                info.OtrasCondiciones = condiciones;

                if (!String.IsNullOrEmpty(textoCentavos))
                {
                    info.Moneda.TextoCentavos = textoCentavos;
                }
                if (!String.IsNullOrEmpty(tipoCambio))
                {
                    info.Moneda.TipoCambio = tipoCambio;
                }
                if (!String.IsNullOrEmpty(pdfPagare))
                {
                    info.Pagare = pdfPagare;
                }
                if (!String.IsNullOrEmpty(pdfObservaciones))
                {
                    info.Observaciones = pdfObservaciones;
                }
                info.Sucursal = sucExpedicion.Nombre;
                info.NombreDocumento = nombreDoc;
                // bonificacion is kept as text here. Near the end it replaces the discount sent to
                // Guardar, but only after the client addenda and the complement have already used
                // the original descuento.
                info.Bonificacion = CFD.DocumentElement.Attributes["bonificacion"] != null ? CFD.DocumentElement.Attributes["bonificacion"].Value : "";
                info.CampoUno = CFD.DocumentElement.Attributes["campoUno"] != null ? CFD.DocumentElement.Attributes["campoUno"].Value : "";
                info.CampoDos = CFD.DocumentElement.Attributes["campoDos"] != null ? CFD.DocumentElement.Attributes["campoDos"].Value : "";
                info.CampoTres = CFD.DocumentElement.Attributes["campoTres"] != null ? CFD.DocumentElement.Attributes["campoTres"].Value : "";
                info.CampoCuatro = CFD.DocumentElement.Attributes["campoCuatro"] != null ? CFD.DocumentElement.Attributes["campoCuatro"].Value : "";
                info.CampoCinco = CFD.DocumentElement.Attributes["campoCinco"] != null ? CFD.DocumentElement.Attributes["campoCinco"].Value : "";
                info.CampoSeis = CFD.DocumentElement.Attributes["campoSeis"] != null ? CFD.DocumentElement.Attributes["campoSeis"].Value : "";
                info.CampoSiete = CFD.DocumentElement.Attributes["campoSiete"] != null ? CFD.DocumentElement.Attributes["campoSiete"].Value : "";
                info.CampoOcho = CFD.DocumentElement.Attributes["campoOcho"] != null ? CFD.DocumentElement.Attributes["campoOcho"].Value : "";
                info.CampoNueve = CFD.DocumentElement.Attributes["campoNueve"] != null ? CFD.DocumentElement.Attributes["campoNueve"].Value : "";
                info.CampoDiez = CFD.DocumentElement.Attributes["campoDiez"] != null ? CFD.DocumentElement.Attributes["campoDiez"].Value : "";
                info.CampoOnce = CFD.DocumentElement.Attributes["campoOnce"] != null ? CFD.DocumentElement.Attributes["campoOnce"].Value : "";
                info.CampoDoce = CFD.DocumentElement.Attributes["campoDoce"] != null ? CFD.DocumentElement.Attributes["campoDoce"].Value : "";
                info.CampoTrece = CFD.DocumentElement.Attributes["campoTrece"] != null ? CFD.DocumentElement.Attributes["campoTrece"].Value : "";
                info.CampoCatorce = CFD.DocumentElement.Attributes["campoCatorce"] != null ? CFD.DocumentElement.Attributes["campoCatorce"].Value : "";
                info.CampoQuince = CFD.DocumentElement.Attributes["campoQuince"] != null ? CFD.DocumentElement.Attributes["campoQuince"].Value : "";
                info.CampoDiesiseis = CFD.DocumentElement.Attributes["campoDiesiseis"] != null ? CFD.DocumentElement.Attributes["campoDiesiseis"].Value : "";
                info.CampoDiesisiete = CFD.DocumentElement.Attributes["campoDiesisiete"] != null ? CFD.DocumentElement.Attributes["campoDiesisiete"].Value : "";
                info.CampoDiesiocho = CFD.DocumentElement.Attributes["campoDiesiocho"] != null ? CFD.DocumentElement.Attributes["campoDiesiocho"].Value : "";
                info.CampoDiesinueve = CFD.DocumentElement.Attributes["campoDiesinueve"] != null ? CFD.DocumentElement.Attributes["campoDiesinueve"].Value : "";
                info.CampoVeinte = CFD.DocumentElement.Attributes["campoVeinte"] != null ? CFD.DocumentElement.Attributes["campoVeinte"].Value : "";
                info.CampoVeintiuno = CFD.DocumentElement.Attributes["campoVeintiuno"] != null ? CFD.DocumentElement.Attributes["campoVeintiuno"].Value : "";
                info.CampoVeintidos = CFD.DocumentElement.Attributes["campoVeintidos"] != null ? CFD.DocumentElement.Attributes["campoVeintidos"].Value : "";
                info.CampoVeintitres = CFD.DocumentElement.Attributes["campoVeintitres"] != null ? CFD.DocumentElement.Attributes["campoVeintitres"].Value : "";
                info.CampoVeinticuatro = CFD.DocumentElement.Attributes["campoVeinticuatro"] != null ? CFD.DocumentElement.Attributes["campoVeinticuatro"].Value : "";
                info.CampoVeinticinco = CFD.DocumentElement.Attributes["campoVeinticinco"] != null ? CFD.DocumentElement.Attributes["campoVeinticinco"].Value : "";

                // Set only after the RequestCFD addenda passes its XSD check. It triggers the
                // InsertarUUIDPepsico call after the save.
                bool addPepsico = false;

                // A caller-supplied addenda string replaces the serialized generic information
                // entirely. Client addenda built below are appended after whichever of the two was
                // used.
                if (addenda == "")
                {
                    adp.Append(info.SerializeObject());
                }
                else
                {
                    adp.Append(addenda);
                }

                nodeAddenda = CFD.SelectSingleNode(xpathexpAdd);
                String sociedad = "";
                String numeroOrden = "";
                String fechaOrdenCompra = "";
                String division = "";
                String numeroProveedor = "";
                String planta = "";
                String plantaDireccion = "";
                String plantaCiudad = "";
                String plantaCP = "";
                String moneda2 = "";
                String tipoCambio2 = "";
                String nombreVendedor = "";
                String diasPago = "";
                String numeroPedimento = "";
                String fechaPedimento = "";
                String nombreAduana = "";
                String ciudadAduana = "";
                String comprador = "";
                XmlNode node = null;
                //Block<->Addendas
                if (nodeAddenda != null)
                {
                    #region Brinovo Addenda
                    // When an Addenda node exists it must carry tipo, because .Value is read
                    // without a check. Each branch compares against a fixed lower-case value, so
                    // other spellings add nothing beyond the generic part.
                    if (nodeAddenda.Attributes["tipo"].Value == "brinovo")
                    {
                        clienteAddenda = "Brinovo";
                        // doc3 receives the ArticulosImpuestos element as its root when present.
                        // It stays empty otherwise, which the check further down rejects.
                        XmlDocument doc3 = new XmlDocument();
                        node = null;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='Sociedad']");
                        sociedad = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='NumeroOrden']");
                        numeroOrden = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='FechaOrdenCompra']");
                        fechaOrdenCompra = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='Division']");
                        division = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='NumeroProveedor']");
                        numeroProveedor = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='Planta']");
                        planta = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='PlantaDireccion']");
                        plantaDireccion = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='PlantaCiudad']");
                        plantaCiudad = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='PlantaCP']");
                        plantaCP = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='Moneda']");
                        moneda2 = node == null ? "" : node.InnerText;
                        // The exchange rate for this addenda comes from the Comprobante's Moneda
                        // node, not from the addenda. When it is empty, the Hashtable gets "0".
                        tipoCambio2 = tipoCambio;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='NombreVendedor']");
                        nombreVendedor = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='DiasPago']");
                        diasPago = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='NumeroPedimento']");
                        numeroPedimento = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='FechaPedimento']");
                        fechaPedimento = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='NombreAduana']");
                        nombreAduana = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='CiudadAduana']");
                        ciudadAduana = node == null ? "" : node.InnerText;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='Comprador']");
                        comprador = node == null ? "" : node.InnerText;


                        if (nodeAddenda.SelectSingleNode("*[local-name()='ArticulosImpuestos']") != null)
                        {
                            doc3.InnerXml = nodeAddenda.SelectSingleNode("*[local-name()='ArticulosImpuestos']").OuterXml;
                        }

                        // Validacion de item necesarios por formato.
                        // fechaOrdenCompra
                        if (fechaOrdenCompra.IndexOf("-") == -1)
                        {
                            // The date checks only look for a hyphen, so "2013-05-07" passes and
                            // "07/05/2013" throws. FechaOrdenCompra is required in effect because
                            // empty text has no hyphen. FechaPedimento may be empty.
                            throw new VelleLioException("El formato de la FechaOrdenCompra debe ser yyyy-mm-dd");
                        }
                        // fechaPedimento
                        if (fechaPedimento != "")
                        {
                            if (fechaPedimento.IndexOf("-") == -1)
                            {
                                throw new VelleLioException("El formato de la FechaPedimento debe ser yyyy-mm-dd");
                            }
                        }
                        // Sociedad
                        if (sociedad == "")
                        {
                            throw new VelleLioException("Debe indicar el campo Sociedad en la Addenda");
                        }
                        // Division
                        if (division == "")
                        {
                            throw new VelleLioException("Debe indicar el campo Division en la Addenda");
                        }
                        // Planta
                        if (planta == "")
                        {
                            throw new VelleLioException("Debe indicar el campo Planta en la Addenda");
                        }
                        // PlantaCiudad
                        if (plantaCiudad == "")
                        {
                            throw new VelleLioException("Debe indicar el campo PlantaCiudad en la Addenda");
                        }
                        // PlantaCP
                        if (plantaCP == "")
                        {
                            throw new VelleLioException("Debe indicar el campo PlantaCP en la Addenda");
                        }
                        // PlantaDireccion
                        if (plantaDireccion == "")
                        {
                            throw new VelleLioException("Debe indicar el campo PlantaDireccion en la Addenda");
                        }
                        // ArticulosImpuestos
                        if (doc3.InnerXml == "")
                        {
                            throw new VelleLioException("Debe indicar los impuestos de cada Articulo/Servicio en la Addenda");
                        }

                        // FormarAddendaBrinovo reads these keys. Empty tipoCambio and descuento
                        // are sent as "0". emisorDireccion joins street, colony and exterior
                        // number: street "Reforma", colony "Centro" and number "10" give "Reforma
                        // Centro #10".
                        Hashtable parameters = new Hashtable();
                        parameters.Add("sociedad", sociedad);
                        parameters.Add("numeroOrden", numeroOrden);
                        parameters.Add("fechaOrdenCompra", fechaOrdenCompra);
                        parameters.Add("division", division);
                        parameters.Add("numeroProveedor", numeroProveedor);
                        parameters.Add("planta", planta);
                        parameters.Add("plantaDireccion", plantaDireccion);
                        parameters.Add("plantaCiudad", plantaCiudad);
                        parameters.Add("plantaCP", plantaCP);
                        parameters.Add("moneda", moneda2);
                        parameters.Add("tipoCambio", tipoCambio2 == "" ? "0" : tipoCambio2);
                        parameters.Add("nombreVendedor", nombreVendedor);
                        parameters.Add("diasPago", diasPago);
                        parameters.Add("numeroPedimento", numeroPedimento);
                        parameters.Add("fechaPedimento", fechaPedimento);
                        parameters.Add("nombreAduana", nombreAduana);
                        parameters.Add("ciudadAduana", ciudadAduana);
                        parameters.Add("descuento", descuento == "" ? "0" : descuento);
                        parameters.Add("comprador", comprador);
                        parameters.Add("emisorNombre", nomEmisor);
                        parameters.Add("emisorDireccion", calleEmisor + " " + coloniaEmisor + " #" + noExtEmisor);
                        parameters.Add("emisorCiudad", locEmisor);
                        parameters.Add("emisorCP", cpEmisor);

                        try
                        {
                            // Parsing here uses the raw header text, so subTotal and total must be
                            // valid decimals when the Brinovo addenda is used.
                            adp.Append(servVenta.FormarAddendaBrinovo(parameters, FormarDetalle(doc3, CFD, decimal.Parse(subtotal), decimal.Parse(total), decimal.Parse(descuento == "" ? "0" : descuento)), true));
                        }
                        catch (Exception ex)
                        {
                            // Any failure while building the detail or the addenda, including the
                            // decimal parses, is rewrapped with its message, so the caller gets
                            // VelleLioException.
                            throw new VelleLioException("Error al generar la ADDENDA para Grupo BRINOVO: " + ex.Message);
                        }
                    }
                    #endregion

                    #region Addenda Soriana
                    // These fields are declared outside the tipo test and are filled only when the
                    // DSCargaRemisionProv branch runs.
                    String proveedor = "";
                    String remision = "";
                    String fechaRemision = "";
                    String tienda = "";
                    String tipoMoneda = "";
                    String tipoBulto = "";
                    String entregaMercancia = "";
                    String cantidadBultos = "";
                    String cantidadPedidos = "";
                    String fechaEntregaMercancia = "";
                    String cita = "";
                    String folioNotaEntrada = "";

                    // This branch requires a Remision child. Without it the call throws before
                    // anything is appended. Missing fields inside Remision become empty text.
                    if (nodeAddenda.Attributes["tipo"].Value == "soriana")
                    {
                        node = null;
                        node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']");
                        if (node != null)
                        {
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='Proveedor']");
                            proveedor = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='Remision']");
                            remision = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='FechaRemision']");
                            fechaRemision = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='Tienda']");
                            tienda = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='TipoMoneda']");
                            tipoMoneda = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='TipoBulto']");
                            tipoBulto = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='EntregaMercancia']");
                            entregaMercancia = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='CantidadBultos']");
                            cantidadBultos = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='CantidadPedidos']");
                            cantidadPedidos = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='FechaEntregaMercancia']");
                            fechaEntregaMercancia = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='Cita']");
                            cita = node == null ? "" : node.InnerText;
                            node = nodeAddenda.SelectSingleNode("*[local-name()='Remision']/*[local-name()='FolioNotaEntrada']");
                            folioNotaEntrada = node == null ? "" : node.InnerText;
                        }
                        else
                        {
                            throw new VelleLioException("Debe de indicar el Nodo Remision de la Addenda Soriana.");
                        }

                        // Remision gets fixed Id "Remision1", RowOrder "0" and Consecutivo "0".
                        // FolioNotaEntrada and FechaRemision are set only when non-empty, so empty
                        // values leave those properties unset.
                        DSCargaRemisionProv soriana = new DSCargaRemisionProv();
                        
                        soriana.Remision = new VelleLio.CFD.Core.Addendas.Soriana.Remision();
                        soriana.Remision.Id = "Remision1";
                        soriana.Remision.RowOrder = "0";
                        if (!String.IsNullOrEmpty(folioNotaEntrada))
                        {
                            soriana.Remision.FolioNotaEntrada = folioNotaEntrada;
                        }
                        soriana.Remision.Proveedor = proveedor != null ? proveedor : String.Empty;
                        soriana.Remision.ClaveRemision = remision;
                        soriana.Remision.Consecutivo = "0";
                        if (fechaRemision != null)
                        {
                            if (!String.IsNullOrEmpty(fechaRemision))
                            {
                                soriana.Remision.FechaRemision = fechaRemision;
                            }
                        }
                        soriana.Remision.Tienda = tienda != null ? tienda : String.Empty;
                        soriana.Remision.TipoMoneda = tipoMoneda != null ? tipoMoneda : "1";
                        soriana.Remision.TipoBulto = tipoBulto != null ? tipoBulto : String.Empty;
                        soriana.Remision.EntregaMercancia = entregaMercancia != null ? entregaMercancia : String.Empty;
                        soriana.Remision.CumpleReqFiscales = aceptacion;
                        soriana.Remision.CantidadBultos = cantidadBultos != null ? cantidadBultos : "0";
                        // Subtotal, Descuentos and Total use the decimals' default ToString, so
                        // their decimals follow the parsed value. IEPS, IVA and OtrosImpuestos use
                        // "0.00".
                        soriana.Remision.Subtotal = subTotal.ToString();
                        soriana.Remision.Descuentos = descuent.ToString();

                        decimal totalIEPS = 0;
                        decimal totalIVA = 0;
                        decimal totalOtros = 0;
                        decimal totalOtrosR = 0;
                        decimal ivaTasa = 0;
                        decimal iepsTasa = 0;
                        string[] imp;
                        // Only the first non-zero IVA and the first non-zero IEPS traslado are
                        // used, together with their rate, and later entries are ignored. For
                        // example, IVA 160.00 at 0.16 then IVA 8.00 gives IVA "160.00". A first
                        // IVA of 0 leaves the total at 0, so the next IVA is taken.
                        foreach (string[] impuesto in listaImpuestos)
                        {
                            imp = impuesto;
                            if (imp[0].Equals("IVA"))
                            {
                                if (totalIVA == 0)
                                {
                                    ivaTasa = decimal.Parse(imp[2]);
                                    totalIVA = decimal.Parse(imp[1]);
                                }
                            }
                            else if (imp[0].Equals("IEPS"))
                            {
                                if (totalIEPS == 0)
                                {
                                    iepsTasa = decimal.Parse(imp[2]);
                                    totalIEPS = decimal.Parse(imp[1]);
                                }
                            }
                        }
                        // Takes the first non-zero withheld IVA and the first non-zero ISR, and
                        // their sum becomes OtrosImpuestos. For example, withheld IVA 106.67 and
                        // ISR 100.00 give "206.67". Other withheld taxes are ignored.
                        foreach (string[] impuesto in listaImpuestosRet)
                        {
                            imp = impuesto;
                            if (imp[0].Equals("IVA"))
                            {
                                if (totalOtros == 0)
                                {
                                    totalOtros = decimal.Parse(imp[1]);
                                }
                            }
                            else if (imp[0].Equals("ISR"))
                            {
                                if (totalOtrosR == 0)
                                {
                                    totalOtrosR = decimal.Parse(imp[1]);
                                }
                            }
                        }

                        soriana.Remision.IEPS = totalIEPS.ToString("0.00");
                        soriana.Remision.IVA = totalIVA.ToString("0.00");
                        soriana.Remision.OtrosImpuestos = (totalOtros + totalOtrosR).ToString("0.00");
                        soriana.Remision.Total = total2.ToString();
                        soriana.Remision.CantidadPedidos = cantidadPedidos;
                        if (fechaEntregaMercancia != null)
                        {
                            if (!String.IsNullOrEmpty(fechaEntregaMercancia))
                            {
                                soriana.Remision.FechaEntregaMercancia = fechaEntregaMercancia;
                            }
                        }
                        soriana.Remision.Cita = cita != null ? cita : String.Empty;


                        // Pedidos are built from the articles: each distinct folioPedido becomes
                        // one pedido whose quantity is the sum over its articles.
                        soriana.Pedidos = new Pedidoss();
                        IList<String> pedidosSoriana = new List<String>();
                        IList<String> cantidadesSoriana = new List<String>();
                        soriana.Articulos = new Articulos();
                        int it = 1;
                        Articulo articuloSoriana;
                        XmlNodeList nodosSorianaLeeNode;
                        foreach (XmlNode nodo in nodeAddenda.SelectNodes("*[local-name()='Articulos']/*[local-name()='Articulo']"))
                        {
                            articuloSoriana = new Articulo();
                            articuloSoriana.Id = "Articulos" + it.ToString();
                            articuloSoriana.RowOrder = it.ToString();
                            articuloSoriana.Proveedor = soriana.Remision.Proveedor;
                            articuloSoriana.Remision = soriana.Remision.ClaveRemision;
                            articuloSoriana.PorcentajeIEPS = iepsTasa.ToString("");
                            articuloSoriana.PorcentajeIVA = ivaTasa.ToString("");
                            // The node list is selected again on each pass and indexed with it -
                            // 1, which is the node the loop is visiting. folioPedido must exist
                            // because it is read without a check. codigoSoriana, costoUnidad and
                            // cantidad get explicit messages when missing.
                            nodosSorianaLeeNode = nodeAddenda.SelectNodes("*[local-name()='Articulos']/*[local-name()='Articulo']");
                            articuloSoriana.FolioPedido = nodosSorianaLeeNode[it - 1].Attributes["folioPedido"].Value;
                            articuloSoriana.Tienda = soriana.Remision.Tienda;

                            if (nodosSorianaLeeNode[it - 1].Attributes["codigoSoriana"] == null)
                            {
                                throw new VelleLioException("Debe de indicar el Código del Artículo en Addenda Soriana.");
                            }
                            articuloSoriana.Codigo = nodosSorianaLeeNode[it - 1].Attributes["codigoSoriana"].Value;

                            if (nodosSorianaLeeNode[it - 1].Attributes["costoUnidad"] == null)
                            {
                                throw new VelleLioException("Debe de indicar el costoUnidad de tienda del Artículo en Addenda Soriana.");
                            }
                            articuloSoriana.CostoNetoUnidadCompra = nodosSorianaLeeNode[it - 1].Attributes["costoUnidad"].Value;

                            if (nodosSorianaLeeNode[it - 1].Attributes["cantidad"] == null)
                            {
                                throw new VelleLioException("Debe de indicar la cantidad de tienda del Artículo en Addenda Soriana.");
                            }
                            articuloSoriana.CantidadUnidadCompra = nodosSorianaLeeNode[it - 1].Attributes["cantidad"].Value;
                            soriana.Articulos.Add(articuloSoriana);

                            //Buscar folio del pedido en la lista
                            bool existe = false;
                            int posicion = 0;
                            foreach (string item in pedidosSoriana)
                            {
                                if (item.Equals(articuloSoriana.FolioPedido))
                                {
                                    existe = true;
                                    break;
                                }
                                posicion++;
                            }
                            if (!existe)
                            {
                                pedidosSoriana.Add(articuloSoriana.FolioPedido);
                                cantidadesSoriana.Add(articuloSoriana.CantidadUnidadCompra);
                            }
                            else
                            {
                                // ".00" is stripped before int.Parse, so "3.00" sums but "2.5"
                                // throws. For example, articles (A, 3.00), (B, 1), (A, 2.00) give
                                // pedidos A and B with quantities "5" and "1". A folio seen once
                                // keeps its raw text, such as "3.00".
                                cantidadesSoriana[posicion] = (int.Parse(cantidadesSoriana[posicion].Replace(".00", "")) + int.Parse(articuloSoriana.CantidadUnidadCompra.Replace(".00", ""))).ToString();
                                cantidadesSoriana[posicion] = int.Parse(cantidadesSoriana[posicion]).ToString();
                            }
                            it++;
                        }
                        // Replaces the CantidadPedidos read from the addenda with the number of
                        // distinct folios, so the incoming value is not kept.
                        soriana.Remision.CantidadPedidos = pedidosSoriana.Count.ToString();

                        int itc = 1;
                        // Pedidos are numbered from 1 in first-seen order. Each carries the summed
                        // quantity at the same index of cantidadesSoriana.
                        foreach (string item in pedidosSoriana)
                        {
                            soriana.Pedidos.Add(new VelleLio.CFD.Core.Addendas.Soriana.Pedidos
                            {
                                Id = "Pedidos" + itc,
                                RowOrder = itc.ToString(),
                                Proveedor = soriana.Remision.Proveedor,
                                Remision = soriana.Remision.ClaveRemision,
                                FolioPedido = pedidosSoriana[itc - 1],
                                Tienda = soriana.Remision.Tienda,
                                CantidadArticulos = cantidadesSoriana[itc - 1]
                            });

                            itc++;
                        }

                        //Validar antes de poner la Addenda en la Factura...
                        adp.Append(soriana.SerializeObject());

                        // The serialized text is appended first and then validated against the
                        // addenda XSD under CFD\Schemas\Addenda. A failed check throws, so the
                        // appended text never reaches Guardar.
                        try
                        {
                            String xmlSoriana = System.AppDomain.CurrentDomain.BaseDirectory + "\\CFD\\Schemas\\Addenda\\AddendaSorianaDSCrgRemProvNotaEntrada.xsd";
                            Tools.ValidarXMlConXSD("", xmlSoriana, "http://tempuri.org/DSCargaRemisionProv.xsd", soriana.SerializeObject());
                        }
                        catch (Exception ex)
                        {
                            throw new VelleLioException("Error al validar Addenda de SORIANA con el esquema XSD:" + ex.Message);
                        }
                    }
                    #endregion

                    #region Wellario Muesble
                    if (nodeAddenda.Attributes["tipo"].Value == "coppelmuebles")
                    {
                        clienteAddenda = "coppelmuebles";
                        node = null;

                        String entityType = "";
                        String referenceIdentification = "";
                        String ReferenceDate = "";
                        String fechaPromesaEnt = "";
                        String gln = "";
                        String alternatePartyIdentificationType = "";
                        String alternatePartyIdentification = "";
                        String bodegaRecibidora = "";
                        String glnShipTo = "";
                        String nombre = "";
                        String calle2 = "";
                        String ciudad2 = "";
                        String codigoPostal = "";
                        String bodegaDestino = "";
                        String bodegaReceptora = "";
                        String currencyISOCode = "";
                        String currencyFunction = "";
                        String fleteCajaType = "";
                        String fleteCajaValue = "";
                        String settlementType = "";
                        String sequenceNumber = "";
                        String specialServicesType = "";
                        String percentage = "";
                        String modeloArticulo = "";
                        String codigosWellario = "";

                        node = nodeAddenda.SelectSingleNode("*[local-name()='RequestForPaymentIdentification']/*[local-name()='entityType']");
                        entityType = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='orderIdentification']/*[local-name()='referenceIdentification']");
                        referenceIdentification = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='orderIdentification']/*[local-name()='ReferenceDate']");
                        ReferenceDate = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='orderIdentification']/*[local-name()='FechaPromesaEnt']");
                        fechaPromesaEnt = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='seller']/*[local-name()='gln']");
                        gln = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='seller']/*[local-name()='alternatePartyIdentificationType']");
                        alternatePartyIdentificationType = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='seller']/*[local-name()='alternatePartyIdentification']");
                        alternatePartyIdentification = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='seller']/*[local-name()='IndentificaTipoProv']");
                        bodegaRecibidora = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='gln']");
                        glnShipTo = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='nombre']");
                        nombre = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='calle']");
                        calle2 = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='ciudad']");
                        ciudad2 = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='codigoPostal']");
                        codigoPostal = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='bodegaDestino']");
                        bodegaDestino = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='bodegaReceptora']");
                        bodegaReceptora = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='currency']/*[local-name()='currencyISOCode']");
                        currencyISOCode = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='currency']/*[local-name()='currencyFunction']");
                        currencyFunction = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='FleteCaja']/*[local-name()='type']");
                        fleteCajaType = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='FleteCaja']/*[local-name()='nombre']");
                        fleteCajaValue = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='allowanceCharge']/*[local-name()='settlementType']");
                        settlementType = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='allowanceCharge']/*[local-name()='sequenceNumber']");
                        sequenceNumber = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='allowanceCharge']/*[local-name()='specialServicesType']");
                        specialServicesType = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='allowanceCharge']/*[local-name()='percentage']");
                        percentage = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='Articulos']/*[local-name()='ModelosArticulos']");
                        modeloArticulo = node == null ? "" : node.InnerText;

                        node = nodeAddenda.SelectSingleNode("*[local-name()='Articulos']/*[local-name()='CodigosWellario']");
                        codigosWellario = node == null ? "" : node.InnerText;

                        // Validacion de datos
                        if (gln.Length != 13)
                        {
                            throw new VelleLioException("El gln de seller debe contener 13 dígitos");
                        }
                        if (glnShipTo.Length != 13)
                        {
                            throw new VelleLioException("El gln de shipTo debe contener 13 dígitos");
                        }

                        // Generar nodo de Wellario
                        requestForPayment requestForPayment = new requestForPayment();
                        // DeliveryDate is the document date formatted yyyy-MM-dd. The document
                        // status, structure and content version and the type are fixed text.
                        requestForPayment.DeliveryDate = fecha.ToString("yyyy-MM-dd");
                        requestForPayment.DocumentStatus = "ORIGINAL";
                        requestForPayment.DocumentStructureVersion = "CPLM1.0";
                        requestForPayment.ContentVersion = "1.0";
                        requestForPayment.Type = "SimpleInvoiceType";

                        requestForPayment.RequestForPaymentIdentification = new requestForPaymentIdentification();
                        requestForPayment.RequestForPaymentIdentification.EntityType = entityType;
                        // Serie and folio are joined. Serie "A" with folio "1050" gives "A1050",
                        // and a null serie gives only the folio.
                        requestForPayment.RequestForPaymentIdentification.UniqueCreatorIdentification = (strSerie == null ? "" : strSerie) + strFolio;

                        requestForPayment.OrderIdentification = new orderIdentification();
                        // referenceIdentification must be exactly 6 characters. It is then stored
                        // with fixed type "ON".
                        if (referenceIdentification.Length != 6)
                        {
                            throw new VelleLioException("El Campo referenceIdentification debe ser de 6 dígitos.");
                        }
                        requestForPayment.OrderIdentification.ReferenceIdentification = new VelleLio.CFD.Core.Addendas.Wellario.referenceIdentification { Type = "ON", Value = referenceIdentification };
                        requestForPayment.OrderIdentification.FechaPromesaEnt = fechaPromesaEnt;
                        requestForPayment.OrderIdentification.ReferenceDate = ReferenceDate;



                        requestForPayment.Seller = new seller();
                        requestForPayment.Seller.Gln = gln;
                        requestForPayment.Seller.AlternatePartyIdentification = new VelleLio.CFD.Core.Addendas.Wellario.alternatePartyIdentification();
                        requestForPayment.Seller.AlternatePartyIdentification.Type = alternatePartyIdentificationType;
                        requestForPayment.Seller.AlternatePartyIdentification.Value = alternatePartyIdentification;
                        requestForPayment.Seller.IdentificaTipoProv = bodegaRecibidora;

                        requestForPayment.ShipTo = new shipTo();
                        requestForPayment.ShipTo.Gln = glnShipTo;
                        requestForPayment.ShipTo.NameAndAdress = new nameAndAddress();
                        requestForPayment.ShipTo.NameAndAdress.Name = nombre;
                        requestForPayment.ShipTo.NameAndAdress.PostalCode = codigoPostal;
                        requestForPayment.ShipTo.NameAndAdress.City = ciudad2;
                        requestForPayment.ShipTo.NameAndAdress.StreetAddressOne = calle2;
                        requestForPayment.ShipTo.BodegaDestino = bodegaDestino;
                        requestForPayment.ShipTo.BodegaReceptora = bodegaReceptora;


                        requestForPayment.Currency = new currency { CurrencyISOCode = currencyISOCode, CurrencyFunction = currencyFunction };

                        requestForPayment.FleteCaja = new FleteCaja { Type = fleteCajaType, Value = fleteCajaValue };


                        // A global allowance is added only when both sequenceNumber and
                        // settlementType are given. Split('=')[0].Trim() keeps the text before the
                        // first "=", so "OFF_INVOICE = fuera" becomes "OFF_INVOICE". The
                        // percentage is attached only when present.
                        if (!String.IsNullOrEmpty(sequenceNumber) && !String.IsNullOrEmpty(settlementType))
                        {
                            requestForPayment.AllowanceCharge = new allowanceCharge();
                            requestForPayment.AllowanceCharge.SequenceNumber = sequenceNumber;
                            requestForPayment.AllowanceCharge.SettlementType = settlementType.Split('=')[0].Trim();
                            requestForPayment.AllowanceCharge.AllowanceChargeType = "ALLOWANCE_GLOBAL";
                            if (!String.IsNullOrEmpty(specialServicesType))
                            {
                                requestForPayment.AllowanceCharge.SpecialServicesType = specialServicesType.Split('=')[0].Trim();
                            }
                            if (!String.IsNullOrEmpty(percentage))
                            {
                                requestForPayment.AllowanceCharge.MonetaryAmountOrPercentage = new monetaryAmountOrPercentage
                                {
                                    Rate = new rate
                                    {
                                        Percentage = percentage,
                                        Base = "INVOICE_VALUE"
                                    }
                                };
                            }
                        }

                        // One line item per concept, numbered from 1 in concept order. TotalAmount
                        // accumulates each line's rounded net amount.
                        requestForPayment.Items = new ListLineItem();
                        int it = 1;
                        decimal totalLineAmountTotal = 0;
                        foreach (string[] listConcep in listaConceptos)
                        {
                            string[] impuestoIva = listConcep;
                            decimal importe = 0;
                            decimal totalLineAmount = 0;
                            // Slot 16 holds the line discount as a percentage, and empty text
                            // counts as 0.
                            decimal descuentoLinea = String.IsNullOrEmpty(impuestoIva[16].ToString()) ? 0 : decimal.Parse(impuestoIva[16].ToString());

                            lineItem lineItem = new lineItem();

                            lineItem.Type = "SimpleInvoiceLineItemType";
                            lineItem.Number = it.ToString();
                            lineItem.TradeItemIdentification = new tradeItemIdentification { Gtin = impuestoIva[0].ToString() };

                            lineItem.TradeItemDescriptionInformation = new tradeItemDescriptionInformation
                            {
                                Language = "ES",
                                LongText = Tools.StringTruncate(impuestoIva[1].ToString(), 35)
                            };

                            lineItem.InvoicedQuantity = new invoicedQuantity
                            {
                                Value = impuestoIva[0].ToString(),
                                UnitOfMeasure = impuestoIva[4].ToString()
                            };

                            // importe here is the unit value from slot 2, not the line amount. For
                            // example, unit 200.00 with discount 10 gives net price 180.00; with
                            // cantidad 3 the line total is 540.00.
                            importe = decimal.Parse(impuestoIva[2].ToString());
                            lineItem.GrossPrice = new grossPrice
                            {
                                Amount = importe.ToString("0.00")
                            };
                            // Wellario requires the concept's total attribute, which is index 17.
                            if (String.IsNullOrEmpty(impuestoIva[17].ToString()))
                            {
                                throw new Exception("Debe de agregar el atributo total a los Conceptos.");
                            }
                            lineItem.NetPrice = new netPrice
                            {
                                Amount = (importe - (importe * (descuentoLinea / 100))).ToString("0.00")
                            };
                            
                            // The net amount is computed from the already formatted net price
                            // text, so the unit price is rounded to two decimals before it is
                            // multiplied by the quantity.
                            totalLineAmount = Math.Round(decimal.Parse(lineItem.NetPrice.Amount) * decimal.Parse(impuestoIva[0].ToString()),2);

                            // Addenda Articulo nodes are matched to invoice concepts by position.
                            // The Nth Articulo supplies the Wellario code, model, filling and
                            // material for the Nth Concepto, so both lists must be in the same
                            // order and there must be at least as many Articulos as Concepts.
                            XmlNodeList nodosSorianaLeeNode2 = nodeAddenda.SelectNodes("*[local-name()='Articulos']/*[local-name()='Articulo']");
                            lineItem.AlternateTradeItemIdentification = new alternateTradeItemIdentification
                            {
                                Type = "BUYER_ASSIGNED",
                                Value = nodosSorianaLeeNode2[it - 1].Attributes["codigoWellario"] != null ? nodosSorianaLeeNode2[it - 1].Attributes["codigoWellario"].Value : ""
                            };
                            // The model is cut to 50 characters. Missing gramosRelleno becomes
                            // "0", and missing material or codigoWellario becomes empty text.
                            lineItem.ModeloInformation = new modeloInformation
                            {
                                LongText = Tools.StringTruncate(nodosSorianaLeeNode2[it - 1].Attributes["modelo"] != null ? nodosSorianaLeeNode2[it - 1].Attributes["modelo"].Value : "", 50)
                            };
                            lineItem.DetCaractsFisicas = new DetCaractsFisicas
                            {
                                Composicion = new Composicion
                                {
                                    GrmRelleno = new GrmRelleno
                                    {
                                        UdMedida = "GRM",
                                        Value = nodosSorianaLeeNode2[it - 1].Attributes["gramosRelleno"] != null ? nodosSorianaLeeNode2[it - 1].Attributes["gramosRelleno"].Value : "0"
                                    },
                                    Material = nodosSorianaLeeNode2[it - 1].Attributes["material"] != null ? nodosSorianaLeeNode2[it - 1].Attributes["material"].Value : ""
                                }
                            };
                            // Every line carries a fixed per-unit allowance of type PAD. Its
                            // percentage is slot 16, or "0" when empty.
                            lineItem.AllowanceCharge = new allowanceCharge
                            {
                                AllowanceChargeType = "ALLOWANCE_GLOBAL",
                                SpecialServicesType = "PAD",
                                MonetaryAmountOrPercentage = new monetaryAmountOrPercentage
                                {
                                    PercentagePerUnit = String.IsNullOrEmpty(impuestoIva[16].ToString()) ? "0" : impuestoIva[16].ToString(),
                                    RatePerUnit = new ratePerUnit
                                    {
                                        AmountPerUnit = "0.00"
                                    }
                                }
                            };

                            lineItem.TotalLineAmount = new VelleLio.CFD.Core.Addendas.Wellario.totalLineAmount();
                            // GrossAmount is the concept importe from slot 3 with commas removed,
                            // so "1,234.50" becomes "1234.50".
                            lineItem.TotalLineAmount.GrossAmount = new grossAmount { Amount = decimal.Parse(impuestoIva[3].ToString().Replace(",", "")).ToString("0.00") };
                            lineItem.TotalLineAmount.NetAmount = new netAmount { Amount = totalLineAmount.ToString("0.00") };

                            totalLineAmountTotal = totalLineAmountTotal + decimal.Parse(lineItem.TotalLineAmount.NetAmount.Amount);
                            requestForPayment.Items.Add(lineItem);
                            it++;
                        }
                        requestForPayment.TotalAmount = new totalAmount
                        {
                            Amount = totalLineAmountTotal.ToString("0.00")
                        };
                        // BaseAmount is subtotal minus the header descuento, rounded to two
                        // decimals. For example, subtotal "1000.00" and descuento "50" give
                        // "950.00". Commas are removed from descuento but not from subtotal.
                        decimal descuentoNet = 0;
                        if (!String.IsNullOrEmpty(descuento))
                        {
                            descuentoNet = decimal.Parse(descuento.Replace(",", ""));
                            requestForPayment.BaseAmount = new baseAmount
                            {
                                Amount = Math.Round(decimal.Parse(subtotal) - descuentoNet, 2).ToString("0.00")
                            };
                        }
                        else
                        {
                            requestForPayment.BaseAmount = new baseAmount
                            {
                                Amount = decimal.Parse(subtotal).ToString("0.00")
                            };
                        }



                        // As in the DSCargaRemisionProv branch, only the first non-zero IVA
                        // traslado and its rate are used. Among withheld taxes only the first
                        // non-zero IVA counts here; ISR is not read.
                        decimal totalIVA = 0;
                        decimal totalOtros = 0;
                        decimal ivaTasa = 0;
                        string[] imp;
                        foreach (string[] impuesto in listaImpuestos)
                        {
                            imp = impuesto;
                            if (imp[0].Equals("IVA"))
                            {
                                if (totalIVA == 0)
                                {
                                    ivaTasa = decimal.Parse(imp[2]);
                                    totalIVA = decimal.Parse(imp[1]);
                                }
                            }
                        }

                        foreach (string[] impuesto in listaImpuestosRet)
                        {
                            imp = impuesto;
                            if (imp[0].Equals("IVA"))
                            {
                                if (totalOtros == 0)
                                {
                                    totalOtros = decimal.Parse(imp[1]);
                                }
                            }
                        }

                        requestForPayment.Taxes = new ListTaxes();
                        // Each tax entry is added only when its amount is above zero.
                        // TaxPercentage is formatted with "0", so a rate of 16.00 becomes "16".
                        if (totalIVA > 0) { 
                            requestForPayment.Taxes.Add(
                            new tax
                            {
                                Type = "VAT",
                                TaxPercentage = ivaTasa.ToString("0"),
                                TaxAmount = totalIVA.ToString("0.00"),
                                TaxCategory = "TRANSFERIDO"
                            });
                        }
                        if (totalOtros > 0)
                        {
                            requestForPayment.Taxes.Add(
                            new tax
                            {
                                Type = "LAC",
                                TaxPercentage = "0.00",
                                TaxAmount = totalOtros.ToString("0.00"),
                                TaxCategory = "RETENIDO"
                            });
                        }

                        requestForPayment.TotalAllowanceCharge = new VelleLio.CFD.Core.Complementos.Detallista.TotalAllowanceCharge
                        {
                            AllowanceOrChargeType = "ALLOWANCE",
                            SpecialServicesType = "AJ",
                            Amount = "0"
                        };

                        // PayableAmount is the root total attribute copied as text, not a value
                        // rebuilt from the lines.
                        requestForPayment.PayableAmount = new payableAmount
                        {
                            Amount = total
                        };

                        requestForPayment.CadenaOriginal = new cadenaOriginal
                        {
                            Cadena = "CADENA_ORIGINAL_WELLARIO"
                        };

                        // The object is serialized once. Everything after this point changes only
                        // the text.
                        String xmlWellario = requestForPayment.SerializeObject();
                        // The serializer wraps the lists in Items/Taxes elements, and the Wellario
                        // schema does not expect them, so the wrappers are removed from the text.
                        xmlWellario = xmlWellario.Replace("<Items>", "").Replace("</Items>", "").Replace("<Taxes>", "").Replace("</Taxes>", "");

                        // Element names are lower-cased by plain text replacement to match the
                        // Wellario schema. Order matters: longer names such as
                        // RequestForPaymentIdentification are already covered by the earlier
                        // shorter replacement, and the late TotalallowanceCharge line restores the
                        // one name the AllowanceCharge replacement altered.
                        xmlWellario = xmlWellario.Replace("RequestForPayment", "requestForPayment");
                        xmlWellario = xmlWellario.Replace("RequestForPaymentIdentification", "requestForPaymentIdentification");
                        xmlWellario = xmlWellario.Replace("SpecialInstruction", "specialInstruction");
                        xmlWellario = xmlWellario.Replace("OrderIdentification", "orderIdentification");
                        xmlWellario = xmlWellario.Replace("ContactInformation", "contactInformation");
                        xmlWellario = xmlWellario.Replace("PersonOrDepartmentName", "personOrDepartmentName");
                        xmlWellario = xmlWellario.Replace("Buyer", "buyer");
                        xmlWellario = xmlWellario.Replace("Seller", "seller");
                        xmlWellario = xmlWellario.Replace("ShipTo", "shipTo");
                        xmlWellario = xmlWellario.Replace("AlternatePartyIdentification", "alternatePartyIdentification");
                        xmlWellario = xmlWellario.Replace("NameAndAddres", "nameAndAddress");
                        xmlWellario = xmlWellario.Replace("nameAndAddresss", "nameAndAddress");
                        xmlWellario = xmlWellario.Replace("Currency", "currency");
                        xmlWellario = xmlWellario.Replace("LineItem", "lineItem");
                        xmlWellario = xmlWellario.Replace("InvoicedQuantity", "invoicedQuantity");
                        xmlWellario = xmlWellario.Replace("TradeItemIdentification", "tradeItemIdentification");
                        xmlWellario = xmlWellario.Replace("TradeItemDescriptionInformation", "tradeItemDescriptionInformation");
                        xmlWellario = xmlWellario.Replace("GrossPrice", "grossPrice");
                        xmlWellario = xmlWellario.Replace("NetPrice", "netPrice");
                        xmlWellario = xmlWellario.Replace("TradeItemTaxInformation", "tradeItemTaxInformation");
                        xmlWellario = xmlWellario.Replace("TradeItemTaxAmount", "tradeItemTaxAmount");
                        xmlWellario = xmlWellario.Replace("TotalLineAmount", "totalLineAmount");
                        xmlWellario = xmlWellario.Replace("GrossAmount", "grossAmount");
                        xmlWellario = xmlWellario.Replace("NetAmount", "netAmount");
                        xmlWellario = xmlWellario.Replace("TotalAmount", "totalAmount");
                        xmlWellario = xmlWellario.Replace("BaseAmount", "baseAmount");
                        xmlWellario = xmlWellario.Replace("PayableAmount", "payableAmount");
                        xmlWellario = xmlWellario.Replace("AlternateTradeItemIdentification", "alternateTradeItemIdentification");
                        xmlWellario = xmlWellario.Replace("AlternatetradeItemIdentification", "alternateTradeItemIdentification");
                        xmlWellario = xmlWellario.Replace("ReferenceIdentification", "referenceIdentification");
                        // This lower-cases every "Tax" substring in the text, so names such as
                        // TaxPercentage, TaxAmount and TaxCategory become taxPercentage, taxAmount
                        // and taxCategory.
                        xmlWellario = xmlWellario.Replace("Tax", "tax");

                        xmlWellario = xmlWellario.Replace("NameAndAddress", "nameAndAddress");
                        xmlWellario = xmlWellario.Replace("NameAndAdress", "nameAndAddress");

                        xmlWellario = xmlWellario.Replace("AllowanceCharge", "allowanceCharge");
                        xmlWellario = xmlWellario.Replace("MonetaryAmountOrPercentage", "monetaryAmountOrPercentage");
                        xmlWellario = xmlWellario.Replace("<Rate", "<rate").Replace("</Rate", "</rate");
                        xmlWellario = xmlWellario.Replace("<ModeloInformation", "<modeloInformation").Replace("</ModeloInformation", "</modeloInformation");

                        xmlWellario = xmlWellario.Replace("<Rate", "<rate").Replace("</Rate", "</rate");
                        xmlWellario = xmlWellario.Replace("<RatePerUnit", "<ratePerUnit").Replace("</RatePerUnit", "</ratePerUnit");
                        xmlWellario = xmlWellario.Replace("CadenaOriginal", "cadenaOriginal");
                        xmlWellario = xmlWellario.Replace("TotalallowanceCharge", "TotalAllowanceCharge");
                        

                        // Appended before validation. A failed check against the furniture addenda
                        // XSD throws, and the appended text never reaches Guardar.
                        adp.Append(xmlWellario);

                        try
                        {
                            String xmlWellarioSchema = System.AppDomain.CurrentDomain.BaseDirectory + "\\CFD\\Schemas\\Addenda\\AddendaWellarioMuebles.xsd";
                            Tools.ValidarXMlConXSD("", xmlWellarioSchema, "", xmlWellario);
                        }
                        catch (Exception ex)
                        {
                            throw new VelleLioException("Error al validar Addenda de WELLARIO con el esquema XSD:" + ex.Message);
                        }
                    }
                    #endregion

                    #region Pepsico Add
                    // This branch reads its ids as attributes of the Addenda node itself. idPedido
                    // and idProveedor are required; idSolicitudPago and referencia are optional.
                    if (nodeAddenda.Attributes["tipo"].Value == "pepsico")
                    {
                        String idPedido = nodeAddenda.Attributes["idPedido"] != null ? nodeAddenda.Attributes["idPedido"].Value : "";
                        String idProveedor = nodeAddenda.Attributes["idProveedor"] != null ? nodeAddenda.Attributes["idProveedor"].Value : "";
                        String idSolicitudPago = nodeAddenda.Attributes["idSolicitudPago"] != null ? nodeAddenda.Attributes["idSolicitudPago"].Value : "";
                        String referencia = nodeAddenda.Attributes["referencia"] != null ? nodeAddenda.Attributes["referencia"].Value : "";

                        if (String.IsNullOrEmpty(idPedido))
                        {
                            throw new VelleLioException("Debe indicar el campo idPedido de la addenda Pepsico.");
                        }
                        if (String.IsNullOrEmpty(idProveedor))
                        {
                            throw new VelleLioException("Debe indicar el campo idProveedor de la addenda Pepsico.");
                        }

                        RequestCFD pepsico = new RequestCFD();
                        pepsico.Version = "2.0";
                        if (!String.IsNullOrEmpty(idPedido))
                        {
                            pepsico.IdPedido = idPedido;
                        }
                        if (!String.IsNullOrEmpty(idSolicitudPago))
                        {
                            pepsico.IdSolicitudPago = idSolicitudPago;
                        }
                        pepsico.Tipo = "AddendaPCO";

                        pepsico.Documento = new VelleLio.CFD.Core.Addendas.Pepsico.Documento();
                        // The series document type key picks TipoDoc: 30 gives "1", 50 gives "2"
                        // and 40 gives "3". Any other key leaves TipoDoc unset.
                        if (sfd.TipoComprobante.Tipo.Clave == 30)
                        {
                            pepsico.Documento.TipoDoc = "1";
                        }
                        else if (sfd.TipoComprobante.Tipo.Clave == 50)
                        {
                            pepsico.Documento.TipoDoc = "2";
                        }
                        else if (sfd.TipoComprobante.Tipo.Clave == 40)
                        {
                            pepsico.Documento.TipoDoc = "3";
                        }
                        // FolioUUID gets the fixed text "UUID_CFDI". After Guardar,
                        // InsertarUUIDPepsico is called with the same document keys when
                        // addPepsico is true.
                        pepsico.Documento.FolioUUID = "UUID_CFDI";
                        if (!String.IsNullOrEmpty(referencia))
                        {
                            pepsico.Documento.Referencia = referencia;
                        }

                        pepsico.Proveedor = new VelleLio.CFD.Core.Addendas.Pepsico.Proveedor();
                        pepsico.Proveedor.IdProveedor = idProveedor;

                        pepsico.Recepciones = new Recepciones();
                        // The Recepciones child must exist, because its ChildNodes are read
                        // without a check. Each child's text is a reception id, and the child's
                        // position indexes the concept of the same position in listaConceptos.
                        XmlNode recepciones = nodeAddenda.SelectSingleNode("*[local-name()='Recepciones']");
                        IList<Recepcion> listaRecepciones = new List<Recepcion>();
                        int posicion = 0;
                        foreach (XmlNode nodo in recepciones.ChildNodes)
                        {
                            listaRecepciones.Add(new Recepcion
                            {
                                IdRecepcion = nodo.InnerText,
                                Posicion = posicion
                            });
                            posicion++;
                        }
                        // Sorting by id places equal ids next to each other, so appending to the
                        // last reception groups them correctly. For example, children R2, R1, R2
                        // give R1 concept 1 and R2 concepts 0 and 2. There must be at least as
                        // many concepts as children.
                        listaRecepciones = listaRecepciones.OrderBy(P=>P.IdRecepcion).ToList();
                        foreach (Recepcion idRecepcion in listaRecepciones)
                        {
                            if (pepsico.Recepciones.Where(P=>P.IdRecepcion==idRecepcion.IdRecepcion).Count() == 0)
                            {
                                pepsico.Recepciones.Add(new Recepcion
                                {
                                    IdRecepcion = idRecepcion.IdRecepcion
                                });
                                pepsico.Recepciones[pepsico.Recepciones.Count - 1].Conceptos = new VelleLio.CFD.Core.Addendas.Pepsico.Conceptos();
                            }
                            pepsico.Recepciones[pepsico.Recepciones.Count - 1].Conceptos.Add(new VelleLio.CFD.Core.Addendas.Pepsico.Concepto
                            {
                                Cantidad = listaConceptos[idRecepcion.Posicion][0].ToString().Replace(",", "").Replace("$",""),
                                Descripcion = listaConceptos[idRecepcion.Posicion][1].ToString(),
                                Importe = listaConceptos[idRecepcion.Posicion][3].ToString().Replace(",", ""),
                                Unidad = listaConceptos[idRecepcion.Posicion][4].ToString(),
                                ValorUnitario = listaConceptos[idRecepcion.Posicion][2].ToString().Replace(",", "")
                            });
                        }

                        String str = pepsico.SerializeObject();
                        adp.Append(str);

                        try
                        {
                            // The serialized text is validated against the addenda XSD under
                            // CFD\Schemas\Addenda with the target namespace given here. A failure
                            // throws before addPepsico is set.
                            Tools.ValidarXMlConXSD(str, System.AppDomain.CurrentDomain.BaseDirectory + "\\CFD\\Schemas\\Addenda\\AddendaPepsico.xsd", "http://www.nexaria.example", str);
                        }
                        catch (Exception ex)
                        {
                            throw new VelleLioException("Error al validar Addenda de PEPSICO con el esquema XSD:" + ex.Message);
                        }

                        addPepsico = true;
                    }
                    #endregion
                }
                

                #region Complementos
                // complemento and indiceComplemento stay empty and 0 unless a detallista
                // complement is built. Both go to Guardar.
                int indiceComplemento = 0;
                string complemento = "";
                XmlNode nodeComplemento;
                nodeComplemento = CFD.SelectSingleNode(xpathexpCom);
                if (nodeComplemento != null)
                {
                    // A Complemento node must carry tipo. Only "detallista" is handled, and any
                    // other value passes with no complement.
                    if (nodeComplemento.Attributes["tipo"] == null)
                    {
                        throw new VelleLioException("Debe de indicar el atributo 'tipo' del Nodo Complemento");
                    }
                    String noPedido = "";
                    String fecahPedido = "";
                    String noProveedor = "";
                    String NoContraReciboHojaEntrada = "";
                    String FechaCRHoja = "";
                    String glnComprador = "";
                    String glnVendeodr = "";
                    String departamento = "";

                    if (nodeComplemento.Attributes["tipo"].Value == "detallista")
                    {
                        XmlDocument complementoDetallista = new XmlDocument();
                        node = null;
                        node = nodeComplemento.SelectSingleNode("*[local-name()='NoPedido']");
                        noPedido = node == null ? "" : node.InnerText;

                        node = nodeComplemento.SelectSingleNode("*[local-name()='FechaPedido']");
                        fecahPedido = node == null ? "" : node.InnerText;

                        node = nodeComplemento.SelectSingleNode("*[local-name()='NoContraReciboHojaEntrada']");
                        NoContraReciboHojaEntrada = node == null ? "" : node.InnerText;

                        node = nodeComplemento.SelectSingleNode("*[local-name()='FechaCRHoja']");
                        FechaCRHoja = node == null ? "" : node.InnerText;

                        node = nodeComplemento.SelectSingleNode("*[local-name()='GlnBuyer']");
                        glnComprador = node == null ? "" : node.InnerText;

                        node = nodeComplemento.SelectSingleNode("*[local-name()='GlnSeller']");
                        glnVendeodr = node == null ? "" : node.InnerText;

                        node = nodeComplemento.SelectSingleNode("*[local-name()='Departamento']");
                        departamento = node == null ? "" : node.InnerText;

                        node = nodeComplemento.SelectSingleNode("*[local-name()='NoProveedor']");
                        noProveedor = node == null ? "" : node.InnerText;

                        VelleLio.CFD.Core.Complementos.Detallista.Detallista detallista = new VelleLio.CFD.Core.Complementos.Detallista.Detallista();
                        detallista.ContentVersion = "1.3.1";
                        detallista.DocumentStatus = "ORIGINAL";
                        detallista.DocumentStructureVersion = "AMC8.1";
                        detallista.Type = "SimpleInvoiceType";

                        detallista.RequestForPaymentIdentification = new VelleLio.CFD.Core.Complementos.Detallista.requestForPaymentIdentification
                        {
                            EntityType = "INVOICE"
                        };

                        detallista.SpecialInstruction = new VelleLio.CFD.Core.Complementos.Detallista.specialInstruction()
                        {
                            Code = "ZZZ",
                            Text = info.Moneda.TotalLetra
                        };

                        detallista.OrderIdentification = new VelleLio.CFD.Core.Complementos.Detallista.orderIdentification
                        {
                            ReferenceIdentification = new VelleLio.CFD.Core.Complementos.Detallista.referenceIdentification
                            {
                                Type = "ON",
                                Value = noPedido
                            },
                            ReferenceDate = fecahPedido
                        };

                        detallista.AdditionalInformation = new VelleLio.CFD.Core.Complementos.Detallista.AdditionalInformation
                        {
                            ReferenceIdentification = new VelleLio.CFD.Core.Complementos.Detallista.referenceIdentification
                            {
                                Type = "ATZ",
                                Value = "2"
                            }
                        };

                        detallista.DeliveryNote = new VelleLio.CFD.Core.Complementos.Detallista.DeliveryNote
                        {
                            ReferenceIdentification = NoContraReciboHojaEntrada,
                            ReferenceDate = FechaCRHoja
                        };

                        detallista.Buyer = new VelleLio.CFD.Core.Complementos.Detallista.buyer
                        {
                            Gln = glnComprador,
                            ContactInformation = new VelleLio.CFD.Core.Complementos.Detallista.ContactInformation
                            {
                                PersonOrDepartmentName = new VelleLio.CFD.Core.Complementos.Detallista.personOrDepartmentName
                                {
                                    Text = departamento
                                }
                            }
                        };

                        detallista.Seller = new VelleLio.CFD.Core.Complementos.Detallista.seller
                        {
                            Gln = glnVendeodr,
                            AlternatePartyIdentification = new VelleLio.CFD.Core.Complementos.Detallista.alternatePartyIdentification
                            {
                                Type = "SELLER_ASSIGNED_IDENTIFIER_FOR_A_PARTY",
                                Value = noProveedor
                            }
                        };

                        // Percentage carries descuent, the header descuento value parsed earlier,
                        // with two decimals. The bonificacion override happens after this point
                        // and does not reach it.
                        detallista.AllowanceCharge = new VelleLio.CFD.Core.Complementos.Detallista.allowanceCharge
                        {
                            AllowanceChargeType = "ALLOWANCE_GLOBAL",
                            SettlementType = "OFF_INVOICE",
                            SpecialServicesType = "AJ",
                            MonetaryAmountOrPercentage = new VelleLio.CFD.Core.Complementos.Detallista.monetaryAmountOrPercentage
                            {
                                Rate = new VelleLio.CFD.Core.Complementos.Detallista.rate
                                {
                                    Base = "INVOICE_VALUE",
                                    Percentage = descuent.ToString("0.00")
                                }
                            }
                        };

                        /*Detalle Conceptos*/
                        detallista.ListaLineItem = new VelleLio.CFD.Core.Complementos.Detallista.ListaLineItem();
                        int it = 1;
                        foreach (string[] listConcep2 in listaConceptos)
                        {
                            string[] impuestoIva = listConcep2;
                            decimal importe = decimal.Parse(impuestoIva[2].ToString());
                            decimal descuentoLinea = String.IsNullOrEmpty(impuestoIva[16].ToString()) ? 0 : decimal.Parse(impuestoIva[16].ToString());
                            // Same rounding idea as the furniture lines, computed directly: unit
                            // 100.00, discount 5 and cantidad 2 give 190.00.
                            decimal totalLineAmount = Math.Round((importe - (importe * (descuentoLinea / 100))) * decimal.Parse(impuestoIva[0].ToString()), 2);
                            detallista.ListaLineItem.Add(new VelleLio.CFD.Core.Complementos.Detallista.lineItem
                            {
                                Type = "SimpleInvoiceLineItemType",
                                Number = it.ToString(),
                                TradeItemIdentification = new VelleLio.CFD.Core.Complementos.Detallista.tradeItemIdentification
                                {
                                    Gtin = impuestoIva[5].ToString()
                                },
                                AlternateTradeItemIdentification = new VelleLio.CFD.Core.Complementos.Detallista.alternateTradeItemIdentification
                                {
                                    Type = "BUYER_ASSIGNED",
                                    Value = impuestoIva[5].ToString()
                                },
                                TradeItemDescriptionInformation = new VelleLio.CFD.Core.Complementos.Detallista.tradeItemDescriptionInformation
                                {
                                    Language = "ES",
                                    LongText = Tools.StringTruncate(impuestoIva[1].ToString(), 35)
                                },
                                InvoicedQuantity = new VelleLio.CFD.Core.Complementos.Detallista.invoicedQuantity
                                {
                                    UnitOfMeasure = impuestoIva[4].ToString(),
                                    Value = impuestoIva[0].ToString()
                                },
                                GrossPrice = new VelleLio.CFD.Core.Complementos.Detallista.grossPrice
                                {
                                    Amount = importe.ToString("0.00")
                                },
                                NetPrice = new VelleLio.CFD.Core.Complementos.Detallista.netPrice
                                {
                                    Amount = (importe - (importe * (descuentoLinea / 100))).ToString("0.00")
                                },
                                TotalLineAmount = new VelleLio.CFD.Core.Complementos.Detallista.totalLineAmount
                                {
                                    GrossAmount = new VelleLio.CFD.Core.Complementos.Detallista.grossAmount { Amount = decimal.Parse(impuestoIva[3].ToString().Replace(",", "")).ToString("0.00") },
                                    NetAmount = new VelleLio.CFD.Core.Complementos.Detallista.netAmount { Amount = totalLineAmount.ToString("0.00") }
                                }
                            });
                            it++;
                        }

                        // TotalAmount is the root total text. TotalAllowanceCharge gets the fixed
                        // amount "1.00".
                        detallista.TotalAmount = new VelleLio.CFD.Core.Complementos.Detallista.totalAmount
                        {
                            Amount = total
                        };

                        detallista.TotalAllowanceCharge = new VelleLio.CFD.Core.Complementos.Detallista.TotalAllowanceCharge
                        {
                            AllowanceOrChargeType = "ALLOWANCE",
                            SpecialServicesType = "AJ",
                            Amount = "1.00"
                        };

                        // indiceComplemento 3 is passed to Guardar beside the complement text.
                        indiceComplemento = 3;
                        complemento = detallista.SerializeObject();

                        // The serializer wraps the list in ListaLineItem and encodes ':' in
                        // element names as "_x003A_". Both are undone so names come out with real
                        // prefixes.
                        complemento = complemento.Replace("<ListaLineItem>", "").Replace("</ListaLineItem>", "").Replace("_x003A_", ":");

                        // Several patterns omit ">" so tags carrying attributes still match. The
                        // closing orderIdentification replacement leaves a space before ">", which
                        // XML permits.
                        complemento = complemento.Replace("<RequestForPaymentIdentification>", "<detallista:requestForPaymentIdentification>");
                        complemento = complemento.Replace("</RequestForPaymentIdentification>", "</detallista:requestForPaymentIdentification>");

                        complemento = complemento.Replace("<SpecialInstruction", "<detallista:specialInstruction");
                        complemento = complemento.Replace("</SpecialInstruction", "</detallista:specialInstruction");

                        complemento = complemento.Replace("<OrderIdentification>", "<detallista:orderIdentification>");
                        complemento = complemento.Replace("</OrderIdentification", "</detallista:orderIdentification ");

                        complemento = complemento.Replace("<AdditionalInformation>", "<detallista:AdditionalInformation>");
                        complemento = complemento.Replace("</AdditionalInformation>", "</detallista:AdditionalInformation>");

                        complemento = complemento.Replace("<ReferenceIdentification", "<detallista:referenceIdentification");
                        complemento = complemento.Replace("</ReferenceIdentification", "</detallista:referenceIdentification");

                        complemento = complemento.Replace("<DeliveryNote>", "<detallista:DeliveryNote>");
                        complemento = complemento.Replace("</DeliveryNote>", "</detallista:DeliveryNote>");

                        complemento = complemento.Replace("<Buyer>", "<detallista:buyer>");
                        complemento = complemento.Replace("</Buyer>", "</detallista:buyer>");

                        complemento = complemento.Replace("<ContactInformation>", "<detallista:contactInformation>");
                        complemento = complemento.Replace("</ContactInformation>", "</detallista:contactInformation>");

                        complemento = complemento.Replace("<PersonOrDepartmentName>", "<detallista:personOrDepartmentName>");
                        complemento = complemento.Replace("</PersonOrDepartmentName>", "</detallista:personOrDepartmentName>");

                        complemento = complemento.Replace("<Seller>", "<detallista:seller>");
                        complemento = complemento.Replace("</Seller>", "</detallista:seller>");

                        complemento = complemento.Replace("<AlternatePartyIdentification", "<detallista:alternatePartyIdentification");
                        complemento = complemento.Replace("</AlternatePartyIdentification", "</detallista:alternatePartyIdentification");

                        // "<AllowanceCharge" cannot match "<TotalAllowanceCharge", because the "<"
                        // is directly before "Total". The total element is prefixed separately and
                        // keeps its capital letter.
                        complemento = complemento.Replace("<AllowanceCharge", "<detallista:allowanceCharge");
                        complemento = complemento.Replace("</AllowanceCharge", "</detallista:allowanceCharge");

                        complemento = complemento.Replace("<MonetaryAmountOrPercentage>", "<detallista:monetaryAmountOrPercentage>");
                        complemento = complemento.Replace("</MonetaryAmountOrPercentage>", "</detallista:monetaryAmountOrPercentage>");

                        complemento = complemento.Replace("<Rate", "<detallista:rate");
                        complemento = complemento.Replace("</Rate", "</detallista:rate");

                        complemento = complemento.Replace("<lineItem", "<detallista:lineItem");
                        complemento = complemento.Replace("</lineItem", "</detallista:lineItem");

                        complemento = complemento.Replace("<TradeItemIdentification>", "<detallista:tradeItemIdentification>");
                        complemento = complemento.Replace("</TradeItemIdentification>", "</detallista:tradeItemIdentification>");

                        complemento = complemento.Replace("<AlternateTradeItemIdentification", "<detallista:alternateTradeItemIdentification");
                        complemento = complemento.Replace("</AlternateTradeItemIdentification", "</detallista:alternateTradeItemIdentification");

                        complemento = complemento.Replace("<TradeItemDescriptionInformation", "<detallista:tradeItemDescriptionInformation");
                        complemento = complemento.Replace("</TradeItemDescriptionInformation", "</detallista:tradeItemDescriptionInformation");

                        complemento = complemento.Replace("<InvoicedQuantity", "<detallista:invoicedQuantity");
                        complemento = complemento.Replace("</InvoicedQuantity", "</detallista:invoicedQuantity");

                        complemento = complemento.Replace("<GrossPrice>", "<detallista:grossPrice>");
                        complemento = complemento.Replace("</GrossPrice>", "</detallista:grossPrice>");

                        complemento = complemento.Replace("<NetPrice>", "<detallista:netPrice>");
                        complemento = complemento.Replace("</NetPrice>", "</detallista:netPrice>");

                        complemento = complemento.Replace("<TotalLineAmount>", "<detallista:totalLineAmount>");
                        complemento = complemento.Replace("</TotalLineAmount>", "</detallista:totalLineAmount>");

                        complemento = complemento.Replace("<GrossAmount>", "<detallista:grossAmount>");
                        complemento = complemento.Replace("</GrossAmount>", "</detallista:grossAmount>");

                        complemento = complemento.Replace("<NetAmount>", "<detallista:netAmount>");
                        complemento = complemento.Replace("</NetAmount>", "</detallista:netAmount>");

                        complemento = complemento.Replace("<TotalAmount>", "<detallista:totalAmount>");
                        complemento = complemento.Replace("</TotalAmount>", "</detallista:totalAmount>");
                        
                        complemento = complemento.Replace("<TotalAllowanceCharge", "<detallista:TotalAllowanceCharge");
                        complemento = complemento.Replace("</TotalAllowanceCharge", "</detallista:TotalAllowanceCharge");
                    }
                }
                #endregion

                String strProveedores = "";
                // Schema "70" needs a non-zero idPac. The value looked up for that PAC is passed
                // to Guardar as strProveedores.
                if (strEsquema.Equals("70"))
                {
                    if (idPac.Equals(0))
                    {
                        throw new VelleLio.CFD.CFDException("Ha ocurrido un error al generar el CFDI.");
                    }
                    strProveedores = servVenta.obtenerPACById(idPac).Value;
                }

                if(sucExpedicion!=null)
                if(sucExpedicion.Empresa!=null)
                    idEmpresa = sucExpedicion.Empresa.Id;
                if (sfd != null)
                    strRazonesFactura = sfd.RazonesComprobantes;

                // A bonificacion replaces the discount sent to Guardar, and its sign is dropped,
                // so "-25.50" becomes 25.50. Unparsable text throws FormatException.
                if (!String.IsNullOrEmpty(info.Bonificacion))
                {
                    descuent = decimal.Parse(info.Bonificacion);
                    if (descuent < 0)
                    {
                        descuent = descuent * -1;
                    }
                }

                // The fiscal regime is checked only here, after all addenda work, because its name
                // is a Guardar argument.
                if (sfd.RegimenSAT == null)
                {
                    throw new VelleLioException("Debe de indicar un Régimen Fiscal SAT.");
                }
                

                // Any failure reading the 24-hour print setting is logged and leaves the 12-hour
                // default. A missing setting also gives false.
                bool horaFormato24Horas = false;
                try
                {
                    ConfiguracionGlobal config2 = servConfg.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasImprimir24HorasInterfaz", iEmp, iSuc });
                    horaFormato24Horas = config2 != null ? (bool.Parse(config2.Valor)) : false;
                }
                catch
                {
                    log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error("Ocurrio un error al obtener la configuración de formato de hora.");
                }

                VelleLio.CFD.Core.EnumTipoComprobanteEmitir tipoEmitir = strEsquema == "70" ? VelleLio.CFD.Core.EnumTipoComprobanteEmitir.CFDI : VelleLio.CFD.Core.EnumTipoComprobanteEmitir.CFD;

                // The arguments are positional, so any change to Guardar's parameters must be
                // matched here slot by slot. adp carries the generic and client addenda text;
                // complemento and indiceComplemento carry the detallista part; vistaPrevia is
                // passed as well.
                servCFD.Guardar(strFolio, fecha, iNoAprobacion, iAnoAprobacion, formaPago, subTotal, total2, iTipo, 0, strSerie, condiciones, descuent,
                    motivoDescuento, metodoPago, emisor.Rfc, emisor.Nombre, calleEmisor, municipioEmisor, estadoEmisor, paisEmisor, cpEmisor, noExtEmisor, noIntEmisor, coloniaEmisor,
                    locEmisor, refEmisor, sucExpedicion.EsEmpDom, paisExpedicion, calleExpedicion, noExtExpedicion, noIntExpedicion, coloniaExpedicion, cpExpedicion, municipioExpedicion,
                    estadoExpedicion, locExpedicion, refExpedicion, rfcRec, paisRec, nomRec, calleRec, noExteRec, noInteRec,
                    coloniaRec, cpRec, municipioRec, estadoRec, locRec, refRec, rutaCer, rutaPFX, contrasena,
                    listaImpuestos, listaImpuestosRet, listaConceptos,
                    strRutaRpx, strRutaAlmacen, adp.ToString(), strLogotipoRpx, true, strProveedores, usuarioPac, passPac, iCom, tipoCambio, nombreMoneda, tipoEmitir, 0, sfd.Empresa.Id, true, "", "", "", "", "", "", null,
                    vistaPrevia, "", complemento, indiceComplemento, null, sfd.NumeroRegistrosPagina, "", null, "", null, "", sfd.RegimenSAT.Nombre, numCtaPago, "", false, horaFormato24Horas, null, "", false, false, sfd.Sucursal.Id,
                    0, null, "", "", "", 0, null, null, false, null, "", 0, false, null, null, false, false, "", "", null, "", "", null, "", null, false, "", false, 0, 0, "", 0, "", false, "", "", "", 0, 1, false, 0, false, false);

                nodeAddenda =null;
                XmlDocument documento = new XmlDocument();
                string cadena = "";
                try
                {
                    string xpath = "*[local-name()='InformacionAdicionalPuntoDeVenta']";
                    // The stored file path follows
                    // Emitidos\year\month\day\issuerRfc_seriefolio_receiverRfc.xml. For example,
                    // date 2013-05-07, serie A, folio 15 and RFCs EMI and REC give
                    // Emitidos\2013\05\07\EMI_A15_REC.xml.
                    cadena = strRutaAlmacen + "Emitidos\\" + fecha.Year + "\\" + fecha.Month.ToString("00") + "\\" + fecha.Day.ToString("00") + "\\" + strEmiRfc + "_" + strSerie + strFolio + "_" + rfcRec + ".xml";
                    documento.Load(cadena);
                    // cadenaAddenda is captured before the removal, so the reasons PDF still sees
                    // the generic information node.
                    cadenaAddenda = documento.InnerXml;
                    XmlNode nodeActuaAddenda = documento.SelectSingleNode(xpathexpAdd);

                    adp.Append(nodeActuaAddenda.InnerXml);
                    

                    // The generic information node is removed from the stored addenda. If nothing
                    // else remains, the whole Addenda element is dropped before the file is saved.
                    // Any failure here is only logged, and processing continues.
                    nodeActuaAddenda.RemoveChild(nodeActuaAddenda.SelectSingleNode(xpath));

                    if (nodeActuaAddenda.InnerXml == "")
                    {
                        documento.SelectSingleNode("*[local-name()='Comprobante']").RemoveChild(documento.SelectSingleNode(xpathexpAdd));
                    }
                    documento.Save(cadena);
                }
                catch
                {
                    log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error("No se pudo eliminar la addenda de Nexaria del XML generado.");
                }

                // Runs for every saved document, with clienteAddenda empty unless the
                // FormarAddendaBrinovo or furniture branch set it.
                servVenta.AgregarCadenaOriginalAddendaWellario(fecha, clienteAddenda, emisor, rfcRec, strFolio, strSerie, strRutaAlmacen);

                if (addPepsico) {
                    servVenta.InsertarUUIDPepsico(fecha,strEmiRfc,rfcRec,strFolio,strSerie,strRutaAlmacen);
                } 

                // Repeats the duplicate-check query to confirm the save. A missing record throws
                // with a message naming CFDI for schema "70" and CFD otherwise.
                cfd = servCFD.ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, VelleLio.CFD.Documentos.EstatusDoc.Vigente, VelleLio.CFD.Core.TipoComprobante.Todos, 0);
                if (cfd == null)
                {
                    if (strEsquema.Equals("70"))
                    {
                        throw new VelleLio.CFD.CFDException("Ha ocurrido un error al generar el CFDI.");
                    }
                    else
                    {
                        throw new VelleLio.CFD.CFDException("Ha ocurrido un error al generar el CFD.");
                    }
                }

                // A mail failure does not abort the call. It is logged and reported through
                // warnings with the receiver address.
                try {
                    EnviarCorreoElectronicoCFD(strRecCorreoElectronico, true);
                }
                catch (Exception ex) {
                    log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error(ex);
                    warnings.Add("No se pudo enviar el CFD a la dirección de correo: " + strRecCorreoElectronico);
                }

                //actualizar con archivo de razones
                if (!String.IsNullOrEmpty(strRazonesFactura))
                {
                    String rf7 = String.Empty;
                    String path = String.Empty;
                    if (strEsquema.Equals("70"))
                    {
                        servVenta.GenerarEsquema70Razonado(strRutaRpx, strRutaAlmacen, adp.ToString(), strLogotipoRpx, ref rf7, ref path, 1, cadenaAddenda, strRazonesFactura, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, null, idEmpresa, int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()), cfd.Id, String.Empty, String.Empty, 0, 0, horaFormato24Horas, false, false, null, cfd, null, "", "", 0, null, "", null, false, null, "", 0, true, false, "", false, false, false, "", "", "", false, "", false, "", "", "", "", "", false);
                        strRazonesFactura = pathSettings.RutaDoctosEmitidos.Replace("\\", "/") + path.Replace("\\", "/") + rf7 + ".pdf";
                    }
                    else
                    {
                        servVenta.GenerarEsquema60Razonado(strRutaRpx, strRutaAlmacen, adp.ToString(), strLogotipoRpx, ref rf7, ref path, 1, cadenaAddenda, strRazonesFactura, String.Empty, String.Empty, String.Empty, String.Empty, String.Empty, null, idEmpresa, int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()), cfd.Id, String.Empty, String.Empty, 0, 0, false, "", horaFormato24Horas, false, "", "", 0, null, null, false);
                        strRazonesFactura = pathSettings.RutaDoctosEmitidos.Replace("\\", "/") + path.Replace("\\", "/") + rf7 + ".pdf";
                    }
                }
                
                // A preview returns here, after saving, mailing and reasons generation, without
                // reaching the unbind and commit block.
                if (vistaPrevia)
                {
                    return true;
                }

                if (bUsaTransaccion)
                {
                    // The session is unbound from the current-session context first. The
                    // transaction is committed only if it is still active.
                    var session = NHibernate.Context.CurrentSessionContext.Unbind(NHibernateHelper.Instance.GetSessionFrom(strDb).SessionFactory);
                    if (session.Transaction.IsActive) NHibernateHelper.Instance.CommitTransactionOn(strDb);
                }
            }
            // Reached by non-preview runs after a successful save, and by documents whose root is
            // not Comprobante.
            return false;
        }
        #endregion
    }
}
