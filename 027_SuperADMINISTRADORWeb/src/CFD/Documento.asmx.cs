/*
 * Validates a comprobante XML and turns it into the lists, strings and addenda text that
 * IServiciosCFD.Guardar takes, then post-processes the file that Guardar writes. Services come
 * from the Spring context, and emitter and branch addresses come from the database. Receptor,
 * concepts and taxes come from the XML, and each concept becomes a string-array row whose index
 * order the addenda and complement builders depend on. Addenda and complement XML are built by
 * serializing objects and renaming elements through plain text replacement. After Guardar the
 * method strips the point-of-sale addenda from the saved file, confirms the document exists,
 * e-mails it and may render an extra PDF, overwriting fields of the partial class as it goes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mail;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.Services;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Xml;
using NHibernate;

using VelleLio.CFD;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.Utils;
using VelleLio.Base.Excepciones;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;


namespace SuperADMINISTRADOR.Web.CFD
{
	namespace Api
	{

        public partial class Documento : System.Web.Services.WebService
		{
			/// <summary>
			/// Returns true only when the XML marks itself as a preview (esVistaPrevia). Every
			/// other completed path returns false, and failures are thrown as exceptions.
			/// bCrearTransaccion makes the method open a transaction and bind a session on strDb,
			/// and commit it at the end. validarModulo turns both the access check and the XSD
			/// check on or off. An iEmpresa above zero makes the certificate folders use iEmpresa
			/// and iSucursal instead of the iEmp and iSuc fields. A non-empty addenda replaces the
			/// serialized point-of-sale information as the first piece of addenda text.
			/// </summary>
			private bool ParametrizarGenerarCFD33(XmlDocument CFD, bool bCrearTransaccion = false, bool validarModulo = true, int iEmpresa = 0, int iSucursal = 0, int iDocto = 0, long iCom = 0, string addenda = "")
			{
				// Set only when this call opened the transaction, so the commit at the end never
				// touches a session opened by a caller.
				bool banderaTransaccionCreadaLocal = false;

				// Set only by the "coppelmuebles" branch, and by the "brinovo" branch. It is passed
				// later to AgregarCadenaOriginalAddendaWellario, which receives an empty string when
				// neither branch ran.
				string name_addendaDoc = "";
				// Defaults to "C" and is replaced by the root tipoComprobante attribute when
				// present. The value "P" switches several later steps: usoCfdi, the single fixed
				// concept and the "XXX" currency.
				string strTipo = "C";
				int idEmpresaXml = 0;


				string sVersion, sFormaPago, sCondicionesDePago, sSubTotal, sTotal, sMetodoDePago, rfcEmisor;
				// nTotdorleFen starts at zero and is later set to the absolute value of the
				// bonificacion attribute, so "-15.50" becomes 15.50.
				decimal nSubTotal, nTotal, nTotdorleFen;
				// Read from the esVistaPrevia attribute. When true it skips the e-mail and the
				// extra PDF, and the method returns before the commit step.
				bool bEsVistaPrevia = false;
                string sUsoCfdi = "";
                string sTipoRelacion = "";
                // Stays null unless the root has a uuidsRelacionados attribute. For comprobante
                // type key 50 it is replaced by a resolved list before being passed to Guardar.
                IList<string> uuidsRelacionados = null;
                string sCampoUno = "", sCampoDos = "", sCampoTres = "";
                string sMoneda = "";
                // The point-of-sale information object. It is serialized into the addenda text
                // unless the addenda argument is non-empty, and its TotalLetra is reused by the
                // detallista complement.
                VelleLio.CFD.Core.Addendas.VelleLio.InformacionAdicionalPuntoDeVenta cat = null;
                // dic collects one row per concept-level Traslado and drc one row per
                // concept-level Retencion. Each row carries the zero-based position of its concept
                // in cp, which lets Guardar tie taxes back to concepts.
                List<string[]> dic = new List<string[]>();
                List<string[]> drc = new List<string[]>();

                // errores and warnings are fields that are reset on every call. Only warnings is
                // filled here, when the e-mail cannot be sent.
                errores = new List<string>();
                warnings = new List<string>();
                // DatosConexion(CFD) runs before the transaction below is opened on strDb and
                // before any service call.
                DatosConexion(CFD);
                // The session is bound to NHibernate's current-session context, so services
                // resolved afterwards can pick up the same session and transaction.
                if (bCrearTransaccion)
                {
                    NHibernateHelper.Instance.BeginTransactionOn(strDb);
                    NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
                    banderaTransaccionCreadaLocal = true;
                }

                // The services are looked up by name in the Spring context. Lookups written with
                // "as" yield null if the object has another type, while the direct casts throw
                // InvalidCastException instead.
                Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento ces = ctx.GetObject("ServiciosSerieFolioDocumento") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSerieFolioDocumento;
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa cga = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal col = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
                VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD com = ctx.GetObject("ServiciosCFDWS") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD;
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal con = ctx.GetObject("ServiciosConfiguracionGlobal") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosConfiguracionGlobal;
                SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta cxp = ctx.GetObject("ServiciosVenta") as SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta;

                if (validarModulo)
                {
                    // ValidarAcceso is asked about iEmp with the fixed arguments shown. A false
                    // answer stops the call before any XML attribute is read.
                    if (!cga.ValidarAcceso(iEmp, 11, true))
                    {
                        throw new VelleLio.Base.Excepciones.VelleLioException("La clave de acceso a la Empresa no es válida.");
                    }
                }

				#region Validación del CFD
				// All processing sits inside this check. If the root element has any other local
				// name, the method returns false right after the optional access check, and a
				// transaction opened above is left as it is.
				if (CFD.DocumentElement.LocalName == "Comprobante")
				{
                    // ValidarNumeroCFDIDespacho gets the first say. Any exception it raises is
                    // rethrown as CFDException with the same message, so callers see one exception
                    // type for this check.
                    try { com.ValidarNumeroCFDIDespacho(iEmp); }
                    catch (System.Exception re) { throw new CFDException(re.Message); }

                    // Several attributes are read with .Value straight away: version, formaDePago,
                    // total and usoCfdi on the root. These must be present, or a
                    // NullReferenceException ends the call before any validation message.
                    XmlAttribute uso = CFD.DocumentElement.Attributes["tipoComprobante"];
                    sVersion = CFD.DocumentElement.Attributes["version"].Value;
					strTipo = uso != null ? uso.Value : "C";

                    sFormaPago = CFD.DocumentElement.Attributes["formaDePago"].Value;
                    // An empty or whitespace-only forma de pago is rejected only for type "C".
                    // Other types pass with a blank value.
                    if (sFormaPago.Trim() == "" && strTipo == "C")
                    {
                        throw new CFDException("Debe indicar la forma de pago.");
                    }
					
					XmlAttribute XAcon = CFD.DocumentElement.Attributes["condicionesDePago"];
					sCondicionesDePago = XAcon != null ? XAcon.Value : "";

					sSubTotal = CFD.DocumentElement.Attributes["subTotal"] != null ? CFD.DocumentElement.Attributes["subTotal"].Value : "0";
					sTotal = CFD.DocumentElement.Attributes["total"].Value;
					XmlAttribute XAMet = CFD.DocumentElement.Attributes["metodoDePago"];
					sMetodoDePago = XAMet != null ? XAMet.Value : "";

                    // usoCfdi is still required as an attribute for type "P", because it is read
                    // before being overwritten with the fixed "CP01".
                    sUsoCfdi = CFD.DocumentElement.Attributes["usoCfdi"].Value;
                    if (strTipo == "P")
                    {
                        sUsoCfdi = "CP01";
                    }

                    sTipoRelacion = CFD.DocumentElement.Attributes["tipoRelacion"] != null ? CFD.DocumentElement.Attributes["tipoRelacion"].Value : "";
                    // The list is split on commas with no trimming, so "u1, u2" yields "u1" and "
                    // u2", with the second keeping its leading space.
                    uuidsRelacionados = CFD.DocumentElement.Attributes["uuidsRelacionados"] == null ? null : CFD.DocumentElement.Attributes["uuidsRelacionados"].Value.Split(',');

                    #region Validaciones
                    // strFecha is a field parsed with Convert.ToDateTime under the current
                    // culture. A missing metodoDePago becomes "PUE" when that date's year is 2012
                    // or later.
                    if (Convert.ToDateTime(strFecha).Year >= 2012)
                    {
                        if (string.IsNullOrEmpty(sMetodoDePago))
                        {
                            sMetodoDePago = "PUE";
                        }
                    }
                    #endregion

                    #region Obtener Parametros
                    #region Bandera para validar si es 'vista previa'
                    // bool.Parse accepts only "true" or "false" in any letter case. Any other
                    // value throws FormatException.
                    bEsVistaPrevia = CFD.DocumentElement.Attributes["esVistaPrevia"] != null ? bool.Parse(CFD.DocumentElement.Attributes["esVistaPrevia"].Value) : false;
					#endregion

					#region Parámetros de Empresa Emisora
                    // Sets the emisor and strEmiRfc fields. strEmiRfc is used later for the
                    // duplicate lookup, the saved file name and the post-save checks.
                    this.emisor = cga.ObtenerEmpresaComoEmisorCFD(iEmp, false);
                    this.strEmiRfc = emisor.Rfc;
					string sEmisorName = emisor.Nombre;

                    // dire_per_email is filled from emisor.Curp and only ends up in
                    // cat.Emisor.Curp further down.
                    string dire_per_email = emisor.Curp;
                    string dire_emp_calle, dire_emp_municipio, dire_emp_estado, dire_emp_pais, dire_emp_NoExt, dire_emp_NoInt,
                        dire_emp_Colonia, dire_emp_ciudad, dire_emp_EntreCalle, dire_emp_cp, dire_emp_email, dire_emp_tel;
                    string dire_suc_calle, dire_suc_municipio, dire_suc_estado, dire_suc_pais, dire_suc_NoExt, dire_suc_NoInt,
                        dire_suc_Colonia, dire_suc_ciudad, dire_suc_EntreCalle, dire_suc_cp, dire_suc_tel;

					// With no stored address every emitter field becomes empty and the postal code
					// becomes "0". A stored address with a null CodigoPostal also yields "0".
					if (emisor.Direccion != null)
					{
						dire_emp_calle = emisor.Direccion.Calle;
						dire_emp_municipio = emisor.Direccion.Municipio;
						dire_emp_estado = emisor.Direccion.EstadoNombre;
						dire_emp_pais = emisor.Direccion.PaisNombre;
						dire_emp_NoExt = emisor.Direccion.NumeroExterior;
						dire_emp_NoInt = emisor.Direccion.NumeroInterior;
						dire_emp_Colonia = emisor.Direccion.Colonia;
						dire_emp_ciudad = emisor.Direccion.Ciudad;
						dire_emp_EntreCalle = emisor.Direccion.EntreCalle;
						dire_emp_cp = emisor.Direccion.CodigoPostal != null ? emisor.Direccion.CodigoPostal.ToString() : "0";
						dire_emp_email = emisor.Direccion.Internet;
						dire_emp_tel = emisor.Direccion.Telefono;
					}
					else
					{
						dire_emp_calle  = string.Empty;
						dire_emp_municipio  = string.Empty;
						dire_emp_estado  = string.Empty;
						dire_emp_pais  = string.Empty;
						dire_emp_cp  = "0";
						dire_emp_NoExt = string.Empty;
						dire_emp_NoInt = string.Empty;
						dire_emp_Colonia = string.Empty;
						dire_emp_ciudad = string.Empty;
						dire_emp_EntreCalle = string.Empty;
						dire_emp_email = string.Empty;
						dire_emp_tel = string.Empty;
					}
					// The branch is looked up for iEmp and iSuc. Its own address is used only when
					// EsEmpDom is false; when EsEmpDom is true, or no address is stored, all
					// branch fields are blank and the postal code is "0".
					Sucursal sucursal = col.ObtenerExpedidorPorEmpresa(iEmp, iSuc);
                    if (!sucursal.EsEmpDom)
                    {
                        SuperADMINISTRADOR.Core.Direccion dirSucursal = col.ObtenerSucursalDireccion(new Sucursal() { Id = sucursal.Id });
                        if (dirSucursal != null)
                        {
                            dire_suc_calle = dirSucursal.Calle;
                            dire_suc_municipio = dirSucursal.Municipio;
                            dire_suc_estado = dirSucursal.EstadoNombre;
                            dire_suc_pais = dirSucursal.PaisNombre;
                            dire_suc_NoExt = dirSucursal.NumeroExterior;
                            dire_suc_NoInt = dirSucursal.NumeroInterior;
                            dire_suc_Colonia = dirSucursal.Colonia;
                            dire_suc_ciudad = dirSucursal.Ciudad;
                            dire_suc_EntreCalle = dirSucursal.EntreCalle;
                            dire_suc_cp = dirSucursal.CodigoPostal != null ? dirSucursal.CodigoPostal.ToString() : "0";
                            dire_suc_tel = dirSucursal.Telefono;
                        }
                        else
                        {
                            dire_suc_calle = string.Empty;
                            dire_suc_municipio = string.Empty;
                            dire_suc_estado = string.Empty;
                            dire_suc_pais = string.Empty;
                            dire_suc_cp = "0";
                            dire_suc_NoExt = string.Empty;
                            dire_suc_NoInt = string.Empty;
                            dire_suc_Colonia = string.Empty;
                            dire_suc_ciudad = string.Empty;
                            dire_suc_EntreCalle = string.Empty;
                            dire_suc_tel = string.Empty;
                        }
                    }
                    else
                    {
                        dire_suc_calle = string.Empty;
                        dire_suc_municipio = string.Empty;
                        dire_suc_estado = string.Empty;
                        dire_suc_pais = string.Empty;
                        dire_suc_cp = "0";
                        dire_suc_NoExt = string.Empty;
                        dire_suc_NoInt = string.Empty;
                        dire_suc_Colonia = string.Empty;
                        dire_suc_ciudad = string.Empty;
                        dire_suc_EntreCalle = string.Empty;
                        dire_suc_tel = string.Empty;
                    }
					#endregion

					#region Parámetros de Empresa Receptora
					// rfcEmisor actually receives the receptor's rfc attribute. It is used as the
					// receptor RFC in Guardar and in the saved file name. The Receptor node and
					// its rfc attribute must exist.
					rfcEmisor = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes["rfc"].Value;
					XmlAttribute XAcliente = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes["nombre"];
					string cliente = XAcliente != null ? XAcliente.Value : string.Empty;

                    XmlAttribute XAcE = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes["correoElectronico"];
                    // Kept in a field, with surrounding spaces trimmed, so the e-mail step after
                    // Guardar knows where to send the document.
                    strRecCorreoElectronico = XAcE != null ? XAcE.Value.Trim() : string.Empty;

                    string rec_reg_cygcap = string.Empty;
                    // Version "4.0" requires RegimenFiscalReceptor on the Receptor node. Its value
                    // is handed to Guardar near the end of the argument list.
                    if (sVersion == "4.0")
                    {
                        XmlAttribute XArex = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']").Attributes["RegimenFiscalReceptor"];
                        if (XArex == null)
                        {
                            throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar el RegimenFiscalReceptor.");
                        }
                        rec_reg_cygcap = XArex.Value;
                    }
                    string rec_dom_calle = string.Empty, rec_dom_municipio = string.Empty, rec_dom_estado = string.Empty;
                    string rec_dom_pais = string.Empty, rec_dom_NoExt = string.Empty, rec_dom_NoInt = string.Empty;
                    string rec_dom_Colonia = string.Empty, rec_dom_ciudad = string.Empty, rec_dom_EntreCalle = string.Empty, rec_dom_cp = string.Empty;

					// The receptor Domicilio is optional, and each attribute is optional except
					// pais, which is read with .Value whenever the node exists.
					if (CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']") != null)
					{
						XmlAttribute XArecDomCalle = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["calle"];
						rec_dom_calle = XArecDomCalle != null ? XArecDomCalle.Value : string.Empty;

						XmlAttribute XArecDomMpio = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["municipio"];
						rec_dom_municipio = XArecDomMpio != null ? XArecDomMpio.Value : string.Empty;

						XmlAttribute XArecDomEst = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["estado"];
						rec_dom_estado = XArecDomEst != null ? XArecDomEst.Value : string.Empty;

						rec_dom_pais = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["pais"].Value;

						XmlAttribute XArecDomNoExt = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["noExterior"];
						rec_dom_NoExt = XArecDomNoExt != null ? XArecDomNoExt.Value : string.Empty;

						XmlAttribute XArecDomNoInt = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["noInterior"];
						rec_dom_NoInt = XArecDomNoInt != null ? XArecDomNoInt.Value : string.Empty;

						XmlAttribute XArecDomCol = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["colonia"];
						rec_dom_Colonia = XArecDomCol != null ? XArecDomCol.Value : string.Empty;

						XmlAttribute XArecDomLoc = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["localidad"];
						rec_dom_ciudad = XArecDomLoc != null ? XArecDomLoc.Value : string.Empty;

						XmlAttribute XArecDomRef = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["referencia"];
						rec_dom_EntreCalle = XArecDomRef != null ? XArecDomRef.Value : string.Empty;

						XmlAttribute XArecDomCP = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Receptor']/*[local-name()='Domicilio']").Attributes["codigoPostal"];
						rec_dom_cp = XArecDomCP != null ? XArecDomCP.Value : string.Empty;

                    }
                    // For version "4.0" the receptor postal code can only come from
                    // Receptor/Domicilio/@codigoPostal. A missing node or attribute leaves it
                    // empty and the call fails here.
                    if (sVersion == "4.0")
                    {
                        if (string.IsNullOrEmpty(rec_dom_cp))
                        {
                            throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar el DomicilioFiscalReceptor (Código Postal).");
                        }
                    }
					#endregion

					#region Parámetros de Conceptos
					// Each cp row holds strings at fixed positions: 0 cantidad, 1 descripcion, 2
					// valorUnitario, 3 importe, 4 unidad, 5 noIdentificacion, 6 one-based
					// sequence, 7 to 10 customs and property data, 11 empty, 12 to 15
					// campoUno..campoCuatro, 16 porcentajeDescuento, 17 total, 18 subTotal, 19
					// valorUnitarioBruto, 20 claveSAT, 21 claveUnidad, 22 Descuento. The addenda
					// and complement builders read these positions directly.
					var cp = new List<string[]>();
					XmlNodeList conceptos = CFD.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Conceptos']/*[local-name()='Concepto']");
                    int ncp = 0;
                    // A type "P" document ignores any Concepto nodes. It gets one fixed row with
                    // 22 entries, no index 22, and nulls at 8 to 10. Because the loop is skipped,
                    // dic and drc stay empty.
                    if (strTipo == "P")
                    {
                        string[] conceptoPago = { "1", "Pago", "0", "0", "", "", Convert.ToString(1), "", null, null, null, "", sCampoUno, sCampoDos, sCampoTres, "", "", "0", "0", "0", "84111506", "ACT" };
                        cp.Add(conceptoPago);
                    }
                    else
                    {
                        // ncp is incremented before the row is built, so the first concept carries
                        // sequence "1" at index 6 and its tax rows carry position "0".
                        foreach (XmlNode concepto in conceptos)
                        {
                            ncp = ncp + 1;
                            XmlAttribute XAmedida = concepto.Attributes["unidad"];
                            string sMedida = XAmedida != null ? XAmedida.Value : string.Empty;
                            XmlAttribute XAdesc = concepto.Attributes["porcentajeDescuento"];
                            string sDesc = XAdesc != null ? XAdesc.Value : string.Empty;
                            XmlAttribute XAmontoDesc = concepto.Attributes["Descuento"];
                            string sMontoDesc = XAmontoDesc != null ? XAmontoDesc.Value : "";
                            #region Validaciones
                            // With a document date in 2012 or later, every concept must have a
                            // non-empty unidad attribute.
                            if (Convert.ToDateTime(strFecha).Year >= 2012)
                            {
                                if (string.IsNullOrEmpty(sMedida))
                                {
                                    throw new VelleLio.Base.Excepciones.VelleLioException("Todos los conceptos deben de tener el atributo unidad.");
                                }
                            }
                            #endregion
                            XmlAttribute XAprod = concepto.Attributes["noIdentificacion"];
                            string sId = XAprod != null ? XAprod.Value : string.Empty;
                            XmlAttribute XAimp = concepto.Attributes["total"];
                            string sImporte = XAimp != null ? XAimp.Value : string.Empty;
                            XmlAttribute XAsubTotal = concepto.Attributes["subTotal"];
                            string sSubtotalConcepto = XAsubTotal != null ? XAsubTotal.Value : string.Empty;
                            XmlAttribute XAnogravado = concepto.Attributes["valorUnitarioBruto"];
                            string snograv = XAnogravado != null ? XAnogravado.Value : string.Empty;
                            XmlAttribute XACampoUno = concepto.Attributes["campoUno"];
                            sCampoUno = XACampoUno != null ? XACampoUno.Value : string.Empty;
                            XmlAttribute XACampoDos = concepto.Attributes["campoDos"];
                            sCampoDos = XACampoDos != null ? XACampoDos.Value : string.Empty;
                            XmlAttribute XACampoTres = concepto.Attributes["campoTres"];
                            sCampoTres = XACampoTres != null ? XACampoTres.Value : string.Empty;
                            XmlAttribute XACampoCuatro = concepto.Attributes["campoCuatro"];
                            string sCampoCuatro = XACampoCuatro != null ? XACampoCuatro.Value : string.Empty;
                            XmlAttribute XACSAT = concepto.Attributes["codigoSAT"];
                            string sCodigoSAT = XACSAT != null ? XACSAT.Value : string.Empty;
                            string snaduana = string.Empty, sfedocto = null, snumPedimento = string.Empty;
                            XmlNode XNIA = concepto.SelectSingleNode("*[local-name()='InformacionAduanera']");
                            if (XNIA != null)
                            {
                                XmlAttribute XANPed = XNIA.Attributes["numeroPedimento"];
                                snumPedimento = XANPed != null ? XANPed.Value : string.Empty;

                                XmlAttribute XAFP = XNIA.Attributes["fechaPedimento"];
                                sfedocto = XAFP != null ? XAFP.Value : string.Empty;

                                XmlAttribute XAA = XNIA.Attributes["aduana"];
                                snaduana = XAA != null ? XAA.Value : string.Empty;
                            }
                            string snumCuenta = string.Empty;
                            XmlNode XNCP = concepto.SelectSingleNode("*[local-name()='CuentaPredial']");
                            if (XNCP != null)
                            {
                                XmlAttribute XANPed = XNCP.Attributes["numero"];
                                snumCuenta = XANPed != null ? XANPed.Value : string.Empty;
                            }
                            //Valor Unitario Bruto
                            if (string.IsNullOrEmpty(snograv))
                            {
                                // When valorUnitarioBruto is absent or empty, index 19 falls back
                                // to valorUnitario.
                                snograv = concepto.Attributes["valorUnitario"].Value;
                            }
                            //Claves SAT
                            string claveProdServ = concepto.Attributes["claveSAT"].Value;
                            // claveSAT, claveUnidad, cantidad, descripcion, valorUnitario and
                            // importe are read with .Value, so each concept must carry all of
                            // them.
                            string claveUnidad = concepto.Attributes["claveUnidad"].Value;
                            //cantidad, descripcion, valorunitario, importe, unidad, noidentificacion, siguiente, numpedimento, fechaped, aduanaped, cuentapredial
                            string[] concepto1 = { 
							concepto.Attributes["cantidad"].Value, 
							concepto.Attributes["descripcion"].Value, 
							concepto.Attributes["valorUnitario"].Value, 
							concepto.Attributes["importe"].Value, 
							sMedida, 
							sId, 
							Convert.ToString(ncp), 
							snumPedimento, 
							sfedocto, 
							snaduana, 
							snumCuenta, 
							"", 
							sCampoUno,
                            sCampoDos,
                            sCampoTres,
                            sCampoCuatro,
							sDesc, 
							sImporte, 
							sSubtotalConcepto, 
							snograv, 
							claveProdServ, 
							claveUnidad, 
							sMontoDesc
						};
                            // These paths are relative to the current Concepto, so only that
                            // concept's own taxes are picked up, not the document-level Impuestos.
                            string rutaConceptoImpuestosT = "*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']";
                            string rutaConceptoImpuestosR = "*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion']";
                            XmlNodeList conceptoImpuestos = concepto.SelectNodes(rutaConceptoImpuestosT);

                            if (conceptoImpuestos != null)
                            {
                                foreach (XmlNode saItem in conceptoImpuestos)
                                {
                                    // Row layout: impuesto, importe, tasaOCuota, empty, concept
                                    // position, then code "002" for IVA and "003" for anything
                                    // else, "E" for tipoFactor Exento, and base. For example, an
                                    // IVA Traslado on the second concept gives position "1" and
                                    // code "002".
                                    string[] datosimpuesto = {saItem.Attributes["impuesto"].Value,
                                                         saItem.Attributes["importe"].Value,
                                                         saItem.Attributes["tasaOCuota"].Value,
                                                         "",
                                                         (ncp-1).ToString(),
                                                         saItem.Attributes["impuesto"].Value == "IVA" ? "002" : "003",
                                                         saItem.Attributes["tipoFactor"].Value == "Exento" ? "E" : "",
													     saItem.Attributes["base"].Value
                                                     };
                                    dic.Add(datosimpuesto);
                                }
                            }
                            XmlNodeList conceptoRetenciones = concepto.SelectNodes(rutaConceptoImpuestosR);

                            if (conceptoRetenciones != null)
                            {
                                foreach (XmlNode saItem in conceptoRetenciones)
                                {
                                    // Retention rows are shorter: code "002" for IVA and "001"
                                    // otherwise, importe, tasaOCuota, concept position, empty.
                                    // Their position sits at index 3, not 4 as in dic.
                                    string[] datosimpuesto = {saItem.Attributes["impuesto"].Value == "IVA" ? "002" : "001",
                                                         saItem.Attributes["importe"].Value,
                                                         saItem.Attributes["tasaOCuota"].Value,
                                                         (ncp-1).ToString(),
                                                         ""
                                                     };
                                    drc.Add(datosimpuesto);
                                }
                            }
                            // The concept row is added only after its taxes, and cp's order
                            // matches the XML order of the Concepto nodes.
                            cp.Add(concepto1);
                        }
                    }
					#endregion

					#region Parámetros de Impuestos	
					// Document-level transfers use the tasa attribute, not tasaOCuota, and base is
					// required. tipoFactor is optional, and only "Exento" produces "E" at index 4.
					var didenImp = new List<string[]>();
					XmlNodeList impuestos = CFD.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Traslados']/*[local-name()='Traslado']");
                    if (impuestos != null)
                    {
                        foreach (XmlNode imp in impuestos)
                        {
                            string[] impuesto = { imp.Attributes["impuesto"].Value, imp.Attributes["importe"].Value, imp.Attributes["tasa"].Value, imp.Attributes["base"].Value, imp.Attributes["tipoFactor"] != null ? (imp.Attributes["tipoFactor"].Value == "Exento" ? "E" : "") : "" };
                            didenImp.Add(impuesto);
                        }
                    }
					#endregion
					#region Parámetros de Retenciones
					// Document-level retentions keep the impuesto name as written (for example
					// "IVA" or "ISR"), not a code. Later branches compare index 0 against those
					// names.
					var rietnen = new System.Collections.Generic.List<string[]>();
					XmlNodeList retenciones = CFD.SelectNodes("*[local-name()='Comprobante']/*[local-name()='Impuestos']/*[local-name()='Retenciones']/*[local-name()='Retencion']");
                    if (retenciones != null)
                    {
                        foreach (XmlNode ret in retenciones)
                        {
                            string[] retencion = { ret.Attributes["impuesto"].Value, ret.Attributes["importe"].Value, ret.Attributes["tasa"].Value };
                            rietnen.Add(retencion);
                        }
                    }
					#endregion
                    #endregion

                    // AsignarInfoSerieFolioDocumento must run before any read of sfd, because
                    // everything from here on reads its type, printing, certificate and schema
                    // settings.
                    this.AsignarInfoSerieFolioDocumento();

                    // For comprobante type key 50, tipoRelacion and uuidsRelacionados become
                    // mandatory.
                    if (this.sfd.TipoComprobante.Tipo.Clave == 50)
                    {
                        if (string.IsNullOrEmpty(sTipoRelacion))
                        {
                            throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar el atributo tipoRelacion.");
                        }

                        if (uuidsRelacionados == null)
                        {
							throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar los UUID con los que se relaciona la Nota de Crédito.");
                        }

                        if (uuidsRelacionados.Count == 0)
                        {
                            throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar los UUID con los que se relaciona la Nota de Crédito.");
                        }

                        // Entries containing "¬" are resolved by ObtenerUUIDPorSerieFolio, passing
                        // the text before the "¬" and the text after it. For example, "A¬123"
                        // calls it with "A" and "123". A lookup that returns empty drops the entry
                        // without an error, and entries without "¬" are kept as written.
                        IList<string> lstTmp = new List<string>();
                        foreach (string dgv in uuidsRelacionados)
                        {
                            if (dgv.Contains("¬"))
                            {
                                string[] partesUUID = dgv.Split('¬');
                                string uuidTemporal = ObtenerUUIDPorSerieFolio(partesUUID[0], partesUUID[1]);
                                if (!string.IsNullOrEmpty(uuidTemporal))
                                {
                                    lstTmp.Add(uuidTemporal);
                                }
                            }
                            else
                            {
                                lstTmp.Add(dgv);
                            }
                        }

                        uuidsRelacionados = lstTmp;
                    }

					#region Validar Con Schema
					// Schema validation runs only with validarModulo and only when strEsquema
					// equals "60". For any other value the path stays empty and no XSD check is
					// made. Any error is rethrown with a prefixed message.
					if (validarModulo)
					{
						try
						{
							string ruta_EsquemaXSD = "", namespace_Schemas = "";
							if (strEsquema.Equals("60"))
							{
								ruta_EsquemaXSD = System.AppDomain.CurrentDomain.BaseDirectory + @"\CFD\Schemas\cfd_comprobante.xsd";
							}
                            namespace_Schemas = "http://tempuri.org/";
							if (!string.IsNullOrEmpty(ruta_EsquemaXSD))
							{
								Tools.ValidarXMlConXSD("", ruta_EsquemaXSD, namespace_Schemas, CFD.InnerXml);
							}
						}
						catch (Exception ex)
						{
							throw new VelleLioException("Error al validar con esquema: " + ex.Message);
						}
					}
					#endregion

					#region Obtención de Datos de Moneda
                    string sTipoCambio = string.Empty, sTextoCentavos = string.Empty, sTipoMoneda = string.Empty;
                    // Type "P" always uses "XXX". For other types, without a Moneda node sMoneda
                    // stays empty. With a node present but no nombreMoneda it becomes "Pesos", and
                    // the exchange rate, centavos text and tipoMoneda stay empty when missing.
                    if (strTipo == "P")
                    {
                        sMoneda = "XXX";
                    }
                    else
                    {
                        XmlNode monedaXmlNode = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Moneda']");
                        if (monedaXmlNode != null)
                        {
                            XmlAttribute XAtcambio = monedaXmlNode.Attributes["tipoCambio"];
                            sTipoCambio = XAtcambio != null ? XAtcambio.Value : string.Empty;

                            XmlAttribute XAtCent = monedaXmlNode.Attributes["textoCentavos"];
                            sTextoCentavos = XAtCent != null ? XAtCent.Value : string.Empty;

                            XmlAttribute XAtipomoneda = monedaXmlNode.Attributes["tipoMoneda"];
                            sTipoMoneda = XAtipomoneda != null ? XAtipomoneda.Value : string.Empty;

                            XmlAttribute XAnommoneda = monedaXmlNode.Attributes["nombreMoneda"];
                            sMoneda = XAnommoneda != null ? XAnommoneda.Value : "Pesos";
                        }
                    }
					#endregion

					#region Obtención de Pagare
					XmlNode pagareXmlNode = null;
					// A Pagare element in the XML wins. The series text sfd.Pagare is used only
					// when the XML gives none, printing is enabled and that text is not empty.
					pagareXmlNode = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Pagare']");
					string sPagare;
					if (pagareXmlNode != null) 
					{
						sPagare = pagareXmlNode != null ? pagareXmlNode.InnerText : string.Empty;
					}
					else 
					{
						sPagare = string.Empty;
					}
					if (this.sfd != null)
					{
						if (string.IsNullOrEmpty(sPagare))
						{
							if (this.sfd.ImprimirPagare)
							{
								if (!string.IsNullOrEmpty(this.sfd.Pagare))
								{
									sPagare = this.sfd.Pagare;
								}
							}
						}
					}
					#endregion

					#region Obtención de Observaciones
					XmlNode obsXmlNode = null;
					obsXmlNode = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Observaciones']");
					string sObservaciones;
					if (obsXmlNode != null)
					{
						sObservaciones = obsXmlNode != null ? obsXmlNode.InnerText : string.Empty;
					}
					else
					{
						sObservaciones = string.Empty;
					}
					// Precedence here is the reverse of the pagaré: when printing is enabled and
					// sfd.Observaciones is non-empty, it replaces whatever the XML sent.
					if (this.sfd.ImprimirObservaciones)
					{
						if (!string.IsNullOrEmpty(this.sfd.Observaciones))
						{
							sObservaciones = this.sfd.Observaciones;
						}
					}
					#endregion

					#region Consulta el número de folio, serie y año de Aprobación en DBA_ImpresoDigital
					// Any registered CFD found for the same emitter RFC, folio, approval number,
					// series and approval year aborts the call before anything is written. The
					// same lookup without the type argument is repeated after Guardar to confirm
					// the save.
					this.cfd = com.ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, VelleLio.CFD.Documentos.EstatusDoc.Cancelado, VelleLio.CFD.Core.TipoComprobante.Ninguno);
					if (this.cfd != null)
					{
						throw new VelleLio.Base.Excepciones.VelleLioException("El CFD ya se registró anteriormente.");
					}
					#endregion

					#region Asignación de rutas de Certificado y Llave Privada
					string strPathCer;
					string strPathPvk;
					string strPassPvk;
                    // With UtilizaCertificadoEmpresa the files come from the shared certificates
                    // folder named by ObtenerPacEmpresa. Otherwise they come from a per-database,
                    // company, branch and sfd.Id folder. For example, iEmpresa 5 and iSucursal 2
                    // give ...RutaRaiz + idBaseDatos + "\5\2\" + sfd.Id + "\" + RutaCertificados +
                    // cdsVigente.RutaCer.
                    if (sfd.UtilizaCertificadoEmpresa)
					{
                        SuperADMINISTRADOR.Core.Empresa empresaCFDs = ces.ObtenerPacEmpresa(iEmp);

                        strPathCer = pathSettings.SystemUrl + @"CertificadosEmpresas_SAT\" + empresaCFDs.Certificado;
                        strPathPvk = pathSettings.SystemUrl + @"CertificadosEmpresas_SAT\" + empresaCFDs.ClavePrivada;
					}
					else
					{
						if (iEmpresa > 0)
						{
                            strPathCer = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmpresa + "\\" + iSucursal + "\\" + sfd.Id + "\\" + pathSettings.RutaCertificados + cdsVigente.RutaCer;
                            strPathPvk = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmpresa + "\\" + iSucursal + "\\" + sfd.Id + "\\" + pathSettings.RutaCertificados + cdsVigente.RutaKey;
						}
						else
						{
                            strPathCer = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmp + "\\" + iSuc + "\\" + sfd.Id + "\\" + pathSettings.RutaCertificados + cdsVigente.RutaCer;
                            strPathPvk = pathSettings.SystemUrl + pathSettings.RutaRaiz + idBaseDatos + "\\" + iEmp + "\\" + iSuc + "\\" + sfd.Id + "\\" + pathSettings.RutaCertificados + cdsVigente.RutaKey;
						}
					}
                    // The key password always comes from the strContrasenaCSD field, whichever
                    // folder the certificate came from.
                    strPassPvk = strContrasenaCSD;
					
					#endregion

                    #region Asignación de rutas de formatos de impresión
                    // strRutaRpx is a field. It is reused after Guardar when the extra PDF is
                    // rendered.
                    strRutaRpx = pathSettings.SystemUrl + pathSettings.RutaFacturas + sfd.FormatoImpresion + ".rpx";
                    string solicitados_tipodoc = sfd.ObtenerTipoDocumento().Imprimir;
                    #endregion

                    DateTime fechasol = Convert.ToDateTime(strFecha);

                    // Both amounts are parsed with the current culture. sSubTotal defaults to "0"
                    // when its attribute is missing, and sTotal always exists by this point.
                    if (!string.IsNullOrEmpty(sSubTotal)) nSubTotal = Convert.ToDecimal(sSubTotal); else nSubTotal = 0;
                    if (!string.IsNullOrEmpty(sTotal)) nTotal = Convert.ToDecimal(sTotal); else nTotal = 0;
                    nTotdorleFen = 0;
                    strLogotipoRpx = "";
                    // strLogotipoRpx is cleared first and set only when the logo file exists in
                    // the branch's logo folder, so a missing file leads to an empty logo path.
                    if (cga.ExisteLogotipoEnRutaSistema(this.sfd.NombreLogotipo, pathSettings.SystemUrl + pathSettings.RutaRaizEmpresa + sfd.Sucursal.Id + "\\" + sfd.Id + "\\" + pathSettings.RutaLogotipos))
                    {
                        this.strLogotipoRpx = pathSettings.SystemUrl + pathSettings.RutaRaizEmpresa + sfd.Sucursal.Id + "\\" + sfd.Id + "\\" + pathSettings.RutaLogotipos + sfd.NombreLogotipo;
                    }
                    // Collects the addenda text in a fixed order: point-of-sale information, then
                    // any customer addenda. After Guardar the saved file's own addenda content is
                    // also appended before the PDF step uses it.
                    StringBuilder strInfoPuntoDeVentaAddenda = new StringBuilder("");
                    cat = new VelleLio.CFD.Core.Addendas.VelleLio.InformacionAdicionalPuntoDeVenta();
					string sLemaEmisor = this.sfd.Lema;
                    // cat.Emisor is created only when at least one of the five values is
                    // non-empty, and PersonaEmbarcar is read only inside this block. A
                    // PersonaEmbarcar node is ignored when all five are empty.
                    if (!string.IsNullOrEmpty(dire_per_email) || !string.IsNullOrEmpty(dire_emp_email) || !string.IsNullOrEmpty(dire_emp_tel) || !string.IsNullOrEmpty(dire_suc_tel) || !string.IsNullOrEmpty(sLemaEmisor))
                    {
                        cat.Emisor = new VelleLio.CFD.Core.Addendas.VelleLio.Emisor();
                        if (!string.IsNullOrEmpty(dire_per_email)) cat.Emisor.Curp = dire_per_email;
                        if (!string.IsNullOrEmpty(dire_emp_email)) cat.Emisor.Internet = dire_emp_email;
                        if (!string.IsNullOrEmpty(dire_emp_tel)) cat.Emisor.Telefono = dire_emp_tel;
                        if (!string.IsNullOrEmpty(dire_suc_tel)) cat.Emisor.TelefonoDomicilioExpedicion = dire_suc_tel;
                        if (!string.IsNullOrEmpty(sLemaEmisor)) cat.Emisor.Eslogan = sLemaEmisor;
                        if (CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']") != null)
                        {
                            cat.PersonaEmbarcar = new VelleLio.CFD.Core.Addendas.VelleLio.PersonaEmbarcar();
                            cat.PersonaEmbarcar.Rfc = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']").Attributes["rfc"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']").Attributes["rfc"].Value : "";
                            cat.PersonaEmbarcar.Nombre = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']").Attributes["nombre"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']").Attributes["nombre"].Value : "";
                            cat.PersonaEmbarcar.Domicilio = new t_Ubicacion();
                            if (CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']") != null)
                            {
                                cat.PersonaEmbarcar.Domicilio.Calle = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["calle"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["calle"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.NoExterior = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["noExterior"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["noExterior"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.NoInterior = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["noInterior"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["noInterior"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.Colonia = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["colonia"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["colonia"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.Localidad = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["localidad"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["localidad"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.Referencia = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["referencia"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["referencia"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.Municipio = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["municipio"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["municipio"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.Estado = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["estado"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["estado"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.Pais = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["pais"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["pais"].Value : "";
                                cat.PersonaEmbarcar.Domicilio.CodigoPostal = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["codigoPostal"] != null ? CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='PersonaEmbarcar']/*[local-name()='Domicilio']").Attributes["codigoPostal"].Value : "";
                            }
                        }
                    }
                    // Copies only positions 12 to 16 of each concept row, in cp order. A type "P"
                    // document therefore gets one entry with empty values.
                    cat.Conceptos = new VelleLio.CFD.Core.Addendas.VelleLio.Conceptos();
                    foreach (string[] c in cp)
                    {
                        cat.Conceptos.Add(new VelleLio.CFD.Core.Addendas.VelleLio.Concepto()
                        {
                            CampoUno = c.GetValue(12).ToString(),
                            CampoDos = c.GetValue(13).ToString(),
                            CampoTres = c.GetValue(14).ToString(),
                            CampoCuatro = c.GetValue(15).ToString(),
                            PorcentajeDescuento = c.GetValue(16).ToString()
                        });

                    }

                    cat.Moneda = new VelleLio.CFD.Core.Addendas.VelleLio.Moneda();
                    VelleLio.Base.Utils.ConvertirImporteALetras convletras = new VelleLio.Base.Utils.ConvertirImporteALetras();
                    // The mask is "00" followed by the centavos text, so with no textoCentavos it
                    // becomes "00/100 M.N.".
                    if (string.IsNullOrEmpty(sTextoCentavos))
                    {
                        sTextoCentavos = "/100 M.N.";
                    }
                    convletras.MascaraSalidaDecimal = "00" + sTextoCentavos;
                    convletras.ApocoparUnoParteEntera = true;
                    // A non-empty tipoMoneda marks the currency as foreign and leaves the
                    // separator empty. Otherwise the currency is marked "Nacional" and "PESOS" is
                    // used as the separator passed to the words converter.
                    if (!string.IsNullOrEmpty(sTipoMoneda))
                    {
                        cat.Moneda.TipoMoneda = "Extranjera";
                        sTipoMoneda = "";
                    }
                    else
                    {
                        cat.Moneda.TipoMoneda = "Nacional";
                        sTipoMoneda = "PESOS";
                    }

                    convletras.SeparadorDecimalSalida = sTipoMoneda;
                    // The converter works from the parsed total nTotal, not from the attribute
                    // text. Its result also becomes the detallista SpecialInstruction text.
                    cat.Moneda.TotalLetra = convletras.Espanol(nTotal);
                    cat.OtrasCondiciones = sCondicionesDePago;
                    if (!string.IsNullOrEmpty(sTextoCentavos))
                    {
                        cat.Moneda.TextoCentavos = sTextoCentavos;
                    }
                    if (!string.IsNullOrEmpty(sTipoCambio))
                    {
                        cat.Moneda.TipoCambio = sTipoCambio;
                    }
                    if (!string.IsNullOrEmpty(sPagare))
                    {
                        cat.Pagare = sPagare;
                    }
                    if (!string.IsNullOrEmpty(sObservaciones))
                    {
                        cat.Observaciones = sObservaciones;
                    }
                    cat.Sucursal = sucursal.Nombre;
                    cat.NombreDocumento = Convert.ToString(solicitados_tipodoc);
                    // The free-form campo attributes on the root are copied as written, missing
                    // ones as empty strings. bonificacion is parsed again further down.
                    cat.Bonificacion = CFD.DocumentElement.Attributes["bonificacion"] != null ? CFD.DocumentElement.Attributes["bonificacion"].Value : "";
                    cat.CampoUno = CFD.DocumentElement.Attributes["campoUno"] != null ? CFD.DocumentElement.Attributes["campoUno"].Value : "";
                    cat.CampoDos = CFD.DocumentElement.Attributes["campoDos"] != null ? CFD.DocumentElement.Attributes["campoDos"].Value : "";
                    cat.CampoTres = CFD.DocumentElement.Attributes["campoTres"] != null ? CFD.DocumentElement.Attributes["campoTres"].Value : "";
                    cat.CampoCuatro = CFD.DocumentElement.Attributes["campoCuatro"] != null ? CFD.DocumentElement.Attributes["campoCuatro"].Value : "";
                    cat.CampoCinco = CFD.DocumentElement.Attributes["campoCinco"] != null ? CFD.DocumentElement.Attributes["campoCinco"].Value : "";
                    cat.CampoSeis = CFD.DocumentElement.Attributes["campoSeis"] != null ? CFD.DocumentElement.Attributes["campoSeis"].Value : "";
                    cat.CampoSiete = CFD.DocumentElement.Attributes["campoSiete"] != null ? CFD.DocumentElement.Attributes["campoSiete"].Value : "";
                    cat.CampoOcho = CFD.DocumentElement.Attributes["campoOcho"] != null ? CFD.DocumentElement.Attributes["campoOcho"].Value : "";
                    cat.CampoNueve = CFD.DocumentElement.Attributes["campoNueve"] != null ? CFD.DocumentElement.Attributes["campoNueve"].Value : "";
                    cat.CampoDiez = CFD.DocumentElement.Attributes["campoDiez"] != null ? CFD.DocumentElement.Attributes["campoDiez"].Value : "";
                    cat.CampoOnce = CFD.DocumentElement.Attributes["campoOnce"] != null ? CFD.DocumentElement.Attributes["campoOnce"].Value : "";
                    cat.CampoDoce = CFD.DocumentElement.Attributes["campoDoce"] != null ? CFD.DocumentElement.Attributes["campoDoce"].Value : "";
                    cat.CampoTrece = CFD.DocumentElement.Attributes["campoTrece"] != null ? CFD.DocumentElement.Attributes["campoTrece"].Value : "";
                    cat.CampoCatorce = CFD.DocumentElement.Attributes["campoCatorce"] != null ? CFD.DocumentElement.Attributes["campoCatorce"].Value : "";
                    cat.CampoQuince = CFD.DocumentElement.Attributes["campoQuince"] != null ? CFD.DocumentElement.Attributes["campoQuince"].Value : "";
                    cat.CampoDiesiseis = CFD.DocumentElement.Attributes["campoDiesiseis"] != null ? CFD.DocumentElement.Attributes["campoDiesiseis"].Value : "";
                    cat.CampoDiesisiete = CFD.DocumentElement.Attributes["campoDiesisiete"] != null ? CFD.DocumentElement.Attributes["campoDiesisiete"].Value : "";
                    cat.CampoDiesiocho = CFD.DocumentElement.Attributes["campoDiesiocho"] != null ? CFD.DocumentElement.Attributes["campoDiesiocho"].Value : "";
                    cat.CampoDiesinueve = CFD.DocumentElement.Attributes["campoDiesinueve"] != null ? CFD.DocumentElement.Attributes["campoDiesinueve"].Value : "";
                    cat.CampoVeinte = CFD.DocumentElement.Attributes["campoVeinte"] != null ? CFD.DocumentElement.Attributes["campoVeinte"].Value : "";
                    cat.CampoVeintiuno = CFD.DocumentElement.Attributes["campoVeintiuno"] != null ? CFD.DocumentElement.Attributes["campoVeintiuno"].Value : "";
                    cat.CampoVeintidos = CFD.DocumentElement.Attributes["campoVeintidos"] != null ? CFD.DocumentElement.Attributes["campoVeintidos"].Value : "";
                    cat.CampoVeintitres = CFD.DocumentElement.Attributes["campoVeintitres"] != null ? CFD.DocumentElement.Attributes["campoVeintitres"].Value : "";
                    cat.CampoVeinticuatro = CFD.DocumentElement.Attributes["campoVeinticuatro"] != null ? CFD.DocumentElement.Attributes["campoVeinticuatro"].Value : "";
                    cat.CampoVeinticinco = CFD.DocumentElement.Attributes["campoVeinticinco"] != null ? CFD.DocumentElement.Attributes["campoVeinticinco"].Value : "";
                    bool btieneComplementoConcepto = false;
                    // An addenda argument fully replaces the serialized point-of-sale object.
                    // Customer addendas below are still appended after it.
                    if (addenda == "")
                    {
                        strInfoPuntoDeVentaAddenda.Append(cat.SerializeObject());
                    }
                    else
                    {
                        strInfoPuntoDeVentaAddenda.Append(addenda);
                    }
					
					#region Addenda Proveedor
					#region Obtención Addenda BRINOVO
					// Once an Addenda node exists it must have a tipo attribute, since each branch
					// reads it with .Value. Each tipo value is tested in its own if, so at most
					// one branch matches a given value.
					XmlNode addendaXmlNode = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Addenda']");
					XmlNode addendaNodo = null;
					XmlDocument addendaDoc;
					string addendaSociedad = "", addendaNumeroOrden = "", addendaFechaOrdenCompra = "", addendaDivision = "", addendaNumeroProveedor = "", addendaPlanta = "", addendaPlantaDireccion = "", addendaPlantaCiudad = "", addendaPlantaCP = "", addendaMoneda = "", addendaTipoCambio = "", addendaNombreVendedor = "", addendaDiasPago = "", addendaNumeroPedimento = "", addendaFechaPedimento = "", addendaNombreAduana = "", addendaCiudadAduana = "", addendaComprador = "";
					if (addendaXmlNode != null)
					{
						// This branch needs the Sociedad, Division, Planta, PlantaCiudad, PlantaCP
						// and PlantaDireccion elements and an ArticulosImpuestos element. It also
						// sets name_addendaDoc.
						if (addendaXmlNode.Attributes["tipo"].Value == "brinovo")
						{
							name_addendaDoc = "Brinovo";
							addendaDoc = new XmlDocument();
							addendaNodo = null;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Sociedad']");
							addendaSociedad = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='NumeroOrden']");
							addendaNumeroOrden = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='FechaOrdenCompra']");
							addendaFechaOrdenCompra = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Division']");
							addendaDivision = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='NumeroProveedor']");
							addendaNumeroProveedor = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Planta']");
							addendaPlanta = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='PlantaDireccion']");
							addendaPlantaDireccion = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='PlantaCiudad']");
							addendaPlantaCiudad = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='PlantaCP']");
							addendaPlantaCP = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Moneda']");
							addendaMoneda = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaTipoCambio = sTipoCambio;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='NombreVendedor']");
							addendaNombreVendedor = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='DiasPago']");
							addendaDiasPago = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='NumeroPedimento']");
							addendaNumeroPedimento = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='FechaPedimento']");
							addendaFechaPedimento = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='NombreAduana']");
							addendaNombreAduana = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='CiudadAduana']");
							addendaCiudadAduana = addendaNodo == null ? "" : addendaNodo.InnerText;
							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Comprador']");
							addendaComprador = addendaNodo == null ? "" : addendaNodo.InnerText;
							if (addendaXmlNode.SelectSingleNode("*[local-name()='ArticulosImpuestos']") != null)
							{
								addendaDoc.InnerXml = addendaXmlNode.SelectSingleNode("*[local-name()='ArticulosImpuestos']").OuterXml;
							}
							#region Validación de la Addenda
							// Date checks only look for a "-" character. "2023/01/05" is rejected,
							// while any text containing a hyphen passes. FechaOrdenCompra is
							// always checked, and FechaPedimento only when given.
							if (addendaFechaOrdenCompra.IndexOf("-") == -1)
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("El formato de la FechaOrdenCompra debe ser yyyy-mm-dd");
							}
							if (addendaFechaPedimento != "")
							{
								if (addendaFechaPedimento.IndexOf("-") == -1)
								{
                                    throw new VelleLio.Base.Excepciones.VelleLioException("El formato de la FechaPedimento debe ser yyyy-mm-dd");
								}
							}
							if (addendaSociedad == "")
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar el campo Sociedad en la Addenda");
							}
							if (addendaDivision == "")
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar el campo Division en la Addenda");
							}
							if (addendaPlanta == "")
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar el campo Planta en la Addenda");
							}
							if (addendaPlantaCiudad == "")
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar el campo PlantaCiudad en la Addenda");
							}
							if (addendaPlantaCP == "")
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar el campo PlantaCP en la Addenda");
							}
							if (addendaPlantaDireccion == "")
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar el campo PlantaDireccion en la Addenda");
							}
							if (addendaDoc.InnerXml == "")
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar los impuestos de cada Articulo/Servicio en la Addenda");
							}
							#endregion

							// The keys are fixed names read by FormarAddendaBrinovo on cxp.
							// Emitter data comes from the database address, and the direccion
							// entry is built as calle, colonia and "#" plus the exterior number.
							Hashtable t = new Hashtable();
							t.Add("sociedad", addendaSociedad);
							t.Add("numeroOrden", addendaNumeroOrden);
							t.Add("fechaOrdenCompra", addendaFechaOrdenCompra);
							t.Add("division", addendaDivision);
							t.Add("numeroProveedor", addendaNumeroProveedor);
							t.Add("planta", addendaPlanta);
							t.Add("plantaDireccion", addendaPlantaDireccion);
							t.Add("plantaCiudad", addendaPlantaCiudad);
							t.Add("plantaCP", addendaPlantaCP);
							t.Add("moneda", addendaMoneda);
							t.Add("tipoCambio", addendaTipoCambio == "" ? "0" : addendaTipoCambio);
							t.Add("nombreVendedor", addendaNombreVendedor);
							t.Add("diasPago", addendaDiasPago);
							t.Add("numeroPedimento", addendaNumeroPedimento);
							t.Add("fechaPedimento", addendaFechaPedimento);
							t.Add("nombreAduana", addendaNombreAduana);
							t.Add("ciudadAduana", addendaCiudadAduana);
							t.Add("comprador", addendaComprador);
							t.Add("emisorNombre", sEmisorName);
							t.Add("emisorDireccion", dire_emp_calle + " " + dire_emp_Colonia + " #" + dire_emp_NoExt);
							t.Add("emisorCiudad", dire_emp_ciudad);
							t.Add("emisorCP", dire_emp_cp);
							try
							{
                                // sSubTotal and sTotal are parsed again with decimal.Parse.
                                // FormarDetalle gets the ArticulosImpuestos fragment together with
                                // the whole comprobante, and any failure is rethrown with a
                                // prefix.
                                strInfoPuntoDeVentaAddenda.Append(cxp.FormarAddendaBrinovo(t, FormarDetalle(addendaDoc, CFD, decimal.Parse(sSubTotal), decimal.Parse(sTotal), 0), true));
							}
							catch (Exception ex)
							{
								throw new VelleLio.Base.Excepciones.VelleLioException("Error al generar la ADDENDA para Grupo BRINOVO: " + ex.Message);
							}
						}
					#endregion
                        string aSoriana_Proveedor = "";
                        string aSoriana_Remision = "";
                        string aSoriana_Notaentrada = "";
                        string aSoriana_FechaRemision = "";
                        string aSoriana_Tienda = "";
                        string aSoriana_Moneda = "";
                        string aSoriana_TipoBulto = "";
                        string aSoriana_EntregaMercancia = "";
                        string aSoriana_CumpleReqFiscales = "true";
                        string aSoriana_CantidadBultos = "";
                        string aSoriana_CantidadPedidos = "";
                        string aSoriana_FechaEntregaMercancia = "";
                        string aSoriana_Cita = "";
                        // This branch requires a Remision child. Each field inside it is optional
                        // and becomes an empty string when absent, so later null checks on these
                        // variables never fire.
                        if (addendaXmlNode.Attributes["tipo"].Value == "soriana")
						{
							#region AddendaSoriana
							addendaNodo = null;

							addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']");
							if (addendaNodo != null)
							{
								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='Proveedor']");
								aSoriana_Proveedor = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='Remision']");
								aSoriana_Remision = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='FechaRemision']");
								aSoriana_FechaRemision = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='Tienda']");
								aSoriana_Tienda = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='TipoMoneda']");
								aSoriana_Moneda = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='TipoBulto']");
								aSoriana_TipoBulto = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='EntregaMercancia']");
								aSoriana_EntregaMercancia = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='CantidadBultos']");
								aSoriana_CantidadBultos = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='CantidadPedidos']");
								aSoriana_CantidadPedidos = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='FechaEntregaMercancia']");
								aSoriana_FechaEntregaMercancia = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='Cita']");
								aSoriana_Cita = addendaNodo == null ? "" : addendaNodo.InnerText;

								addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Remision']/*[local-name()='FolioNotaEntrada']");
								aSoriana_Notaentrada = addendaNodo == null ? "" : addendaNodo.InnerText;
							}
							else
							{
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar el Nodo Remision de la Addenda Soriana.");
							}

							VelleLio.CFD.Core.Addendas.Soriana.DSCargaRemisionProv cAddendaSoriana = new VelleLio.CFD.Core.Addendas.Soriana.DSCargaRemisionProv();
							cAddendaSoriana.Remision = new VelleLio.CFD.Core.Addendas.Soriana.Remision();
							cAddendaSoriana.Remision.Id = "Remision1";
							cAddendaSoriana.Remision.RowOrder = "0";
                            // FolioNotaEntrada, FechaRemision and FechaEntregaMercancia are
                            // assigned only when non-empty, so empty values leave those properties
                            // unset rather than blank.
                            if (!string.IsNullOrEmpty(aSoriana_Notaentrada))
                            {
                                cAddendaSoriana.Remision.FolioNotaEntrada = aSoriana_Notaentrada;
                            }

							cAddendaSoriana.Remision.Proveedor = aSoriana_Proveedor != null ? aSoriana_Proveedor : string.Empty;

							cAddendaSoriana.Remision.ClaveRemision = aSoriana_Remision;
							cAddendaSoriana.Remision.Consecutivo = "0";
							if (aSoriana_FechaRemision != null)
                            {
                                if (!string.IsNullOrEmpty(aSoriana_FechaRemision))
                                {
                                    cAddendaSoriana.Remision.FechaRemision = aSoriana_FechaRemision;
                                }
							}
                            cAddendaSoriana.Remision.Tienda = aSoriana_Tienda != null ? aSoriana_Tienda : string.Empty;

							cAddendaSoriana.Remision.TipoMoneda = aSoriana_Moneda != null ? aSoriana_Moneda : "1";

							cAddendaSoriana.Remision.TipoBulto = aSoriana_TipoBulto != null ? aSoriana_TipoBulto : string.Empty;

							cAddendaSoriana.Remision.EntregaMercancia = aSoriana_EntregaMercancia != null ? aSoriana_EntregaMercancia : string.Empty;

							// CumpleReqFiscales is always "true", and Consecutivo and RowOrder are
							// fixed at "0".
							cAddendaSoriana.Remision.CumpleReqFiscales = aSoriana_CumpleReqFiscales;

							cAddendaSoriana.Remision.CantidadBultos = aSoriana_CantidadBultos != null ? aSoriana_CantidadBultos : "0";

							// Subtotal and Total use the default decimal ToString of the parsed
							// amounts, while the tax fields use two decimals.
							cAddendaSoriana.Remision.Subtotal = nSubTotal.ToString();
							decimal ieps = 0;
							decimal iva = 0;
							decimal retIva = 0;
							decimal retIsr = 0;
							decimal porIva = 0;
							decimal porIeps = 0;
							// Only the first IVA and the first IEPS rows with a non-zero importe
							// count. Rows IVA 0.00 then IVA 16.00 give iva 16.00 and take the rate
							// from the second row.
							foreach (string[] strArrayFila in didenImp)
							{
								string[] arrayDocto = strArrayFila;
								if (arrayDocto[0].Equals("IVA"))
								{
									if (iva == 0)
									{
										porIva = decimal.Parse(arrayDocto[2]);
										iva = decimal.Parse(arrayDocto[1]);
									}
								}
								else if (arrayDocto[0].Equals("IEPS"))
								{
									if (ieps == 0)
									{
										porIeps = decimal.Parse(arrayDocto[2]);
										ieps = decimal.Parse(arrayDocto[1]);
									}
								}
							}
							// Retentions are matched by name on index 0. Only the first non-zero
							// IVA and ISR amounts are taken.
							foreach (string[] strArrayFila in rietnen)
							{
								string[] arrayDocto = strArrayFila;
								if (arrayDocto[0].Equals("IVA"))
								{
									if (retIva == 0)
									{
										retIva = decimal.Parse(arrayDocto[1]);
									}
								}
								else if (arrayDocto[0].Equals("ISR"))
								{
									if (retIsr == 0)
									{
										retIsr = decimal.Parse(arrayDocto[1]);
									}
								}
							}
							cAddendaSoriana.Remision.IEPS = ieps.ToString("0.00");
							cAddendaSoriana.Remision.IVA = iva.ToString("0.00");
							// OtrosImpuestos is the sum of the two retentions, for example 10.67 +
							// 10.00 = "20.67".
							cAddendaSoriana.Remision.OtrosImpuestos = (retIva + retIsr).ToString("0.00");
							cAddendaSoriana.Remision.Total = nTotal.ToString();

							cAddendaSoriana.Remision.CantidadPedidos = aSoriana_CantidadPedidos;

							if (aSoriana_FechaEntregaMercancia != null)
							{
                                if (!string.IsNullOrEmpty(aSoriana_FechaEntregaMercancia))
                                {
                                    cAddendaSoriana.Remision.FechaEntregaMercancia = aSoriana_FechaEntregaMercancia;
                                }
							}
							cAddendaSoriana.Remision.Cita = aSoriana_Cita != null ? aSoriana_Cita : string.Empty;

							cAddendaSoriana.Pedidos = new VelleLio.CFD.Core.Addendas.Soriana.Pedidoss();
							IList<string> idPedidos = new List<string>();
							IList<string> cantidadArticulosPorPedido = new List<string>();
							cAddendaSoriana.Articulos = new VelleLio.CFD.Core.Addendas.Soriana.Articulos();
							// c is one-based. It names the article ("Articulos1", "Articulos2"),
							// sets RowOrder and, minus one, indexes the same Articulo node again
							// in the re-queried list.
							int c = 1;
							foreach (XmlNode oNodo in addendaXmlNode.SelectNodes("*[local-name()='Articulos']/*[local-name()='Articulo']"))
							{
								VelleLio.CFD.Core.Addendas.Soriana.Articulo oArticulo = new VelleLio.CFD.Core.Addendas.Soriana.Articulo();

								oArticulo.Id = "Articulos" + c;
								oArticulo.RowOrder = c.ToString();

								oArticulo.Proveedor = cAddendaSoriana.Remision.Proveedor;

								oArticulo.Remision = cAddendaSoriana.Remision.ClaveRemision;

								oArticulo.PorcentajeIEPS = porIeps.ToString("");

								oArticulo.PorcentajeIVA = porIva.ToString("");

								XmlNodeList articuloNodoList = addendaXmlNode.SelectNodes("*[local-name()='Articulos']/*[local-name()='Articulo']");
								// folioPedido is read with .Value and must exist. codigoSoriana,
								// costoUnidad and cantidad are checked first and raise a message
								// naming the missing attribute.
								oArticulo.FolioPedido = articuloNodoList[c - 1].Attributes["folioPedido"].Value;

								oArticulo.Tienda = cAddendaSoriana.Remision.Tienda;
								if (articuloNodoList[c - 1].Attributes["codigoSoriana"] == null)
								{
                                    throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar el Código del Artículo en Addenda Soriana.");
								}
								oArticulo.Codigo = articuloNodoList[c - 1].Attributes["codigoSoriana"].Value;

								if (articuloNodoList[c - 1].Attributes["costoUnidad"] == null)
								{
                                    throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar el costoUnidad de tienda del Artículo en Addenda Soriana.");
								}
								oArticulo.CostoNetoUnidadCompra = articuloNodoList[c - 1].Attributes["costoUnidad"].Value;

								if (articuloNodoList[c - 1].Attributes["cantidad"] == null)
								{
                                    throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar la cantidad de tienda del Artículo en Addenda Soriana.");
								}
								oArticulo.CantidadUnidadCompra = articuloNodoList[c - 1].Attributes["cantidad"].Value;


								cAddendaSoriana.Articulos.Add(oArticulo);

								// Articles are grouped by FolioPedido in first-seen order, with i
								// being the position of the matching pedido.
								bool existeIdPedido = false;
								int i = 0;

								foreach (string idPedido in idPedidos)
								{
									string aIdPedido = idPedido;
									if (aIdPedido.Equals(oArticulo.FolioPedido))
									{
										existeIdPedido = true;
										break;
									}
									i++;
								}
								if (existeIdPedido)
								{
									// Quantities are summed as integers after removing ".00".
									// Folios P1 "2.00", P2 "1", P1 "3" give counts "5" and "1". A
									// pedido seen only once keeps its original text, so a lone
									// "2.00" stays "2.00", and a decimal quantity such as "1.50"
									// makes int.Parse throw.
									cantidadArticulosPorPedido[i] = (int.Parse(cantidadArticulosPorPedido[i].Replace(".00", "")) + int.Parse(oArticulo.CantidadUnidadCompra.Replace(".00", ""))).ToString();
									cantidadArticulosPorPedido[i] = int.Parse(cantidadArticulosPorPedido[i]).ToString();
								}
								else
								{
									idPedidos.Add(oArticulo.FolioPedido);
									cantidadArticulosPorPedido.Add(oArticulo.CantidadUnidadCompra);
								}
								c++;
							}
							// The CantidadPedidos read from the XML is overwritten here with the
							// number of distinct folios collected above.
							cAddendaSoriana.Remision.CantidadPedidos = idPedidos.Count.ToString();

							// One Pedidos entry per distinct folio, numbered from 1. idPedidos and
							// cantidadArticulosPorPedido share the same index order.
							int i2 = 1;
							foreach (string idPedido in idPedidos)
							{
								cAddendaSoriana.Pedidos.Add(new VelleLio.CFD.Core.Addendas.Soriana.Pedidos() { Id = "Pedidos" + i2, RowOrder = i2.ToString(), Proveedor = cAddendaSoriana.Remision.Proveedor, Remision = cAddendaSoriana.Remision.ClaveRemision, FolioPedido = idPedidos[i2 - 1], Tienda = cAddendaSoriana.Remision.Tienda, CantidadArticulos = cantidadArticulosPorPedido[i2 - 1] });
								i2++;
							}

							// The serialized object is appended before it is validated. A
							// validation failure still aborts the call, so the appended text is
							// never saved.
							strInfoPuntoDeVentaAddenda.Append(cAddendaSoriana.SerializeObject());

							try
							{
								string csXmlURL = System.AppDomain.CurrentDomain.BaseDirectory + @"\CFD\Schemas\Addenda\AddendaSorianaDSCrgRemProvNotaEntrada.xsd";
								Tools.ValidarXMlConXSD("", csXmlURL, "http://tempuri.org/DSCargaRemisionProv.xsd", cAddendaSoriana.SerializeObject());
							}
                            catch (System.Exception ex)
                            {
                                throw new VelleLio.Base.Excepciones.VelleLioException("Error al validar Addenda de SORIANA con el esquema XSD:" + ex.Message);
                            }
							#endregion
						}

                        // This branch requires 13-character GLNs for seller and shipTo and a
                        // 6-character order referenceIdentification. All other elements are
                        // optional and default to empty strings.
                        if (addendaXmlNode.Attributes["tipo"].Value == "coppelmuebles")
                        {
                            #region AddendaWellario
                            name_addendaDoc = "coppelmuebles";
                            addendaNodo = null;

                            string aWellarioRFPIEntityType = "";
                            string aWellarioOIReferenceIdentification = "";
                            string aWellarioOIReferenceDate = "";
                            string aWellarioFechaPromesaEnt = "";
                            string aWellarioSGln = "";
                            string aWellarioSAPITypeValue = "";
                            string aWellarioSAPIValue = "";
                            string aWellarioIndentificaTipoProv = "";
                            string aWellarioShipToGln = "";
                            string aWellarioShipToBodegaDestino = "";
                            string aWellarioBodegaReceptora = "";
                            string aWellarioCurrencyISOCode = "";
                            string aWellarioCurrencyFunction = "";
                            string aWellarioFCType = "";
                            string aWellarioFCValue = "";
                            string aWellarioACSettlementType = "";
                            string aWellarioACSequenceNumber = "";
                            string aWellarioACSpecialServicesType = "";
                            string aWellarioACPercentage = "";
                            string aWellarioArticulosNodosModeloArticulos = "";
                            string aWellarioArticulosNodosCodigosWellario = "";
                            string aCoppelshipToName = "";
                            string aWellarioShipToStreetAddressOne = "";
                            string aWellarioShipToCity = "";
                            string aWellarioShipToPostalCode = "";
                            

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='RequestForPaymentIdentification']/*[local-name()='entityType']");
                            aWellarioRFPIEntityType = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='orderIdentification']/*[local-name()='referenceIdentification']");
                            aWellarioOIReferenceIdentification = addendaNodo == null ? "" : addendaNodo.InnerText;
                            
                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='orderIdentification']/*[local-name()='ReferenceDate']");
                            aWellarioOIReferenceDate = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='orderIdentification']/*[local-name()='FechaPromesaEnt']");
                            aWellarioFechaPromesaEnt = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='seller']/*[local-name()='gln']");
                            aWellarioSGln = addendaNodo == null ? "" : addendaNodo.InnerText;
                            
                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='seller']/*[local-name()='alternatePartyIdentificationType']");
                            aWellarioSAPITypeValue = addendaNodo == null ? "" : addendaNodo.InnerText;
                            
                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='seller']/*[local-name()='alternatePartyIdentification']");
                            aWellarioSAPIValue = addendaNodo == null ? "" : addendaNodo.InnerText;
                            
                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='seller']/*[local-name()='IndentificaTipoProv']");
                            aWellarioIndentificaTipoProv = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='gln']");
                            aWellarioShipToGln = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='nombre']");
                            aCoppelshipToName = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='calle']");
                            aWellarioShipToStreetAddressOne = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='ciudad']");
                            aWellarioShipToCity = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='codigoPostal']");
                            aWellarioShipToPostalCode = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='bodegaDestino']");
                            aWellarioShipToBodegaDestino = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='shipTo']/*[local-name()='bodegaReceptora']");
                            aWellarioBodegaReceptora = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='currency']/*[local-name()='currencyISOCode']");
                            aWellarioCurrencyISOCode = addendaNodo == null ? "" : addendaNodo.InnerText;
                            
                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='currency']/*[local-name()='currencyFunction']");
                            aWellarioCurrencyFunction = addendaNodo == null ? "" : addendaNodo.InnerText;
                            
                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='FleteCaja']/*[local-name()='type']");
                            aWellarioFCType = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='FleteCaja']/*[local-name()='nombre']");
                            aWellarioFCValue = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='allowanceCharge']/*[local-name()='settlementType']");
                            aWellarioACSettlementType = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='allowanceCharge']/*[local-name()='sequenceNumber']");
                            aWellarioACSequenceNumber = addendaNodo == null ? "" : addendaNodo.InnerText;
                            
                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='allowanceCharge']/*[local-name()='specialServicesType']");
                            aWellarioACSpecialServicesType = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='allowanceCharge']/*[local-name()='percentage']");
                            aWellarioACPercentage = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Articulos']/*[local-name()='ModelosArticulos']");
                            aWellarioArticulosNodosModeloArticulos = addendaNodo == null ? "" : addendaNodo.InnerText;

                            addendaNodo = addendaXmlNode.SelectSingleNode("*[local-name()='Articulos']/*[local-name()='CodigosWellario']");
                            aWellarioArticulosNodosCodigosWellario = addendaNodo == null ? "" : addendaNodo.InnerText;

                            if (aWellarioSGln.Length != 13)
                            {
                                throw new VelleLio.Base.Excepciones.VelleLioException("El gln de seller debe contener 13 dígitos");
                            }

                            if (aWellarioShipToGln.Length != 13)
                            {
                                throw new VelleLio.Base.Excepciones.VelleLioException("El gln de shipTo debe contener 13 dígitos");
                            }

                            

                            VelleLio.CFD.Core.Addendas.Wellario.requestForPayment cAddendaWellario = new VelleLio.CFD.Core.Addendas.Wellario.requestForPayment();
                            cAddendaWellario.DeliveryDate = fechasol.ToString("yyyy-MM-dd");
                            cAddendaWellario.DocumentStatus = "ORIGINAL";
                            cAddendaWellario.DocumentStructureVersion = "CPLM1.0";
                            cAddendaWellario.ContentVersion = "1.0";
                            cAddendaWellario.Type = "SimpleInvoiceType";
                            cAddendaWellario.RequestForPaymentIdentification = new VelleLio.CFD.Core.Addendas.Wellario.requestForPaymentIdentification();
                            cAddendaWellario.RequestForPaymentIdentification.EntityType = aWellarioRFPIEntityType;
                            // Built as series plus folio, with a null series treated as empty.
                            // Series "A" and folio "123" give "A123".
                            cAddendaWellario.RequestForPaymentIdentification.UniqueCreatorIdentification = (strSerie == null ? "" : strSerie) + strFolio;
                            cAddendaWellario.OrderIdentification = new VelleLio.CFD.Core.Addendas.Wellario.orderIdentification();
                            if (aWellarioOIReferenceIdentification.Length != 6)
                            {
                                throw new VelleLio.Base.Excepciones.VelleLioException("El Campo referenceIdentification debe ser de 6 dígitos.");
                            }
                            cAddendaWellario.OrderIdentification.ReferenceIdentification = new VelleLio.CFD.Core.Addendas.Wellario.referenceIdentification() { Type = "ON", Value = aWellarioOIReferenceIdentification };

                            cAddendaWellario.OrderIdentification.FechaPromesaEnt = aWellarioFechaPromesaEnt;

                            cAddendaWellario.OrderIdentification.ReferenceDate = aWellarioOIReferenceDate;
                            cAddendaWellario.Seller = new VelleLio.CFD.Core.Addendas.Wellario.seller();
                            cAddendaWellario.Seller.Gln = aWellarioSGln;
                            cAddendaWellario.Seller.AlternatePartyIdentification = new VelleLio.CFD.Core.Addendas.Wellario.alternatePartyIdentification();
                            cAddendaWellario.Seller.AlternatePartyIdentification.Type = aWellarioSAPITypeValue;
                            cAddendaWellario.Seller.AlternatePartyIdentification.Value = aWellarioSAPIValue;
                            cAddendaWellario.Seller.IdentificaTipoProv = aWellarioIndentificaTipoProv;
                            cAddendaWellario.ShipTo = new VelleLio.CFD.Core.Addendas.Wellario.shipTo();
                            cAddendaWellario.ShipTo.Gln = aWellarioShipToGln;
                            cAddendaWellario.ShipTo.NameAndAdress = new VelleLio.CFD.Core.Addendas.Wellario.nameAndAddress();
                            cAddendaWellario.ShipTo.NameAndAdress.Name = aCoppelshipToName;
                            cAddendaWellario.ShipTo.NameAndAdress.PostalCode = aWellarioShipToPostalCode;
                            cAddendaWellario.ShipTo.NameAndAdress.City = aWellarioShipToCity;
                            cAddendaWellario.ShipTo.NameAndAdress.StreetAddressOne = aWellarioShipToStreetAddressOne;
                            cAddendaWellario.ShipTo.BodegaDestino = aWellarioShipToBodegaDestino;
                            cAddendaWellario.ShipTo.BodegaReceptora = aWellarioBodegaReceptora;
                            cAddendaWellario.Currency = new VelleLio.CFD.Core.Addendas.Wellario.currency()
                            {
                                CurrencyISOCode = aWellarioCurrencyISOCode,
                                CurrencyFunction = aWellarioCurrencyFunction
                            };
                            cAddendaWellario.FleteCaja = new VelleLio.CFD.Core.Addendas.Wellario.FleteCaja()
                            {
                                Type = aWellarioFCType,
                                Value = aWellarioFCValue
                            };

                            // A global allowanceCharge is emitted only when both sequenceNumber
                            // and settlementType are given. Percentage and special services type
                            // are added only when present.
                            if (!string.IsNullOrEmpty(aWellarioACSequenceNumber) && !string.IsNullOrEmpty(aWellarioACSettlementType))
                            {
                                cAddendaWellario.AllowanceCharge = new VelleLio.CFD.Core.Addendas.Wellario.allowanceCharge();
                                cAddendaWellario.AllowanceCharge.SequenceNumber = aWellarioACSequenceNumber;
                                // Only the text before the first "=" is kept, trimmed. "BILL_BACK
                                // = Reembolsable" becomes "BILL_BACK".
                                cAddendaWellario.AllowanceCharge.SettlementType = aWellarioACSettlementType.Split('=')[0].Trim();
                                cAddendaWellario.AllowanceCharge.AllowanceChargeType = "ALLOWANCE_GLOBAL";
                                if (!string.IsNullOrEmpty(aWellarioACSpecialServicesType))
                                {
                                    cAddendaWellario.AllowanceCharge.SpecialServicesType = aWellarioACSpecialServicesType.Split('=')[0].Trim();
                                }
                                if (!string.IsNullOrEmpty(aWellarioACPercentage))
                                {
                                    cAddendaWellario.AllowanceCharge.MonetaryAmountOrPercentage = new VelleLio.CFD.Core.Addendas.Wellario.monetaryAmountOrPercentage()
                                    {
                                        Rate = new VelleLio.CFD.Core.Addendas.Wellario.rate()
                                        {
                                            Percentage = aWellarioACPercentage,
                                            Base = "INVOICE_VALUE"
                                        }
                                    };
                                }
                            }

                            cAddendaWellario.Items = new VelleLio.CFD.Core.Addendas.Wellario.ListLineItem();
                            int c = 1;
                            decimal dTotalLineAmountNetAmount = 0;
                            // One lineItem per concept row in cp order, paired by position with
                            // the Articulo nodes of the Addenda, whose optional attributes default
                            // to empty or "0".
                            foreach (string[] strArrayFila in cp)
                            {
                                string[] arrayDocto = strArrayFila;
                                decimal totalLineAmountNetAmount = 0;
                                decimal dPorcentajeDescuento = string.IsNullOrEmpty(arrayDocto[16].ToString()) ? 0 : decimal.Parse(arrayDocto[16].ToString());
                                VelleLio.CFD.Core.Addendas.Wellario.lineItem oLineItem = new VelleLio.CFD.Core.Addendas.Wellario.lineItem();
                                oLineItem.Type = "SimpleInvoiceLineItemType";
                                oLineItem.Number = c.ToString();
                                oLineItem.TradeItemIdentification = new VelleLio.CFD.Core.Addendas.Wellario.tradeItemIdentification()
                                {
                                    Gtin = arrayDocto[0].ToString()
                                };
                                oLineItem.TradeItemDescriptionInformation = new VelleLio.CFD.Core.Addendas.Wellario.tradeItemDescriptionInformation()
                                {
                                    Language = "ES",
                                    LongText = Tools.StringTruncate(arrayDocto[1].ToString(), 35)
                                };
                                oLineItem.InvoicedQuantity = new VelleLio.CFD.Core.Addendas.Wellario.invoicedQuantity()
                                {
                                    Value = arrayDocto[0].ToString(),
                                    UnitOfMeasure = arrayDocto[4].ToString()
                                };
                                // The unit price comes from index 2 and the discount percentage
                                // from index 16, both parsed under the current culture.
                                decimal dvaloruni = decimal.Parse(arrayDocto[2].ToString());
                                oLineItem.GrossPrice = new VelleLio.CFD.Core.Addendas.Wellario.grossPrice()
                                {
                                    Amount = dvaloruni.ToString("0.00")
                                };
                                // Every concept must have a total attribute, which is cp index 17.
                                // This throws a plain Exception, not VelleLioException.
                                if (string.IsNullOrEmpty(arrayDocto[17].ToString()))
                                {
                                    throw new System.Exception("Debe de agregar el atributo total a los Conceptos.");
                                }
                                oLineItem.NetPrice = new VelleLio.CFD.Core.Addendas.Wellario.netPrice()
                                {
                                    Amount = (dvaloruni - (dvaloruni * (dPorcentajeDescuento / 100))).ToString("0.00")
                                };
                                // Net line amount is net unit price times quantity, rounded to two
                                // decimals. Price 250 with 10% discount gives net price 225.00,
                                // and quantity 2 gives 450.00.
                                totalLineAmountNetAmount += System.Math.Round(decimal.Parse(oLineItem.NetPrice.Amount) * decimal.Parse(arrayDocto[0].ToString()), 2);
                                XmlNodeList aWellarioArticuloNodoList = addendaXmlNode.SelectNodes("*[local-name()='Articulos']/*[local-name()='Articulo']");
                                oLineItem.AlternateTradeItemIdentification = new VelleLio.CFD.Core.Addendas.Wellario.alternateTradeItemIdentification()
                                {
                                    Type = "BUYER_ASSIGNED",
                                    Value = aWellarioArticuloNodoList[c - 1].Attributes["codigoWellario"] != null ? aWellarioArticuloNodoList[c - 1].Attributes["codigoWellario"].Value : ""
                                };
                                oLineItem.ModeloInformation = new VelleLio.CFD.Core.Addendas.Wellario.modeloInformation()
                                {
                                    LongText = Tools.StringTruncate(aWellarioArticuloNodoList[c - 1].Attributes["modelo"] != null ? aWellarioArticuloNodoList[c - 1].Attributes["modelo"].Value : "", 50)
                                };
                                oLineItem.DetCaractsFisicas = new VelleLio.CFD.Core.Addendas.Wellario.DetCaractsFisicas()
                                {
                                    Composicion = new VelleLio.CFD.Core.Addendas.Wellario.Composicion()
                                    {
                                        GrmRelleno = new VelleLio.CFD.Core.Addendas.Wellario.GrmRelleno()
                                        {
                                            UdMedida = "GRM",
                                            Value = aWellarioArticuloNodoList[c - 1].Attributes["gramosRelleno"] != null ? aWellarioArticuloNodoList[c - 1].Attributes["gramosRelleno"].Value : "0"
                                        },
                                        Material = aWellarioArticuloNodoList[c - 1].Attributes["material"] != null ? aWellarioArticuloNodoList[c - 1].Attributes["material"].Value : ""
                                    }
                                };
                                oLineItem.AllowanceCharge = new VelleLio.CFD.Core.Addendas.Wellario.allowanceCharge()
                                {
                                    AllowanceChargeType = "ALLOWANCE_GLOBAL",
                                    SpecialServicesType = "PAD",
                                    MonetaryAmountOrPercentage = new VelleLio.CFD.Core.Addendas.Wellario.monetaryAmountOrPercentage()
                                    {
                                        PercentagePerUnit = string.IsNullOrEmpty(arrayDocto[16].ToString()) ? "0" : arrayDocto[16].ToString(),
                                        RatePerUnit = new VelleLio.CFD.Core.Addendas.Wellario.ratePerUnit()
                                        {
                                            AmountPerUnit = "0.00"
                                        }
                                    }
                                };
                                oLineItem.TotalLineAmount = new VelleLio.CFD.Core.Addendas.Wellario.totalLineAmount();
                                oLineItem.TotalLineAmount.GrossAmount = new VelleLio.CFD.Core.Addendas.Wellario.grossAmount()
                                {
                                    Amount = (decimal.Parse(arrayDocto[3].ToString().Replace(",", ""))).ToString("0.00")
                                };
                                oLineItem.TotalLineAmount.NetAmount = new VelleLio.CFD.Core.Addendas.Wellario.netAmount()
                                {
                                    Amount = totalLineAmountNetAmount.ToString("0.00")
                                };
                                // The document TotalAmount is the sum of line net amounts.
                                // BaseAmount repeats the comprobante subtotal, so the two differ
                                // by the line discounts.
                                dTotalLineAmountNetAmount += decimal.Parse(oLineItem.TotalLineAmount.NetAmount.Amount);
                                cAddendaWellario.Items.Add(oLineItem);
                                c++;
                            }
                            cAddendaWellario.TotalAmount = new VelleLio.CFD.Core.Addendas.Wellario.totalAmount()
                            {
                                Amount = dTotalLineAmountNetAmount.ToString("0.00")
                            };
                            cAddendaWellario.BaseAmount = new VelleLio.CFD.Core.Addendas.Wellario.baseAmount()
                            {
                                Amount = decimal.Parse(sSubTotal).ToString("0.00")
                            };
                            // Only the first non-zero IVA transfer and the first non-zero IVA
                            // retention are taken. Each becomes one tax entry only when greater
                            // than zero.
                            decimal iva = 0, lac = 0, porcentajeiva = 0;
                            foreach (string[] strArrayFila in didenImp)
                            {
                                string[] arrayDocto = strArrayFila;
                                if (arrayDocto[0].Equals("IVA"))
                                {
                                    if (iva == 0)
                                    {
                                        porcentajeiva = decimal.Parse(arrayDocto[2]);
                                        iva = decimal.Parse(arrayDocto[1]);
                                    }
                                }
                            }
                            foreach (string[] strArrayFila in rietnen)
                            {
                                string[] arrayDocto = strArrayFila;
                                if (arrayDocto[0].Equals("IVA"))
                                {
                                    if (lac == 0)
                                    {
                                        lac = decimal.Parse(arrayDocto[1]);
                                    }
                                }
                            }
                            cAddendaWellario.Taxes = new VelleLio.CFD.Core.Addendas.Wellario.ListTaxes();
                            // TaxPercentage uses format "0", so a tasa of "16.00" becomes "16"
                            // while "0.160000" rounds to "0".
                            if (iva > 0)
                            {
                                cAddendaWellario.Taxes.Add(new VelleLio.CFD.Core.Addendas.Wellario.tax()
                                {
                                    Type = "VAT",
                                    TaxPercentage = porcentajeiva.ToString("0"),
                                    TaxAmount = iva.ToString("0.00"),
                                    TaxCategory = "TRANSFERIDO"
                                });
                            }
                            if (lac > 0)
                            {
                                cAddendaWellario.Taxes.Add(new VelleLio.CFD.Core.Addendas.Wellario.tax()
                                {
                                    Type = "LAC",
                                    TaxPercentage = "0.00",
                                    TaxAmount = lac.ToString("0.00"),
                                    TaxCategory = "RETENIDO"
                                });
                            }
                            cAddendaWellario.TotalAllowanceCharge = new VelleLio.CFD.Core.Complementos.Detallista.TotalAllowanceCharge()
                            {
                                AllowanceOrChargeType = "ALLOWANCE",
                                SpecialServicesType = "AJ",
                                Amount = "0"
                            };
                            cAddendaWellario.PayableAmount = new VelleLio.CFD.Core.Addendas.Wellario.payableAmount()
                            {
                                Amount = sTotal
                            };
                            // A fixed marker text is serialized as the cadena original.
                            // name_addendaDoc is what AgregarCadenaOriginalAddendaWellario on cxp
                            // receives after the save.
                            cAddendaWellario.CadenaOriginal = new VelleLio.CFD.Core.Addendas.Wellario.cadenaOriginal()
                            {
                                Cadena = "CADENA_ORIGINAL_WELLARIO"
                            };
                            // The serialized XML is rewritten by plain text replacement to the
                            // element names that AddendaWellarioMuebles.xsd expects. Wrapper
                            // elements are removed and leading capitals lowered. The order matters
                            // because later replacements match text produced by earlier ones. For
                            // example, "Tax" also changes any name containing it.
                            string cadd = cAddendaWellario.SerializeObject();
                            cadd = cadd.Replace("<Items>", "").Replace("</Items>", "").Replace("<Taxes>", "").Replace("</Taxes>", "");
                            cadd = cadd.Replace("RequestForPayment", "requestForPayment");
                            cadd = cadd.Replace("RequestForPaymentIdentification", "requestForPaymentIdentification");
                            cadd = cadd.Replace("SpecialInstruction", "specialInstruction");
                            cadd = cadd.Replace("OrderIdentification", "orderIdentification");
                            cadd = cadd.Replace("ContactInformation", "contactInformation");
                            cadd = cadd.Replace("PersonOrDepartmentName", "personOrDepartmentName");
                            cadd = cadd.Replace("Buyer", "buyer");
                            cadd = cadd.Replace("Seller", "seller");
                            cadd = cadd.Replace("ShipTo", "shipTo");
                            cadd = cadd.Replace("AlternatePartyIdentification", "alternatePartyIdentification");
                            cadd = cadd.Replace("NameAndAddres", "nameAndAddress");
                            cadd = cadd.Replace("nameAndAddresss", "nameAndAddress");
                            cadd = cadd.Replace("Currency", "currency");
                            cadd = cadd.Replace("LineItem", "lineItem");
                            cadd = cadd.Replace("InvoicedQuantity", "invoicedQuantity");
                            cadd = cadd.Replace("TradeItemIdentification", "tradeItemIdentification");
                            cadd = cadd.Replace("TradeItemDescriptionInformation", "tradeItemDescriptionInformation");
                            cadd = cadd.Replace("GrossPrice", "grossPrice");
                            cadd = cadd.Replace("NetPrice", "netPrice");
                            cadd = cadd.Replace("TradeItemTaxInformation", "tradeItemTaxInformation");
                            cadd = cadd.Replace("TradeItemTaxAmount", "tradeItemTaxAmount");
                            cadd = cadd.Replace("TotalLineAmount", "totalLineAmount");
                            cadd = cadd.Replace("GrossAmount", "grossAmount");
                            cadd = cadd.Replace("NetAmount", "netAmount");
                            cadd = cadd.Replace("TotalAmount", "totalAmount");
                            cadd = cadd.Replace("BaseAmount", "baseAmount");
                            cadd = cadd.Replace("PayableAmount", "payableAmount");
                            cadd = cadd.Replace("AlternateTradeItemIdentification", "alternateTradeItemIdentification");
                            cadd = cadd.Replace("AlternatetradeItemIdentification", "alternateTradeItemIdentification");
                            cadd = cadd.Replace("ReferenceIdentification", "referenceIdentification");
                            cadd = cadd.Replace("Tax", "tax");
                            cadd = cadd.Replace("NameAndAddress", "nameAndAddress");
                            cadd = cadd.Replace("NameAndAdress", "nameAndAddress");
                            cadd = cadd.Replace("AllowanceCharge", "allowanceCharge");
                            cadd = cadd.Replace("MonetaryAmountOrPercentage", "monetaryAmountOrPercentage");
                            cadd = cadd.Replace("<Rate", "<rate").Replace("</Rate", "</rate");
                            cadd = cadd.Replace("<ModeloInformation", "<modeloInformation").Replace("</ModeloInformation", "</modeloInformation");
                            cadd = cadd.Replace("<Rate", "<rate").Replace("</Rate", "</rate");
                            cadd = cadd.Replace("<RatePerUnit", "<ratePerUnit").Replace("</RatePerUnit", "</ratePerUnit");
                            cadd = cadd.Replace("CadenaOriginal", "cadenaOriginal");
                            cadd = cadd.Replace("TotalallowanceCharge", "TotalAllowanceCharge");
                            strInfoPuntoDeVentaAddenda.Append(cadd);

                            try
                            {
                                string csXmlURL = System.AppDomain.CurrentDomain.BaseDirectory + @"\CFD\Schemas\Addenda\AddendaWellarioMuebles.xsd";
                                // Validation runs on the renamed text with no target namespace,
                                // and failures are rethrown with a prefix.
                                Tools.ValidarXMlConXSD("", csXmlURL, "", cadd);
                            }
                            catch (System.Exception err)
                            {
                                throw new VelleLio.Base.Excepciones.VelleLioException("Error al validar Addenda de WELLARIO con el esquema XSD:" + err.Message);
                            }
                            #endregion
                        }

                        // This branch requires idPedido and idProveedor attributes on the Addenda
                        // node. idSolicitudPago and referencia are optional and set only when
                        // non-empty.
                        if (addendaXmlNode.Attributes["tipo"].Value == "pepsico") 
						{
                            #region Pepsico
                            var idpedido = addendaXmlNode.Attributes["idPedido"] != null ? addendaXmlNode.Attributes["idPedido"].Value : "";
                            var idproveedor = addendaXmlNode.Attributes["idProveedor"] != null ? addendaXmlNode.Attributes["idProveedor"].Value : "";
                            var ssp = addendaXmlNode.Attributes["idSolicitudPago"] != null ? addendaXmlNode.Attributes["idSolicitudPago"].Value : "";
                            var referencia = addendaXmlNode.Attributes["referencia"] != null ? addendaXmlNode.Attributes["referencia"].Value : "";

                            if (string.IsNullOrEmpty(idpedido))
                            {
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar el campo idPedido de la addenda Pepsico.");
                            }
                            if (string.IsNullOrEmpty(idproveedor))
                            {
                                throw new VelleLio.Base.Excepciones.VelleLioException("Debe indicar el campo idProveedor de la addenda Pepsico.");
                            }

                            var obj = new VelleLio.CFD.Core.Addendas.Pepsico.RequestCFD();
                            obj.Version = "2.0";
                            if (!string.IsNullOrEmpty(idpedido))
                            {
                                obj.IdPedido = idpedido;
                            }
                            if (!string.IsNullOrEmpty(ssp))
                            {
                                obj.IdSolicitudPago = ssp;
                            }


                            obj.Tipo = "AddendaPCO";

                            obj.Documento = new VelleLio.CFD.Core.Addendas.Pepsico.Documento();
                            // TipoDoc is chosen from the comprobante type key: 30 gives "1", 50
                            // gives "2", 40 gives "3", and any other key leaves it unset.
                            if (this.sfd.TipoComprobante.Tipo.Clave == 30)
                            {
                                obj.Documento.TipoDoc = "1";
                            }
                            else if (this.sfd.TipoComprobante.Tipo.Clave == 50)
                            {
                                obj.Documento.TipoDoc = "2";
                            }
                            else if (this.sfd.TipoComprobante.Tipo.Clave == 40)
                            {
                                obj.Documento.TipoDoc = "3";
                            }
                            // A fixed marker is serialized as FolioUUID. The flag set at the end
                            // of this branch makes InsertarUUIDPepsico on cxp run after the save.
                            obj.Documento.FolioUUID = "UUID_CFDI";

                            if (!string.IsNullOrEmpty(referencia))
                            {
                                obj.Documento.Referencia = referencia;
                            }

                            obj.Proveedor = new VelleLio.CFD.Core.Addendas.Pepsico.Proveedor();
                            obj.Proveedor.IdProveedor = idproveedor;

                            obj.Recepciones = new VelleLio.CFD.Core.Addendas.Pepsico.Recepciones();
                            XmlNode recepciones = addendaXmlNode.SelectSingleNode("*[local-name()='Recepciones']");
                            var lst = new List<VelleLio.CFD.Core.Addendas.Pepsico.Recepcion>();
                            int pos = 0;
                            // Each child of Recepciones contributes its text as a reception id and
                            // its zero-based position. That position indexes cp, so the n-th child
                            // is paired with the n-th concept.
                            foreach (XmlNode xn in recepciones.ChildNodes)
                            {
                                lst.Add(new VelleLio.CFD.Core.Addendas.Pepsico.Recepcion() { IdRecepcion = xn.InnerText, Posicion = pos });
                                pos++;
                            }

                            // Enumerable.OrderBy is stable, so equal ids keep document order and
                            // end up adjacent. Ids R2, R1, R2 give R1 with concept 1, then R2 with
                            // concepts 0 and 2.
                            lst = lst.OrderBy(P => P.IdRecepcion).Cast<VelleLio.CFD.Core.Addendas.Pepsico.Recepcion>().ToList();

                            foreach (VelleLio.CFD.Core.Addendas.Pepsico.Recepcion re in lst)
                            {
                                // Since equal ids are adjacent after sorting, a new reception is
                                // opened only at the first occurrence of an id. Each concept is
                                // always added to the most recently opened reception.
                                if (obj.Recepciones.Where(r => r.IdRecepcion == re.IdRecepcion).Count() == 0)
                                {
                                    obj.Recepciones.Add(new VelleLio.CFD.Core.Addendas.Pepsico.Recepcion() { IdRecepcion = re.IdRecepcion });
                                    obj.Recepciones[obj.Recepciones.Count - 1].Conceptos = new VelleLio.CFD.Core.Addendas.Pepsico.Conceptos();
                                }

                                obj.Recepciones[obj.Recepciones.Count - 1].Conceptos.Add(new VelleLio.CFD.Core.Addendas.Pepsico.Concepto()
                                {
                                    Cantidad = cp[re.Posicion][0].ToString().Replace(",", "").Replace("$", ""),
                                    Descripcion = cp[re.Posicion][1].ToString(),
                                    Importe = cp[re.Posicion][3].ToString().Replace(",", ""),
                                    Unidad = cp[re.Posicion][4].ToString(),
                                    ValorUnitario = cp[re.Posicion][2].ToString().Replace(",", "")
                                });
                            }
                            string xmlref = obj.SerializeObject();
                            strInfoPuntoDeVentaAddenda.Append(xmlref);
                            try
                            {
                                VelleLio.Base.Utils.Tools.ValidarXMlConXSD(xmlref, System.AppDomain.CurrentDomain.BaseDirectory + @"\CFD\Schemas\Addenda\AddendaPepsico.xsd", "http://www.vellelio.com.mx", xmlref);
                            }
                            catch (System.Exception exf)
                            {
                                throw new VelleLio.Base.Excepciones.VelleLioException("Error al validar Addenda de PEPSICO con el esquema XSD:" + exf.Message);
                            }
                            btieneComplementoConcepto = true;
                            #endregion
                        }
					}
					#endregion
			
					#region Complemento
					// compStr and compLen go to Guardar as they are. They stay "" and 0 when no
					// Complemento is present or its tipo matches no branch.
					int compLen = 0;
					string compStr = "";
					XmlNode complementoXmlNode = null;
					complementoXmlNode = CFD.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Complemento']");
					if (complementoXmlNode != null)
					{
						if (complementoXmlNode.Attributes["tipo"] == null)//Tipo está en null entonces no tiene atributo tipo y no se reconoce
						{
                            throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar el atributo 'tipo' del Nodo Complemento");
						}
						else
						{
							string compSociedad = "", compFechaPedido = "", compNoPedido = "", compGlnBuyer = "", compGlnSeller = "", compDepto = "", compNoProv = "", compNoAlmacen = "";
							if (complementoXmlNode.Attributes["tipo"].Value == "Pago")
							{
								VelleLio.CFD.Core.Complementos.Pagos.Totales totales = new VelleLio.CFD.Core.Complementos.Pagos.Totales();
								XmlNode totalesNodo = complementoXmlNode.SelectSingleNode("*[local-name()='Totales']");
								XmlNode pagoNodo = complementoXmlNode.SelectSingleNode("*[local-name()='Pago']");
								VelleLio.CFD.Core.Complementos.Pagos.Pagos pagos = new VelleLio.CFD.Core.Complementos.Pagos.Pagos();
								VelleLio.CFD.Core.Complementos.Pagos.Pago pago = new VelleLio.CFD.Core.Complementos.Pagos.Pago();
								// The Pago node and its FechaPago are required. The date is
								// reformatted as "yyyy-MM-ddTHH:mm:ss", and the other attributes
								// get the defaults shown (forma "01", moneda "MXN", monto "0.00",
								// tipo de cambio "1").
								pago.FechaPago = Convert.ToDateTime(pagoNodo.Attributes["FechaPago"].Value).ToString("yyyy-MM-ddTHH:mm:ss");
								pago.FormaDePagoP = pagoNodo.Attributes["FormaDePagoP"] != null ? pagoNodo.Attributes["FormaDePagoP"].Value.ToString() : "01";
								pago.MonedaP = pagoNodo.Attributes["MonedaP"] != null ? pagoNodo.Attributes["MonedaP"].Value.ToString() : "MXN";
								pago.Monto = pagoNodo.Attributes["Monto"] != null ? pagoNodo.Attributes["Monto"].Value.ToString() : "0.00";
                                
								// Totales is optional. MontoTotalPagos is required when it is
								// present, and the three IVA totals are copied only when given.
								if (totalesNodo != null)
								{
									pagos.Totales = new VelleLio.CFD.Core.Complementos.Pagos.Totales();
									pagos.Totales.MontoTotalPagos = totalesNodo.Attributes["MontoTotalPagos"].Value;
									if (totalesNodo.Attributes["TotalTrasladosBaseIVA16"] != null)
									{
										pagos.Totales.TotalTrasladosBaseIVA16 = totalesNodo.Attributes["TotalTrasladosBaseIVA16"].Value;
									}
									if (totalesNodo.Attributes["TotalTrasladosImpuestoIVA16"] != null)
									{
										pagos.Totales.TotalTrasladosImpuestoIVA16 = totalesNodo.Attributes["TotalTrasladosImpuestoIVA16"].Value;
									}
									if (totalesNodo.Attributes["TotalTrasladosBaseIVAExento"] != null)
									{
										pagos.Totales.TotalTrasladosBaseIVAExento = totalesNodo.Attributes["TotalTrasladosBaseIVAExento"].Value;
									}
								}
								

								pago.CtaBeneficiario = pagoNodo.Attributes["CtaBeneficiario"] != null ? pagoNodo.Attributes["CtaBeneficiario"].Value.ToString() : "";
								pago.CtaOrdenante = pagoNodo.Attributes["CtaOrdenante"] != null ? pagoNodo.Attributes["CtaOrdenante"].Value.ToString() : "";
								pago.NomBancoOrdExt = pagoNodo.Attributes["NomBancoOrdExt"] != null ? pagoNodo.Attributes["NomBancoOrdExt"].Value.ToString() : "";
								pago.NumOperacion = pagoNodo.Attributes["NumOperacion"] != null ? pagoNodo.Attributes["NumOperacion"].Value.ToString() : "";
								pago.RfcEmisorCtaBen = pagoNodo.Attributes["RfcEmisorCtaBen"] != null ? pagoNodo.Attributes["RfcEmisorCtaBen"].Value.ToString() : "";
								pago.RfcEmisorCtaOrd = pagoNodo.Attributes["RfcEmisorCtaOrd"] != null ? pagoNodo.Attributes["RfcEmisorCtaOrd"].Value.ToString() : "";
								pago.TipoCambioP = pagoNodo.Attributes["TipoCambioP"] != null ? pagoNodo.Attributes["TipoCambioP"].Value.ToString() : "1";

                                pago.DoctosRelacionados = new VelleLio.CFD.Core.Complementos.Pagos.ListDoctoRelacionado();
                                XmlNodeList doctosRelacionados = pagoNodo.SelectNodes("*[local-name()='DoctoRelacionado']");
                                foreach (XmlNode docto in doctosRelacionados)
								{
                                    string iddocumento = docto.Attributes["IdDocumento"] != null ? docto.Attributes["IdDocumento"].Value.ToString() : "";
                                    string serie = docto.Attributes["Serie"] != null ? docto.Attributes["Serie"].Value.ToString() : "";
                                    string folio = docto.Attributes["Folio"] != null ? docto.Attributes["Folio"].Value.ToString() : "0";

                                    // An empty Serie becomes null so that the serialized docto
                                    // omits it. A missing Folio becomes "0".
                                    if (string.IsNullOrEmpty(serie))
                                    {
                                        serie = null;
                                    }

                                    // With no IdDocumento, the UUID is looked up by serie and
                                    // folio.
                                    if(string.IsNullOrEmpty(iddocumento))
                                    {
                                        iddocumento = this.ObtenerUUIDPorSerieFolio(serie, folio);
                                    }

									VelleLio.CFD.Core.Complementos.Pagos.DoctoRelacionado dr = new VelleLio.CFD.Core.Complementos.Pagos.DoctoRelacionado();
                                    dr.Folio = folio;
                                    dr.IdDocumento = iddocumento;
                                    dr.ImpPagado = docto.Attributes["ImpPagado"] != null ? docto.Attributes["ImpPagado"].Value.ToString() : "0.00";
                                    dr.ImpSaldoAnterior = docto.Attributes["ImpSaldoAnt"] != null ? docto.Attributes["ImpSaldoAnt"].Value.ToString() : "";
                                    dr.ImpSaldoInsoluto = docto.Attributes["ImpSaldoInsoluto"] != null ? docto.Attributes["ImpSaldoInsoluto"].Value.ToString() : "";
                                    dr.EquivalenciaDR = docto.Attributes["EquivalenciaDR"] != null ? docto.Attributes["EquivalenciaDR"].Value.ToString() : "1";
                                    dr.ObjetoImpDR = docto.Attributes["ObjetoImpDR"] != null ? docto.Attributes["ObjetoImpDR"].Value.ToString() : "02";
                                    dr.MonedaDR = docto.Attributes["MonedaDR"] != null ? docto.Attributes["MonedaDR"].Value.ToString().Trim() : "";
                                    dr.NumeroParcialidad = docto.Attributes["NumParcialidad"] != null ? Convert.ToInt32(docto.Attributes["NumParcialidad"].Value) : 1;
                                    dr.Serie = serie;
                                    dr.TipoCambioDR = docto.Attributes["TipoCambioDR"] != null ? docto.Attributes["TipoCambioDR"].Value.ToString() : "";

                                    // Only the first TrasladoDR of each docto is read. When its
                                    // TipoFactorDR is "Exento", TasaOCuotaDR and ImporteDR are
                                    // left unset.
                                    XmlNode impuestosdr = docto.SelectSingleNode("*[local-name()='ImpuestosDR']/*[local-name()='TrasladosDR']/*[local-name()='TrasladoDR']");
                                    if (impuestosdr != null)
                                    {
                                        dr.ImpuestosDR = new VelleLio.CFD.Core.Complementos.Pagos.ImpuestosDR();
                                        dr.ImpuestosDR.TrasladosDR = new VelleLio.CFD.Core.Complementos.Pagos.TrasladosDR();
                                        dr.ImpuestosDR.TrasladosDR.TrasladoDR = new VelleLio.CFD.Core.Complementos.Pagos.ListTrasladoDR();
                                        VelleLio.CFD.Core.Complementos.Pagos.TrasladoDR clstrasl = new VelleLio.CFD.Core.Complementos.Pagos.TrasladoDR();
                                        clstrasl.BaseDR = impuestosdr.Attributes["BaseDR"] != null ? impuestosdr.Attributes["BaseDR"].Value.ToString() : "0.00";
                                        clstrasl.ImpuestoDR = impuestosdr.Attributes["ImpuestoDR"] != null ? impuestosdr.Attributes["ImpuestoDR"].Value.ToString() : "002";
                                        clstrasl.TipoFactorDR = impuestosdr.Attributes["TipoFactorDR"] != null ? impuestosdr.Attributes["TipoFactorDR"].Value.ToString() : "Tasa";
                                        if (clstrasl.TipoFactorDR != "Exento")
                                        {
                                            clstrasl.TasaOCuotaDR = impuestosdr.Attributes["TasaOCuotaDR"] != null ? impuestosdr.Attributes["TasaOCuotaDR"].Value.ToString() : "0.00";
                                            clstrasl.ImporteDR = impuestosdr.Attributes["ImporteDR"] != null ? impuestosdr.Attributes["ImporteDR"].Value.ToString() : "0.00";
                                        }                                        
                                        dr.ImpuestosDR.TrasladosDR.TrasladoDR.Add(clstrasl);
                                    }
                                    
                                    pago.DoctosRelacionados.Add(dr);

                                    // This pago-level block sits inside the docto loop. ImpuestosP
                                    // is rebuilt on every pass from the first TrasladoP node, so
                                    // the pago ends with one TrasladoP, and with none when there
                                    // are no doctos.
                                    XmlNode impuestosP = pagoNodo.SelectSingleNode("*[local-name()='ImpuestosP']/*[local-name()='TrasladosP']/*[local-name()='TrasladoP']");
                                    if (impuestosP != null)
                                    {
                                        pago.ImpuestosP = new VelleLio.CFD.Core.Complementos.Pagos.ImpuestosP();
                                        pago.ImpuestosP.TrasladosP = new VelleLio.CFD.Core.Complementos.Pagos.TrasladosP();
                                        pago.ImpuestosP.TrasladosP.TrasladoP = new VelleLio.CFD.Core.Complementos.Pagos.ListTrasladoP();
                                        VelleLio.CFD.Core.Complementos.Pagos.TrasladoP clstrasl = new VelleLio.CFD.Core.Complementos.Pagos.TrasladoP();
                                        clstrasl.BaseP = impuestosP.Attributes["BaseP"] != null ? impuestosP.Attributes["BaseP"].Value.ToString() : "0.00";
                                        clstrasl.ImpuestoP = impuestosP.Attributes["ImpuestoP"] != null ? impuestosP.Attributes["ImpuestoP"].Value.ToString() : "002";
                                        clstrasl.TipoFactorP = impuestosP.Attributes["TipoFactorP"] != null ? impuestosP.Attributes["TipoFactorP"].Value.ToString() : "Tasa";
                                        if (impuestosP.Attributes["TasaOCuotaP"] != null)
                                        {
                                            clstrasl.TasaOCuotaP = impuestosP.Attributes["TasaOCuotaP"].Value.ToString();
                                        }
                                        if (impuestosP.Attributes["ImporteP"] != null)
                                        {
                                            clstrasl.ImporteP = impuestosP.Attributes["ImporteP"].Value.ToString();
                                        }
                                        
                                        pago.ImpuestosP.TrasladosP.TrasladoP.Add(clstrasl);
                                    }
                                }


                                pagos.Pago = new VelleLio.CFD.Core.Complementos.Pagos.ListPago();
								pagos.Pago.Add(pago);
								string comp = pagos.SerializeObject();
								// Serialization wraps the pago list in an extra <Pago> element.
								// This removes that opening tag, and the later "</Pago></Pagos>"
								// replacement removes its matching close.
								comp = comp.Replace("<Pago>", "");
								// Empty optional attributes are cut out of the text, so values
								// defaulted to "" above do not appear as empty attributes.
								comp = comp.Replace("CtaBeneficiario=\"\"", "");
								comp = comp.Replace("CtaOrdenante=\"\"", "");
								comp = comp.Replace("NomBancoOrdExt=\"\"", "");
								comp = comp.Replace("NumOperacion=\"\"", "");
								comp = comp.Replace("RfcEmisorCtaBen=\"\"", "");
								comp = comp.Replace("RfcEmisorCtaOrd=\"\"", "");
								comp = comp.Replace("TipoCambioP=\"\"", "");
                                comp = comp.Replace("TipoCambioDR=\"\"", "");
                                comp = comp.Replace("ImpSaldoAnt=\"\"", "");
                                comp = comp.Replace("ImpSaldoInsoluto=\"\"", "");
                                comp = comp.Replace("</Pago></Pagos>", "</Pagos>");

                                // Each remaining element gets the pago20 prefix, and the Pagos
                                // root gets Version="2.0". The DoctosRelacionados list wrapper is
                                // dropped so that DoctoRelacionado elements sit directly inside
                                // Pago.
                                comp = comp.Replace("<Pagos>", " <pago20:Pagos Version=\"2.0\">");
                                comp = comp.Replace("<Pago ", "<pago20:Pago ");
                                comp = comp.Replace("<Totales ", "<pago20:Totales ");
                                comp = comp.Replace("</Totales>", "</pago20:Totales>");
                                comp = comp.Replace("<DoctosRelacionados>", "").Replace("<pago20:DoctosRelacionado>", "");
                                comp = comp.Replace("</DoctosRelacionados>", "").Replace("</pago20:DoctosRelacionado>", "");
                                comp = comp.Replace("<DoctoRelacionado", "<pago20:DoctoRelacionado");
                                comp = comp.Replace("</DoctoRelacionado", "</pago20:DoctoRelacionado");
                                comp = comp.Replace("</Pago>", "</pago20:Pago>");
                                comp = comp.Replace("</Pagos>", "</pago20:Pagos>");
                                comp = comp.Replace("<ImpuestosDR>", "<pago20:ImpuestosDR>");
                                comp = comp.Replace("</ImpuestosDR>", "</pago20:ImpuestosDR>");
                                comp = comp.Replace("<TrasladosDR>", "<pago20:TrasladosDR>");
                                comp = comp.Replace("</TrasladosDR>", "</pago20:TrasladosDR>");
                                comp = comp.Replace("<TrasladoDR", "<pago20:TrasladoDR");
                                comp = comp.Replace("</Pagos>", "");

                                comp = comp.Replace("<ImpuestosP>", "<pago20:ImpuestosP>");
                                comp = comp.Replace("</ImpuestosP>", "</pago20:ImpuestosP>");
                                comp = comp.Replace("<TrasladosP>", "<pago20:TrasladosP>");
                                comp = comp.Replace("</TrasladosP>", "</pago20:TrasladosP>");
                                comp = comp.Replace("<TrasladoP", "<pago20:TrasladoP");



                                #region comppemento pago20
                                // A second pass with the same replacements that also covers the
                                // RetencionesDR, RetencionDR, RetencionesP and RetencionP names.
                                comp = comp.Replace("<Pagos>", " <pago20:Pagos Version=\"2.0\">");
                                comp = comp.Replace("<Pago ", "<pago20:Pago ");
                                comp = comp.Replace("<Totales ", "<pago20:Totales ");
                                comp = comp.Replace("</Totales>", "</pago20:Totales>");
                                comp = comp.Replace("<DoctosRelacionados>", "").Replace("<pago20:DoctosRelacionado>", "");
                                comp = comp.Replace("</DoctosRelacionados>", "").Replace("</pago20:DoctosRelacionado>", "");
                                comp = comp.Replace("<DoctoRelacionado", "<pago20:DoctoRelacionado");
                                comp = comp.Replace("</DoctoRelacionado", "</pago20:DoctoRelacionado");
                                comp = comp.Replace("</Pago>", "</pago20:Pago>");
                                comp = comp.Replace("</Pagos>", "</pago20:Pagos>");
                                comp = comp.Replace("<ImpuestosDR>", "<pago20:ImpuestosDR>");
                                comp = comp.Replace("</ImpuestosDR>", "</pago20:ImpuestosDR>");
                                comp = comp.Replace("<TrasladosDR>", "<pago20:TrasladosDR>");
                                comp = comp.Replace("<RetencionesDR>", "<pago20:RetencionesDR>");
                                comp = comp.Replace("</RetencionesDR>", "</pago20:RetencionesDR>");
                                comp = comp.Replace("</TrasladosDR>", "</pago20:TrasladosDR>");
                                comp = comp.Replace("<TrasladoDR", "<pago20:TrasladoDR");
                                comp = comp.Replace("<RetencionDR", "<pago20:RetencionDR");


                                comp = comp.Replace("<ImpuestosP>", "<pago20:ImpuestosP>");
                                comp = comp.Replace("</ImpuestosP>", "</pago20:ImpuestosP>");
                                comp = comp.Replace("<TrasladosP>", "<pago20:TrasladosP>");
                                comp = comp.Replace("</TrasladosP>", "</pago20:TrasladosP>");
                                comp = comp.Replace("<RetencionesP>", "<pago20:RetencionesP>");
                                comp = comp.Replace("</RetencionesP>", "</pago20:RetencionesP>");

                                // Separate closing tags of TrasladoDR, TrasladoP, RetencionP and
                                // RetencionDR are removed, along with prefixed opening tags that
                                // have no attributes. Leaf elements are then left as opened with
                                // attributes only.
                                comp = comp.Replace("</TrasladoDR>", "");
                                comp = comp.Replace("<pago20:TrasladoDR>", "");
                                comp = comp.Replace("</TrasladoP>", "");
                                comp = comp.Replace("</RetencionP>", "");
                                comp = comp.Replace("<pago20:TrasladoP>", "");
                                comp = comp.Replace("<pago20:RetencionP>", "");
                                comp = comp.Replace("<TrasladoP", "<pago20:TrasladoP");
                                comp = comp.Replace("<RetencionP", "<pago20:RetencionP");
                                comp = comp.Replace("<pago20:TrasladoP>", "");
                                comp = comp.Replace("<pago20:RetencionP>", "");
                                comp = comp.Replace("<pago20:RetencionDR>", "");
                                comp = comp.Replace("</RetencionDR>", "");
                                #endregion
                                // Only compStr is set for payments. compLen stays 0, unlike the
                                // detallista and donatarias branches.
                                compStr = comp;

							}
							// Every detallista field is optional and becomes "" when missing.
							// Versions, type codes and allowance values are fixed in code.
							if(complementoXmlNode.Attributes["tipo"].Value == "detallista")
							{
                                #region Detallista
                                XmlDocument DoctoComplementoDetalle = new XmlDocument();
                                XmlNode oNodoComplemento = null;

                                oNodoComplemento = complementoXmlNode.SelectSingleNode("*[local-name()='NoPedido']");
                                compNoPedido = oNodoComplemento == null ? "" : oNodoComplemento.InnerText;

                                oNodoComplemento = complementoXmlNode.SelectSingleNode("*[local-name()='FechaPedido']");
                                compFechaPedido = oNodoComplemento == null ? "" : oNodoComplemento.InnerText;

                                //NoContraReciboHojaEntrada
                                oNodoComplemento = complementoXmlNode.SelectSingleNode("*[local-name()='NoContraReciboHojaEntrada']");
                                string compNoContraReciboHojaEntrada = oNodoComplemento == null ? "" : oNodoComplemento.InnerText;

                                //FechaCRHoja
                                oNodoComplemento = complementoXmlNode.SelectSingleNode("*[local-name()='FechaCRHoja']");
                                string compFechaCRHojaEntrada = oNodoComplemento == null ? "" : oNodoComplemento.InnerText;

                                oNodoComplemento = complementoXmlNode.SelectSingleNode("*[local-name()='GlnBuyer']");
                                compGlnBuyer = oNodoComplemento == null ? "" : oNodoComplemento.InnerText;

                                oNodoComplemento = complementoXmlNode.SelectSingleNode("*[local-name()='GlnSeller']");
                                compGlnSeller = oNodoComplemento == null ? "" : oNodoComplemento.InnerText;

                                oNodoComplemento = complementoXmlNode.SelectSingleNode("*[local-name()='Departamento']");
                                compDepto = oNodoComplemento == null ? "" : oNodoComplemento.InnerText;

                                oNodoComplemento = complementoXmlNode.SelectSingleNode("*[local-name()='NoProveedor']");
                                compNoProv = oNodoComplemento == null ? "" : oNodoComplemento.InnerText;

                                //Nodo Detallista
                                VelleLio.CFD.Core.Complementos.Detallista.Detallista objDetallista = new VelleLio.CFD.Core.Complementos.Detallista.Detallista();
                                objDetallista.ContentVersion = "1.3.1";
                                objDetallista.DocumentStatus = "ORIGINAL";
                                objDetallista.DocumentStructureVersion = "AMC8.1";
                                objDetallista.Type = "SimpleInvoiceType";

                                objDetallista.RequestForPaymentIdentification = new VelleLio.CFD.Core.Complementos.Detallista.requestForPaymentIdentification()
                                {
                                    EntityType = "INVOICE"
                                };
                                // SpecialInstruction carries the total in words computed earlier
                                // for the point-of-sale information.
                                objDetallista.SpecialInstruction = new VelleLio.CFD.Core.Complementos.Detallista.specialInstruction()
                                {
                                    Code = "ZZZ",
                                    Text = cat.Moneda.TotalLetra
                                };

                                objDetallista.OrderIdentification = new VelleLio.CFD.Core.Complementos.Detallista.orderIdentification();
                                objDetallista.OrderIdentification.ReferenceIdentification = new VelleLio.CFD.Core.Complementos.Detallista.referenceIdentification()
                                {
                                    Type = "ON",
                                    Value = compNoPedido
                                };
                                objDetallista.OrderIdentification.ReferenceDate = compFechaPedido;


                                objDetallista.AdditionalInformation = new VelleLio.CFD.Core.Complementos.Detallista.AdditionalInformation()
                                {
                                    ReferenceIdentification = new VelleLio.CFD.Core.Complementos.Detallista.referenceIdentification()
                                    {
                                        Type = "ATZ",
                                        Value = "2"
                                    }
                                };

                                objDetallista.DeliveryNote = new VelleLio.CFD.Core.Complementos.Detallista.DeliveryNote()
                                {
                                    ReferenceIdentification = compNoContraReciboHojaEntrada,
                                    ReferenceDate = compFechaCRHojaEntrada
                                };

                                objDetallista.Buyer= new VelleLio.CFD.Core.Complementos.Detallista.buyer()
                                {
                                    Gln = compGlnBuyer,
                                    ContactInformation = new VelleLio.CFD.Core.Complementos.Detallista.ContactInformation()
                                    {
                                        PersonOrDepartmentName = new VelleLio.CFD.Core.Complementos.Detallista.personOrDepartmentName()
                                        {
                                            Text = compDepto
                                        }
                                    }
                                };

                                objDetallista.Seller= new VelleLio.CFD.Core.Complementos.Detallista.seller()
                                {
                                    Gln = compGlnSeller,
                                    AlternatePartyIdentification = new VelleLio.CFD.Core.Complementos.Detallista.alternatePartyIdentification()
                                    {
                                        Type = "SELLER_ASSIGNED_IDENTIFIER_FOR_A_PARTY",
                                        Value = compNoProv
                                    }
                                };

                                objDetallista.AllowanceCharge = new VelleLio.CFD.Core.Complementos.Detallista.allowanceCharge()
                                {
                                    AllowanceChargeType = "ALLOWANCE_GLOBAL",
                                    SettlementType = "OFF_INVOICE",
                                    SpecialServicesType = "AJ",
                                    MonetaryAmountOrPercentage = new VelleLio.CFD.Core.Complementos.Detallista.monetaryAmountOrPercentage()
                                    {
                                        Rate = new VelleLio.CFD.Core.Complementos.Detallista.rate()
                                        {
                                            Base = "INVOICE_VALUE",
                                            Percentage = "0.00"
                                        }
                                    }
                                };

                                objDetallista.ListaLineItem = new VelleLio.CFD.Core.Complementos.Detallista.ListaLineItem();
                                // Line items use noIdentificacion (index 5) as both the GTIN and
                                // the buyer-assigned id. Quantity, unit, description and prices
                                // come from indexes 0 to 4.
                                int i = 1;
                                foreach (string[] strArrayFila in cp)
                                {
                                    string[] arrayDocto = strArrayFila;

                                    decimal dvaloruni = decimal.Parse(arrayDocto[2].ToString());
                                    decimal dPorcentajeDescuento = string.IsNullOrEmpty(arrayDocto[16].ToString()) ? 0 : decimal.Parse(arrayDocto[16].ToString());
                                    // Net amount is the discounted unit price times quantity,
                                    // rounded to two decimals. Price 80 with 25% discount and
                                    // quantity 3 gives 60.00 × 3 = 180.00.
                                    decimal totalLineAmountNetAmount = System.Math.Round((dvaloruni - (dvaloruni * (dPorcentajeDescuento / 100))) * decimal.Parse(arrayDocto[0].ToString()), 2);

                                    objDetallista.ListaLineItem.Add(new VelleLio.CFD.Core.Complementos.Detallista.lineItem()
                                    {
                                        Type = "SimpleInvoiceLineItemType",
                                        Number = i.ToString(),
                                        TradeItemIdentification = new VelleLio.CFD.Core.Complementos.Detallista.tradeItemIdentification()
                                        {
                                            Gtin = arrayDocto[5].ToString()
                                        },
                                        AlternateTradeItemIdentification = new VelleLio.CFD.Core.Complementos.Detallista.alternateTradeItemIdentification()
                                        {
                                            Type = "BUYER_ASSIGNED",
                                            Value = arrayDocto[5].ToString()
                                        },
                                        TradeItemDescriptionInformation = new VelleLio.CFD.Core.Complementos.Detallista.tradeItemDescriptionInformation()
                                        {
                                            Language = "ES",
                                            LongText = Tools.StringTruncate(arrayDocto[1].ToString(), 35)
                                        },
                                        InvoicedQuantity = new VelleLio.CFD.Core.Complementos.Detallista.invoicedQuantity()
                                        {
                                            UnitOfMeasure = arrayDocto[4].ToString(),
                                            Value = arrayDocto[0].ToString()
                                        },
                                        GrossPrice = new VelleLio.CFD.Core.Complementos.Detallista.grossPrice()
                                        {
                                            Amount = dvaloruni.ToString("0.00")
                                        },
                                        NetPrice = new VelleLio.CFD.Core.Complementos.Detallista.netPrice()
                                        {
                                            Amount = (dvaloruni - (dvaloruni * (dPorcentajeDescuento / 100))).ToString("0.00")
                                        },
                                        TotalLineAmount = new VelleLio.CFD.Core.Complementos.Detallista.totalLineAmount()
                                        {
                                            GrossAmount = new VelleLio.CFD.Core.Complementos.Detallista.grossAmount()
                                            {
                                                Amount = decimal.Parse(arrayDocto[3].ToString().Replace(",", "")).ToString("0.00")
                                            },
                                            NetAmount = new VelleLio.CFD.Core.Complementos.Detallista.netAmount()
                                            {
                                                Amount = totalLineAmountNetAmount.ToString("0.00")
                                            }
                                        }
                                    }
                                    );
                                    i++;
                                }
                                objDetallista.TotalAmount = new VelleLio.CFD.Core.Complementos.Detallista.totalAmount()
                                {
                                    Amount = sTotal
                                };

                                // TotalAllowanceCharge is always serialized with Amount "1.00".
                                objDetallista.TotalAllowanceCharge = new VelleLio.CFD.Core.Complementos.Detallista.TotalAllowanceCharge()
                                { 
                                    
                                    AllowanceOrChargeType="ALLOWANCE",
                                    SpecialServicesType="AJ",
                                    Amount="1.00"
                                };

                                // The detallista branch passes compLen 3 to Guardar, while
                                // donatarias passes 1.
                                compLen = 3;
                                compStr = objDetallista.SerializeObject();

                                // XmlSerializer writes a colon inside an element name as _x003A_.
                                // That escape is turned back into ":" here, and the ListaLineItem
                                // wrapper is removed.
                                compStr = compStr.Replace("<ListaLineItem>", "").
                                    Replace("</ListaLineItem>", "").
                                    Replace("_x003A_", ":");
                                
                                compStr = compStr.Replace("<RequestForPaymentIdentification>", "<detallista:requestForPaymentIdentification>");
                                
                                compStr = compStr.Replace("</RequestForPaymentIdentification>", "</detallista:requestForPaymentIdentification>");
                                
                                compStr = compStr.Replace("<SpecialInstruction", "<detallista:specialInstruction");
                                
                                compStr = compStr.Replace("</SpecialInstruction", "</detallista:specialInstruction");

                                compStr = compStr.Replace("<OrderIdentification>", "<detallista:orderIdentification>");

                                compStr = compStr.Replace("</OrderIdentification", "</detallista:orderIdentification ");

                                compStr = compStr.Replace("<AdditionalInformation>", "<detallista:AdditionalInformation>");

                                compStr = compStr.Replace("</AdditionalInformation>", "</detallista:AdditionalInformation>");

                                compStr = compStr.Replace("<ReferenceIdentification", "<detallista:referenceIdentification");

                                compStr = compStr.Replace("</ReferenceIdentification", "</detallista:referenceIdentification");

                                compStr = compStr.Replace("<DeliveryNote>", "<detallista:DeliveryNote>");

                                compStr = compStr.Replace("</DeliveryNote>", "</detallista:DeliveryNote>");

                                compStr = compStr.Replace("<Buyer>", "<detallista:buyer>");

                                compStr = compStr.Replace("</Buyer>", "</detallista:buyer>");

                                compStr = compStr.Replace("<ContactInformation>", "<detallista:contactInformation>");

                                compStr = compStr.Replace("</ContactInformation>", "</detallista:contactInformation>");

                                compStr = compStr.Replace("<PersonOrDepartmentName>", "<detallista:personOrDepartmentName>");

                                compStr = compStr.Replace("</PersonOrDepartmentName>", "</detallista:personOrDepartmentName>");

                                compStr = compStr.Replace("<Seller>", "<detallista:seller>");

                                compStr = compStr.Replace("</Seller>", "</detallista:seller>");

                                compStr = compStr.Replace("<AlternatePartyIdentification", "<detallista:alternatePartyIdentification");

                                compStr = compStr.Replace("</AlternatePartyIdentification", "</detallista:alternatePartyIdentification");

                                compStr = compStr.Replace("<AllowanceCharge", "<detallista:allowanceCharge");

                                compStr = compStr.Replace("</AllowanceCharge", "</detallista:allowanceCharge");

                                compStr = compStr.Replace("<MonetaryAmountOrPercentage>", "<detallista:monetaryAmountOrPercentage>");

                                compStr = compStr.Replace("</MonetaryAmountOrPercentage>", "</detallista:monetaryAmountOrPercentage>");

                                compStr = compStr.Replace("<Rate", "<detallista:rate");

                                compStr = compStr.Replace("</Rate", "</detallista:rate");

                                compStr = compStr.Replace("<lineItem", "<detallista:lineItem");


                                compStr = compStr.Replace("</lineItem", "</detallista:lineItem");

                                compStr = compStr.Replace("<TradeItemIdentification>", "<detallista:tradeItemIdentification>");

                                compStr = compStr.Replace("</TradeItemIdentification>", "</detallista:tradeItemIdentification>");

                                compStr = compStr.Replace("<AlternateTradeItemIdentification", "<detallista:alternateTradeItemIdentification");

                                compStr = compStr.Replace("</AlternateTradeItemIdentification", "</detallista:alternateTradeItemIdentification");

                                compStr = compStr.Replace("<TradeItemDescriptionInformation", "<detallista:tradeItemDescriptionInformation");

                                compStr = compStr.Replace("</TradeItemDescriptionInformation", "</detallista:tradeItemDescriptionInformation");

                                compStr = compStr.Replace("<InvoicedQuantity", "<detallista:invoicedQuantity");

                                compStr = compStr.Replace("</InvoicedQuantity", "</detallista:invoicedQuantity");

                                compStr = compStr.Replace("<GrossPrice>", "<detallista:grossPrice>");

                                compStr = compStr.Replace("</GrossPrice>", "</detallista:grossPrice>");

                                compStr = compStr.Replace("<NetPrice>", "<detallista:netPrice>");

                                compStr = compStr.Replace("</NetPrice>", "</detallista:netPrice>");

                                compStr = compStr.Replace("<TotalLineAmount>", "<detallista:totalLineAmount>");

                                compStr = compStr.Replace("</TotalLineAmount>", "</detallista:totalLineAmount>");

                                compStr = compStr.Replace("<GrossAmount>", "<detallista:grossAmount>");

                                compStr = compStr.Replace("</GrossAmount>", "</detallista:grossAmount>");

                                compStr = compStr.Replace("<NetAmount>", "<detallista:netAmount>");

                                compStr = compStr.Replace("</NetAmount>", "</detallista:netAmount>");

                                compStr = compStr.Replace("<TotalAmount>", "<detallista:totalAmount>");

                                compStr = compStr.Replace("</TotalAmount>", "</detallista:totalAmount>");

                                compStr = compStr.Replace("<TotalAllowanceCharge", "<detallista:TotalAllowanceCharge");

                                compStr = compStr.Replace("</TotalAllowanceCharge", "</detallista:TotalAllowanceCharge");

                                #endregion
							}
						}
					}
					// For schema keys 60, 70 or 50 and comprobante type key 80, the donatarias
					// complement replaces any compStr built above. It uses version "1.1" and sfd's
					// authorization number and date.
					if ((this.sfd.Esquema.Clave.Equals(60) || this.sfd.Esquema.Clave.Equals(70)  || this.sfd.Esquema.Clave.Equals(50)) )
					{
                        if (this.sfd.TipoComprobante.Tipo.Clave == 80)
                        {
                            VelleLio.CFD.Core.Complementos.Donatarias d = new VelleLio.CFD.Core.Complementos.Donatarias("1.1", this.sfd.NumeroAutorizacion.ToString(), Convert.ToDateTime(this.sfd.FechaAutorizacion).ToString("yyyy-MM-dd"));
                            compStr = d.SerializeObject();
                            compLen = 1;// Complemento Donatarias
                        }
                    }
					#endregion
				#endregion

                // Only schema "70" needs a PAC. idPac 0 aborts with a generic error, and otherwise
                // the PAC value is looked up through cxp.
                string sPac = "";
                if (this.strEsquema.Equals("70"))
                {
                    if(this.idPac.Equals(0))
                    {
                        throw new VelleLio.CFD.CFDException("Ha ocurrido un error al generar el CFDI.");
                    }
                    sPac = cxp.obtenerPACById(idPac).Value;
                }

				// idEmpresaXml stays 0 when the branch has no company. It is passed to the PDF
				// step after the save.
				if (sucursal != null)
				{
					if (sucursal.Empresa != null)
					{
						idEmpresaXml = sucursal.Empresa.Id;
					}
				}
				if (this.sfd != null)
				{
					// RazonesComprobantes decides whether an extra PDF is rendered after the save.
					// The field is later overwritten with that PDF's path.
					this.strRazonesFactura = this.sfd.RazonesComprobantes;
				}

                // bonificacion is parsed with decimal.Parse, so a non-numeric value throws here
                // after all addenda work is done.
                if (!string.IsNullOrEmpty(cat.Bonificacion))
                {
                    nTotdorleFen = decimal.Parse(cat.Bonificacion);
                    if (nTotdorleFen < 0)
                    {
                        nTotdorleFen = nTotdorleFen * -1;
                    }
                }

                // The regime's Nombre and Clave both go to Guardar, so a missing regime aborts
                // before saving.
                if (sfd.RegimenSAT == null)
                {
                    throw new VelleLio.Base.Excepciones.VelleLioException("Debe de indicar un Régimen Fiscal SAT.");
                }

                // logoEnFormato comes from the DiversosVentasImprimir24HorasInterfaz setting for
                // iEmp and iSuc. A missing setting, a non-boolean value or a lookup error leaves
                // it false, and errors are only logged.
                bool logoEnFormato = false;
                try
                {
                    ConfiguracionGlobal dsActivarImpresion24HoraVenta = con.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasImprimir24HorasInterfaz", iEmp, iSuc});
                    logoEnFormato = dsActivarImpresion24HoraVenta != null && bool.Parse(dsActivarImpresion24HoraVenta.Valor);
                }
                catch
                {
                    log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error("Ocurrio un error al obtener la configuración de formato de hora.");
                }

                // Guardar receives every value gathered above. The addenda builder's text is
                // passed as one string, compStr and compLen carry the complement, and the last
                // arguments include usoCfdi, dic, drc, the relation data, the receptor regime and
                // a flag that is true only for version "4.0".
                com.Guardar(strFolio, fechasol, iNoAprobacion, iAnoAprobacion, sFormaPago, nSubTotal, nTotal, iTipo, 0, strSerie, sCondicionesDePago, 0, "", sMetodoDePago, emisor.Rfc, emisor.Nombre,
                    dire_emp_calle, dire_emp_municipio, dire_emp_estado, dire_emp_pais, dire_emp_cp, dire_emp_NoExt, dire_emp_NoInt, dire_emp_Colonia, dire_emp_ciudad, dire_emp_EntreCalle,
                    sucursal.EsEmpDom, dire_suc_pais, dire_suc_calle, dire_suc_NoExt, dire_suc_NoInt, dire_suc_Colonia, dire_suc_cp, dire_suc_municipio, dire_suc_estado, dire_suc_ciudad, dire_suc_EntreCalle,
                    rfcEmisor, rec_dom_pais, cliente, rec_dom_calle, rec_dom_NoExt, rec_dom_NoInt, rec_dom_Colonia, rec_dom_cp, rec_dom_municipio, rec_dom_estado, rec_dom_ciudad, rec_dom_EntreCalle,
                    strPathCer, strPathPvk, strPassPvk, didenImp, rietnen, cp, strRutaRpx, strRutaAlmacen, strInfoPuntoDeVentaAddenda.ToString(), strLogotipoRpx, true, sPac, usuarioPac, passPac, iCom,
                    sTipoCambio, sMoneda, VelleLio.CFD.Core.EnumTipoComprobanteEmitir.WebService, 0, sfd.Empresa.Id, true, "", "", "", "", "", "", null, bEsVistaPrevia, "", compStr, compLen, null,
                    sfd.NumeroRegistrosPagina, "", null, "", null, "", sfd.RegimenSAT.Nombre, "", "", false, logoEnFormato, null, "", false, false, sfd.Sucursal.Id,
                    0, null, "", "", "", 0, null, null, false, null, "", 0, false, null, null, false, false, "",
                    sUsoCfdi, dic, sfd.RegimenSAT.Clave, "", drc, sTipoRelacion, uuidsRelacionados, false, "", false, 0, 0, "", 0, "", _esPruebaPAC, rec_reg_cygcap, "", "", 0, 1, sVersion == "4.0", 0, false, false);
                
				//Eliminación de la Addenda del XML
                System.Xml.XmlDocument xmlAddendaEliminar = new System.Xml.XmlDocument();
                // xmlGenerado keeps the saved XML as it was before the point-of-sale node is
                // removed. The PDF step below uses that earlier copy.
                string xmlGenerado = "";
                string aPath = "";
                try
                {
                    string s = "*[local-name()='InformacionAdicionalPuntoDeVenta']";
                    DateTime fechaAddenda = fechasol;
                    // The file is looked up under strRutaAlmacen + "Emitidos" with year, two-digit
                    // month and two-digit day folders, named emitter RFC + "_" + series + folio +
                    // "_" + receptor RFC + ".xml". Month 3 becomes "03".
                    aPath = strRutaAlmacen + "Emitidos\\" + fechaAddenda.Year + "\\" + fechaAddenda.Month.ToString("00") + "\\" + fechaAddenda.Day.ToString("00") + "\\" + strEmiRfc + "_" + strSerie + strFolio + "_" + rfcEmisor + ".xml";
                    xmlAddendaEliminar.Load(aPath);
                    xmlGenerado = xmlAddendaEliminar.InnerXml;
                    addendaXmlNode = xmlAddendaEliminar.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Addenda']");
                    // The saved Addenda content is appended to the builder, so the later PDF call
                    // gets both the pre-save text and the saved addenda.
                    strInfoPuntoDeVentaAddenda.Append(addendaXmlNode.InnerXml);
                    addendaXmlNode.RemoveChild(addendaXmlNode.SelectSingleNode(s));
                    // An Addenda left empty after the removal is deleted from Comprobante before
                    // the file is written back. Any failure in this block is only logged.
                    if (addendaXmlNode.InnerXml == "")
                    {
                        xmlAddendaEliminar.SelectSingleNode("*[local-name()='Comprobante']").RemoveChild(xmlAddendaEliminar.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Addenda']"));
                    }
                    xmlAddendaEliminar.Save(aPath);
                }
                catch
                {
                    log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error("No se pudo eliminar la addenda de VelleLio del XML generado.");
                }
                
                // Always called after the save, with name_addendaDoc empty unless one of the two
                // addenda branches that set it ran.
                cxp.AgregarCadenaOriginalAddendaWellario(fechasol, name_addendaDoc, emisor, rfcEmisor, strFolio, strSerie, strRutaAlmacen);
                if (btieneComplementoConcepto)
                {
                    cxp.InsertarUUIDPepsico(fechasol, strEmiRfc, rfcEmisor, strFolio, strSerie, strRutaAlmacen);
                }

				#region Consulta el numero de folio y serie en DBA_ImpresoDigital
                // Confirms that Guardar registered the document. When nothing is found, the error
                // names CFDI for schema "70" and CFD otherwise.
                this.cfd = com.ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, VelleLio.CFD.Documentos.EstatusDoc.Cancelado);
                if (this.cfd == null)
				{
					if (this.strEsquema.Equals("70"))
					{
						throw new VelleLio.CFD.CFDException("Ha ocurrido un error al generar el CFDI.");
					}
					else
					{
						throw new VelleLio.CFD.CFDException("Ha ocurrido un error al generar el CFD.");
					}
				}
				#endregion

                //Envío de Correo Electrónico
                try
                {
                    // The e-mail goes to the receptor address read earlier and is skipped for
                    // previews. A failure is logged and recorded in warnings without stopping the
                    // call.
                    if (!bEsVistaPrevia)
                    {
                        EnviarCorreoElectronicoCFD(this.strRecCorreoElectronico, true);
                    }
                }
                catch (Exception ex)
                {
                    log4net.LogManager.GetLogger(HttpContext.Current.Request.Url.ToString()).Error(ex);
                    warnings.Add("No se pudo enviar el CFD a la dirección de correo: " + strRecCorreoElectronico);
                }

				// The extra PDF is rendered only when the series has razones text and this is not
				// a preview. Both schema variants read idSucursal from the HTTP session.
				if (!string.IsNullOrEmpty(this.strRazonesFactura) && !bEsVistaPrevia)
				{
					string nombreFormatoRazonado = string.Empty;
					string rfThermicRaz = string.Empty;
                    if (this.strEsquema.Equals("70"))
					{
                        cxp.GenerarEsquema70Razonado(this.strRutaRpx, this.strRutaAlmacen, strInfoPuntoDeVentaAddenda.ToString(), this.strLogotipoRpx, ref nombreFormatoRazonado, ref rfThermicRaz, 1, xmlGenerado, this.strRazonesFactura, "", "", "", "", "", null, idEmpresaXml, int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()), this.cfd.Id, "", "", 0, 0, logoEnFormato, false, false, null, this.cfd, null, "", "", 0, null, "", null, false, null, "", 0, true, false, "", false, false, false, "", "", "", false, "", false, "", "", "", "", "", false);

						// The field is replaced by a web-style path: RutaDoctosEmitidos and
						// rfThermicRaz with backslashes turned into slashes, then the format name
						// and ".pdf".
						this.strRazonesFactura = pathSettings.RutaDoctosEmitidos.Replace("\\", "/") + rfThermicRaz.Replace("\\", "/") + nombreFormatoRazonado +".pdf";
					}
					else
					{
                        cxp.GenerarEsquema60Razonado(this.strRutaRpx, this.strRutaAlmacen, strInfoPuntoDeVentaAddenda.ToString(), this.strLogotipoRpx, ref nombreFormatoRazonado, ref rfThermicRaz, 1, xmlGenerado, this.strRazonesFactura, "", "", "", "", "", null, idEmpresaXml, int.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()), this.cfd.Id, "", "", 0, 0, false, "", logoEnFormato, false, "", "", 0, null, null, false);

						this.strRazonesFactura = pathSettings.RutaDoctosEmitidos.Replace("\\", "/") + rfThermicRaz.Replace("\\", "/") + nombreFormatoRazonado + ".pdf";
					}
				}
				// A preview returns true here, so the commit below is never reached for previews.
				if (bEsVistaPrevia)
				{
					return true;
				}
                // Only a session bound by this call is unbound, and its transaction is committed
                // only if still active.
                if (banderaTransaccionCreadaLocal)//si se creo una session local entonces va a verificar si existe una trasaccion
                {
					ISession currentSession = NHibernate.Context.CurrentSessionContext.Unbind(NHibernateHelper.Instance.GetSessionFrom(strDb).SessionFactory);
					if (currentSession.Transaction.IsActive) NHibernateHelper.Instance.CommitTransactionOn(strDb);
                }
			}
            // Reached after a normal non-preview run or when the root is not Comprobante. In both
            // cases the result is false.
            return false;
		}

	}

    }
}
