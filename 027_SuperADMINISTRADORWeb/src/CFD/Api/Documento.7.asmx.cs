/*
 * Serves the document web service's CFD operations: it looks up and prints a fiscal document,
 * deletes one, emails one, builds the XML reply, and loads series and folio settings. The class
 * keeps state in shared fields, such as the company, branch, series, folio, approval numbers, the
 * found comprobante cfd, its series record sfd and the output paths rutaEnSA and
 * strRazonesFactura. The consult and delete helpers first call DatosConexion and may open and bind
 * an NHibernate transaction on strDb. They then call AsignarInfoSerieFolioDocumento before
 * querying by RFC, folio and series. EnviarCorreoElectronicoCFD reads cfd.Id without looking the
 * comprobante up itself, so cfd must already be set.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Services;
using System.Text;
using System.IO;
using System.Xml;

using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Base.Handlers;

using VelleLio.CFD.Core;

using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.CFD.Api
{
    public partial class Documento : System.Web.Services.WebService
    {
        /// <summary>
        /// Realiza la generación ó impresión el CFD del Documento.
        /// </summary>
        /// <param name="CFD">Documento XML sobre el cual se generará la consulta.</param>
        private void ParametrizarConsultarCFD(XmlDocument CFD, bool bCrearTransaccion = false)
        {
            // Se instancia esta variable para controlar el hecho
            // de Cerrar la transacción al finalizar la generación del CFD
            bool bActualizarTransaccion = false;

            // Both lists are recreated on every call, so messages from an earlier request on this
            // instance never reach the reply that GenerarResultado builds.
            errores = new List<string>();
            warnings = new List<string>();

            // This runs before the transaction block, which opens its transaction on strDb.
            DatosConexion(CFD);

            if (bCrearTransaccion)
            {
                // The session is bound to NHibernate's current-session context, so code that asks
                // for the current session gets this one. The flag set below makes this method
                // unbind the session and commit at the end.
                NHibernateHelper.Instance.BeginTransactionOn(strDb);
                NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));

                bActualizarTransaccion = true;
            }

            // The services are resolved by name from the Spring container. The `as` casts yield
            // null when a registered object does not implement the expected interface.
            Spring.Context.IApplicationContext springContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serviciosSFD = springContext.GetObject("ServiciosSerieFolioDocumento") as IServiciosSerieFolioDocumento;
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD serviciosCFD = springContext.GetObject("ServiciosCFDWS") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD;
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");
            IServiciosVenta serviciosVenta = springContext.GetObject("ServiciosVenta") as IServiciosVenta;
            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = springContext.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serviciosBaseDatos = springContext.GetObject("ServiciosBaseDatos") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos;

            // This is read even when bCrearTransaccion is false, so the direct SQL below relies on
            // a transaction already being open on strDb.
            System.Data.SqlClient.SqlTransaction sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(strDb);

            // This loads sfd and the PAC and CSD settings. When a series is found it also sets
            // iNoAprobacion and iAnoAprobacion to 0, so both ConsultarCFD calls below search with
            // approval number and year 0.
            AsignarInfoSerieFolioDocumento();
            // The issuer's RFC is the key for both CFD lookups, and its name also fills
            // sm.nombreEmpresa.
            emisor = serviciosEmpresa.ObtenerEmpresaComoEmisorCFD(iEmp, false);
            strEmiRfc = emisor.Rfc;
            strEmiNombre = emisor.Nombre;
            sm.nombreEmpresa = emisor.Nombre;

            VelleLio.CFD.Documentos.EstatusDoc estatusBuscar = VelleLio.CFD.Documentos.EstatusDoc.Todos;

            cfd = serviciosCFD.ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, estatusBuscar, 0);

            long lIdDocto = 0;
            // The idComp attribute is optional. A non-numeric value makes Convert.ToInt64 throw.
            xmlAttribute = CFD.DocumentElement.Attributes["idComp"];
            if (xmlAttribute != null)
            {
                lIdDocto = Convert.ToInt64(xmlAttribute.Value);
            }

            // Si no se recibió el Id del documento, se busca por
            // Serie, Folio, Empresa, Sucursal y Documento de Venta
            if (lIdDocto == 0)
            {
                // The query matches on series, folio, company, branch and sales document type, and
                // the inner joins also require the user, company and branch rows to exist. Because
                // of isnull(...,0), the scalar is 0 when no row matches, so lIdDocto stays 0. A
                // null series compares as '' on both sides, once through isnull and once through
                // strSerie ?? "".
                using (System.Data.SqlClient.SqlCommand command = new System.Data.SqlClient.SqlCommand(
                    "select isnull((select v.id from tblDocumentosVentasEmitidos v  inner join tblUsuarios u on u.id = v.idUsuarioElabora inner join tblEmpresas emp on emp.id = v.idEmpresa inner join tblSucursales suc on suc.id = v.idSucursal where isnull(v.serie,'') = @serie and v.folio = @folio and emp.id = @empresa and suc.id = @sucursal and v.idDocumentoVenta = @documento),0);",
                    sqlTransaction.Connection, sqlTransaction))
                {
                    // The attributes claveEmpresa, claveSucursal and claveDocto must exist on the
                    // root element, or reading .Value throws.
                    command.Parameters.AddWithValue("@serie", strSerie ?? "");
                    command.Parameters.AddWithValue("@folio", strFolio);
                    command.Parameters.AddWithValue("@empresa", CFD.DocumentElement.Attributes["claveEmpresa"].Value);
                    command.Parameters.AddWithValue("@sucursal", CFD.DocumentElement.Attributes["claveSucursal"].Value);
                    command.Parameters.AddWithValue("@documento", CFD.DocumentElement.Attributes["claveDocto"].Value);
                    lIdDocto = Convert.ToInt64(command.ExecuteScalar());
                }
            }

            // Cleared so that a path left by an earlier call is never returned for this one.
            rutaEnSA = "";

            // Si el documento a imprimir no fué encontrado, aún
            // puede que el documento a imprimir no se haya creado
            // como CFD, pero sí como Documento de la organización,
            // así que vamos a buscalo.
            if (cfd == null)
            {
                // No CFD was found, so the sale is printed as an ordinary sales document. The
                // session object sm is first filled with defaults: the open transaction's
                // connection string, the first user id found in tblusuarios, and empty strings in
                // place of null names.
                if (String.IsNullOrEmpty(sm.cadenaConexion))
                {
                    sm.cadenaConexion = sqlTransaction.Connection.ConnectionString;
                }

                if (String.IsNullOrEmpty(sm.idUsuario))
                {
                    sm.idUsuario = serviciosBaseDatos.ExecuteScalar(sqlTransaction, "select top 1 id from tblusuarios;").ToString();
                }

                if (String.IsNullOrEmpty(sm.nombreEmpresa))
                    sm.nombreEmpresa = "";

                if (String.IsNullOrEmpty(sm.nombreSucursal))
                    sm.nombreSucursal = "";

                if (String.IsNullOrEmpty(sm.nombreUsuario))
                    sm.nombreUsuario = "";
                // The printing service returns the path of the generated output, and that path
                // becomes rutaEnSA.
                SuperADMINISTRADOR.Core.Venta venta = serviciosVenta.ObtenerVentaPorId(lIdDocto, sm.cadenaConexion);

                this.rutaEnSA = serviciosVenta.ImprimirDocumentoVenta(venta, true, false, true, true, false, false, false,
                "", true, true, "", false, false, false);
            }

            VelleLio.CFD.Documentos.EstatusDoc estatusBuscarAprobado = VelleLio.CFD.Documentos.EstatusDoc.Aprobado;

            // Buscamos el CFD ya Aprobado en el sistema
            VelleLio.CFD.Core.Comprobante cfdAprobado = serviciosCFD.ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, estatusBuscarAprobado, 0);
            // The method fails only when neither a CFD nor an issued sales document was found.
            // With a sale id it continues, keeping the printed sale path in rutaEnSA.
            if (cfd == null)
            {
                if (lIdDocto == 0)
                {
                    throw new VelleLioException(
                        "El CFD a consultar no existe o hubo un problema con los parámetros: \nEmisor: " +
                        strEmiRfc + "\nFolio: " + strSerie +
                        strFolio + "\nNo. de Aprobación SAT: " + iNoAprobacion + "\nAño de Aprobación SAT: " +
                        iAnoAprobacion + "\n");
                }
            } 
                // Si el documento a imprimir pudo encontrarse
                // como un CFD registrado en el sistema
                // entonces le generaremos archivos de representación impresa
            else
            {

                // The series' reasons text is used when available. Otherwise "." acts as a
                // placeholder, which is turned back into "" at the end unless a PDF path replaced
                // it.
                if (sfd != null)
                {
                    strRazonesFactura = sfd.RazonesComprobantes;
                }

                if (string.IsNullOrEmpty(strRazonesFactura))
                {
                    strRazonesFactura = ".";
                }

                XmlDocument xmlCfd = new XmlDocument();
                xmlCfd.LoadXml(cfd.ArchivoXML);//Cargo el XML en un objeto XmlDocument

                // Se obtiene el contenido de la Addenda del comprobante
                string strAddenda = string.Empty;
                // Matching with local-name() ignores namespace prefixes. The Addenda is found only
                // as a direct child of a root element named Comprobante.
                xmlNode = xmlCfd.SelectSingleNode("*[local-name()='Comprobante']/*[local-name()='Addenda']");
                if (xmlNode != null)
                {
                    strAddenda = xmlNode.InnerXml;
                }

                // The report template path is SystemUrl + RutaFacturas + FormatoImpresion +
                // ".rpx".
                strRutaRpx = pathSettings.SystemUrl + pathSettings.RutaFacturas + sfd.FormatoImpresion + ".rpx";

                strLogotipoRpx = "";
                // The logo folder is built from the session's database, company and branch ids,
                // the series id and RutaLogotipos. strLogotipoRpx stays empty unless the service
                // reports that the logo exists there.
                if (serviciosEmpresa.ExisteLogotipoEnRutaSistema(sfd.NombreLogotipo, pathSettings.SystemUrl + pathSettings.RutaRaiz + System.Web.HttpContext.Current.Session["idBaseDatos"].ToString() + "\\" + System.Web.HttpContext.Current.Session["idEmpresa"].ToString() + "\\" + System.Web.HttpContext.Current.Session["idSucursal"].ToString() + "\\" + sfd.Id + "\\" + pathSettings.RutaLogotipos))
                {
                    strLogotipoRpx = pathSettings.SystemUrl + pathSettings.RutaRaiz + System.Web.HttpContext.Current.Session["idBaseDatos"].ToString() + "\\" + System.Web.HttpContext.Current.Session["idEmpresa"].ToString() + "\\" + System.Web.HttpContext.Current.Session["idSucursal"].ToString() + "\\" + sfd.Id + "\\" + pathSettings.RutaLogotipos + sfd.NombreLogotipo;
                }

                string sRutaFisica = "", sNombre = "";

                // Establecemos fecha para el aprobado
                DateTime? dtFechaAprobado = null;

                if (cfdAprobado != null)
                {
                    dtFechaAprobado = cfdAprobado.Fecha;
                }

                // mostrarHora stays false when the setting is missing or reading it fails.
                // Boolean.Parse accepts only true or false, in any letter case, and any other
                // value is caught and logged.
                bool mostrarHora = false;
                try
                {
                    ConfiguracionGlobal cg = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasImprimir24HorasInterfaz", iEmp, iSuc });
                    mostrarHora = (cg != null && Boolean.Parse(cg.Valor));
                }
                catch
                {
                    log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error("Ocurrio un error al obtener la configuración de formato de hora.");
                }

                // Approval number and year both 0 mark a CFDI, which is printed with the 7.0
                // layout. A comprobante with SAT approval data uses the 6.0 layout.
                if (cfd.NoAprobacion == 0 && cfd.AnoAprobacion == 0)
                {
                    // For a CFDI tied to a sales document, the impreso flag is cleared, the
                    // elaborating user is taken from that document, the sale is printed, and
                    // impreso is set back to 1. The printed name plus ".pdf" replaces
                    // strRazonesFactura.
                    if (cfd.IdDocumento > 0)
                    {
                        serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblDocumentosVentasEmitidos set impreso = 0 where id = " + cfd.IdDocumento.ToString() + ";");
                        sm.idUsuario = serviciosBaseDatos.ExecuteScalar(sqlTransaction, "select idUsuarioElabora from tblDocumentosVentasEmitidos where id = " + cfd.IdDocumento.ToString() + ";").ToString();
                        SuperADMINISTRADOR.Core.Venta venta = serviciosVenta.ObtenerVentaPorId(cfd.IdDocumento, sm.cadenaConexion);
                        strRazonesFactura = serviciosVenta.ImprimirDocumentoVenta(venta, true, false, false, false, false, true, false, "", false, false, "", false, false, false) + ".pdf";
                        serviciosBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tblDocumentosVentasEmitidos set impreso = 1 where id = " + cfd.IdDocumento.ToString() + ";");
                    }
                    else
                    {
                        // Without a linked sales document, the PDF is generated from the stored
                        // XML. sRutaFisica and sNombre come back by ref and are joined on the next
                        // line.
                        serviciosVenta.GenerarEsquema70Razonado(strRutaRpx, strRutaAlmacen, strAddenda, strLogotipoRpx, ref sRutaFisica, ref sNombre, 1, cfd.ArchivoXML, strRazonesFactura, "", "", "", "", "", dtFechaAprobado, Int32.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), Int32.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()), cfd.Id, "", "", 0, 0, mostrarHora, false, false, null, cfd);
                        // Example: RutaDoctosEmitidos "docs\", sNombre "a\b\" and sRutaFisica "x"
                        // give "docs/a/b/x.pdf". sRutaFisica's backslashes are not replaced.
                        strRazonesFactura = pathSettings.RutaDoctosEmitidos.Replace("\\", "/") + sNombre.Replace("\\", "/") + sRutaFisica + ".pdf";
                    }
                }
                else
                {
                    // Comprobantes with approval data are rendered with the 6.0 layout, and the
                    // resulting path is built the same way as in the CFDI branch.
                    serviciosVenta.GenerarEsquema60Razonado(strRutaRpx, strRutaAlmacen, strAddenda, strLogotipoRpx, ref sRutaFisica, ref sNombre, 1, cfd.ArchivoXML, strRazonesFactura, "", "", "", "", "", dtFechaAprobado, Int32.Parse(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), Int32.Parse(System.Web.HttpContext.Current.Session["idSucursal"].ToString()), cfd.Id, "", "", 0, 0, false, "", mostrarHora, false, "", "", 0);
                    strRazonesFactura = pathSettings.RutaDoctosEmitidos.Replace("\\", "/") + sNombre.Replace("\\", "/") + sRutaFisica + ".pdf";
                }
                
            }

            // The flags esMatriz, esSalidaVenta and esTicket count only when their value is
            // exactly "1", and each also needs lIdDocto > 0. They are checked in that order, so
            // when several are set the last one's path is left in rutaEnSA.
            xmlAttribute = CFD.DocumentElement.Attributes["esMatriz"];
            bool esMatriz = false;
            if (xmlAttribute != null)
            {
                esMatriz = (xmlAttribute.Value.ToString() == "1");
            }

            // The branch-office file is saved, its path replaces rutaEnSA, and the cfd field is
            // cleared so later readers of cfd see no comprobante.
            if (esMatriz && lIdDocto > 0)
            {
                SuperADMINISTRADOR.Core.Venta venta = serviciosVenta.ObtenerVentaParaMatriz(lIdDocto, true);
                rutaEnSA = serviciosVenta.GrabarArchivoFactura(venta);
                
                this.cfd = null;
            }

            xmlAttribute = CFD.DocumentElement.Attributes["esSalidaVenta"];
            bool esSalidaVenta = false;
            if (xmlAttribute != null)
            {
                esSalidaVenta = (xmlAttribute.Value.ToString() == "1");
            }

            // Same as the matriz case, but the sale is loaded with false and saved as a sales
            // output file.
            if (esSalidaVenta && lIdDocto > 0)
            {
                SuperADMINISTRADOR.Core.Venta venta = serviciosVenta.ObtenerVentaParaMatriz(lIdDocto, false);
                rutaEnSA = serviciosVenta.GrabarArchivoSalidaVenta(venta);

                this.cfd = null;
            }

            xmlAttribute = CFD.DocumentElement.Attributes["esTicket"];
            bool esTicket = false;
            if (xmlAttribute != null)
            {
                esTicket = (xmlAttribute.Value.ToString() == "1");
            }

            // Si es True, no pasa nada más acá, nos vamos directo a llamar lo que se tenga que llamar
            // para realizar la impresión de Salida/Venta
            if (esTicket && lIdDocto > 0)
            {
                // When the attributes are absent, the ticket printer type defaults to 1 and the
                // print format to "".
                xmlAttribute = CFD.DocumentElement.Attributes["tipoTicketera"];
                int iTipoTicket = 1;
                if (xmlAttribute != null)
                {
                    iTipoTicket = Convert.ToInt32(xmlAttribute.Value);
                }
                xmlAttribute = CFD.DocumentElement.Attributes["formatoImpresion"];
                string strFormatoImpresion = "";
                if (xmlAttribute != null)
                {
                    strFormatoImpresion = xmlAttribute.Value.ToString();
                }

                rutaEnSA = serviciosVenta.ObtenerTique(lIdDocto, iTipoTicket, strFormatoImpresion).Ruta;

                this.cfd = null;
            }

            // This undoes the "." placeholder set earlier, so an empty reasons text is returned as
            // "".
            if (strRazonesFactura == ".")
            {
                strRazonesFactura = "";
            }

            // This is reached only when nothing above threw. The session is unbound from the
            // context, and the commit happens only while its transaction is still active.
            if (bActualizarTransaccion)
            {
                NHibernate.ISession session =
                    NHibernate.Context.CurrentSessionContext.Unbind(
                    NHibernateHelper.Instance.GetSessionFrom(strDb).SessionFactory);

                if (session.Transaction.IsActive)
                    NHibernateHelper.Instance.CommitTransactionOn(strDb);
            }
        }

        /// <summary>
        /// Elimina la información completa del Comprobante del Sistema.
        /// </summary>
        /// <param name="CFD">Documento XML sobre el cual se realizará la eliminación.</param>
        private void ParametrizarEliminarCFD(XmlDocument CFD, bool bCrearTransaccion = false)
        {
            // Se instancia esta variable para controlar el hecho
            // de Cerrar la transacción al finalizar la eliminación del CFD
            bool bActualizarTransaccion = false;

            // Only the error list is reset here, and the warnings field is left as it was.
            errores = new List<string>();

            // Realiza las validaciones necesarias con el CFD recibido
            ValidarXMLEliminacion(CFD);

            // Connection data is read only after ValidarXMLEliminacion accepts the XML, so invalid
            // input fails before any transaction is opened.
            DatosConexion(CFD);
            
            if (bCrearTransaccion)
            {
                NHibernateHelper.Instance.BeginTransactionOn(strDb);
                NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
                bActualizarTransaccion = true;
            }

            Spring.Context.IApplicationContext springContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serviciosSFD = springContext.GetObject("ServiciosSerieFolioDocumento") as IServiciosSerieFolioDocumento;
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD serviciosCFD = springContext.GetObject("ServiciosCFDWS") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD;
            IServiciosEmpresa serviciosEmpresa = (IServiciosEmpresa)springContext.GetObject("ServiciosEmpresa");

            // Verifica si la Empresa existe, de lo contrario lanza la excepción correspondiente
            if (!serviciosEmpresa.ValidarAcceso(iEmp, 11, true))
                throw new VelleLioException("La clave de acceso a la Empresa no es válida.");

            // Información del SFD del documento emitido. 10.0
            AsignarInfoSerieFolioDocumento();

            // Datos de Configuración del Emisor del Comprobante.
            emisor = serviciosEmpresa.ObtenerEmpresaComoEmisorCFD(iEmp, false);
            // The issuer's RFC, together with the series, folio and the approval values that
            // AsignarInfoSerieFolioDocumento set to 0, identifies the comprobante to delete.
            strEmiRfc = emisor.Rfc;

            // Se realiza la Consulta del CFD que se va a eliminar.
            VelleLio.CFD.Documentos.EstatusDoc estatusBuscar = VelleLio.CFD.Documentos.EstatusDoc.Todos;

            cfd = serviciosCFD.ConsultarCFD(strEmiRfc, strFolio, iNoAprobacion, strSerie, iAnoAprobacion, estatusBuscar, 0);
            // Si el CFD a eliminar no fué encontrado, lanzamos un error
            if (cfd == null)
            {
                // No deletion is attempted when the comprobante is not found. The message lists
                // the parameters used, with series and folio joined.
                throw new VelleLioException(
                    "El CFD a eliminar no existe o hubo un problema con los parámetros: \nEmisor: " +
                    strEmiRfc + "\nFolio: " + strSerie + strFolio + "\nNo. de Aprobación SAT: " + iNoAprobacion + "\nAño de Aprobación SAT: " + iAnoAprobacion + "\n");
            }

            // No se puede eliminar un comprobante sin datos de Aprobacion (CFDI)
            if (cfd.NoAprobacion == 0 && cfd.AnoAprobacion == 0)
            {
                // This check comes before serviciosCFD.Eliminar, so a CFDI is never passed to it.
                throw new VelleLioException("Los Comprobantes Fiscales Digitales por Internet no se pueden eliminar.");
            }

            // Se realiza la llamada para Eliminar el CFD recibido.
            serviciosCFD.Eliminar(cfd.Id, cfd.RutaFisica, cfd.NombreArchivo, true);


                // Commits only the transaction this method opened, after unbinding its session,
                // and only if that transaction is still active.
                if (bActualizarTransaccion)
                {
                    NHibernate.ISession session =
                        NHibernate.Context.CurrentSessionContext.Unbind(
                        NHibernateHelper.Instance.GetSessionFrom(strDb).SessionFactory);

                    if (session.Transaction.IsActive)
                        NHibernateHelper.Instance.CommitTransactionOn(strDb);
                }
        }

        /// <summary>
        /// Envía un correo electrónico al Receptor del CFD, por lo que el Receptor debe
        /// contar con la dirección al Correo Electrónico proporcionada en el XML de Consulta.
        /// </summary>
        /// <param name="strRecCorreoElectronico">Direcciones de correo electrónico del Receptor, separadas por comas.</param>
        private void EnviarCorreoElectronicoCFD(string strRecCorreoElectronico, bool bCrearTransaccion = false)
        {
            // Se instancia esta variable para controlar el hecho
            // de Cerrar la transacción al finalizar la consulta del CFD
            bool bActualizarTransaccion = false;
            // This stays null unless this method opens the transaction itself. It is passed as is
            // to EnviarComprobantes.
            System.Data.SqlClient.SqlTransaction sqlTransaction = null;

            if (bCrearTransaccion)
            {
                NHibernateHelper.Instance.BeginTransactionOn(strDb);
                sqlTransaction = NHibernateHelper.Instance.GetCurrentTransaction(strDb);
                NHibernate.Context.CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strDb));
            }

            Spring.Context.IApplicationContext springContext = Spring.Context.Support.ContextRegistry.GetContext();

            SuperADMINISTRADOR.Core.ConfiguracionSMTP smtpSettings;

            IServiciosConfiguracionGlobal serviciosConfiguracionGlobal = springContext.GetObject("ServiciosConfiguracionGlobal") as IServiciosConfiguracionGlobal;
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD serviciosCFD = springContext.GetObject("ServiciosCFDWS") as VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosCFD;

            // 10.0 Información del SFD del documento emitido.
            AsignarInfoSerieFolioDocumento();

            // The template path is built as in the consult method and stored in the ASP.NET
            // session under rutaRpxRegenerar.
            strRutaRpx = pathSettings.SystemUrl + pathSettings.RutaFacturas + sfd.FormatoImpresion + ".rpx";

            Session.Add("rutaRpxRegenerar", strRutaRpx);
            strLogotipoRpx = "";
            // Here the logo is checked directly with File.Exists. When it is present, its path is
            // also stored in the session under RutaLogotipoRpx.
            if (System.IO.File.Exists(pathSettings.SystemUrl + pathSettings.RutaRaiz + System.Web.HttpContext.Current.Session["idBaseDatos"].ToString() + "\\" + System.Web.HttpContext.Current.Session["idEmpresa"].ToString() + "\\" + System.Web.HttpContext.Current.Session["idSucursal"].ToString() + "\\" + sfd.Id + "\\" + pathSettings.RutaLogotipos + sfd.NombreLogotipo))
            {
                strLogotipoRpx = pathSettings.SystemUrl + pathSettings.RutaRaiz + System.Web.HttpContext.Current.Session["idBaseDatos"].ToString() + "\\" + System.Web.HttpContext.Current.Session["idEmpresa"].ToString() + "\\" + System.Web.HttpContext.Current.Session["idSucursal"].ToString() + "\\" + sfd.Id + "\\" + pathSettings.RutaLogotipos + sfd.NombreLogotipo;
                Session.Add("RutaLogotipoRpx", strLogotipoRpx);
            }

            // mostrarHora is read the same way as when consulting. Any failure leaves it false and
            // is only logged.
            bool mostrarHora = false;
            try
            {
                ConfiguracionGlobal cg = serviciosConfiguracionGlobal.ObtenerDiversos(new string[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosVentasImprimir24HorasInterfaz", iEmp, iSuc });
                mostrarHora = (cg != null && Boolean.Parse(cg.Valor));
            }
            catch
            {
                log4net.LogManager.GetLogger(System.Web.HttpContext.Current.Request.Url.ToString()).Error("Ocurrio un error al obtener la configuración de formato de hora.");
            }

            // Nothing is sent, and no error is raised, when no addresses were given or when no
            // SMTP settings exist for the session's company and branch.
            if (!String.IsNullOrEmpty(strRecCorreoElectronico))
            {
                smtpSettings = serviciosConfiguracionGlobal.ObtenerSMTPSettings(Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"]), Convert.ToInt32(System.Web.HttpContext.Current.Session["idSucursal"]), false, 1);

                // The comprobante id comes from the cfd field set by an earlier call. The address
                // list is split on commas only, so "A,B" becomes two recipients and spaces around
                // commas are not trimmed.
                if (smtpSettings != null)
                {
                    // Se instancia en variable el valor de la varible de entorno de la URL de sistema.
                    var sEnvironment = new Controllers.ConfigController().obtenerUrl();
                    // Realizamos el llamado al Service Layer para hacer el envío del correo.                   
                    // Enviamos el correo
                    serviciosCFD.EnviarComprobantes(cfd.Id.ToString(), "Emitido", smtpSettings.Correo, strRecCorreoElectronico.Split(','),
                        strEmiNombre, "", smtpSettings.Nombre, smtpSettings.Puerto, smtpSettings.SSL, smtpSettings.Usuario, smtpSettings.Contrasena, false, sqlTransaction, sEnvironment, "", mostrarHora);
                }
            }
            
            // When true, the session is unbound and the transaction committed, matching the other
            // helpers.
            if (bActualizarTransaccion)
            {
                NHibernate.ISession session =
                        NHibernate.Context.CurrentSessionContext.Unbind(
                        NHibernateHelper.Instance.GetSessionFrom(strDb).SessionFactory);

                if (session.Transaction.IsActive)
                    NHibernateHelper.Instance.CommitTransactionOn(strDb);
            }
        }
        
        /// <summary>
        /// Realiza el armado del XML de resultado final del proceso del CFD.
        /// </summary>
        /// <param name="errores">Listado de Errores</param>
        /// <param name="warnings">Listado de Warnings</param>
        /// <param name="strRutaDocumento">Ruta del documento PDF generado</param>
        /// <param name="strCFD">CFD Generado</param>
        /// <param name="strXml">Contenido del XML del CFD generado</param>
        /// <returns></returns>
        private XmlDocument GenerarResultado(IList<string> errores, IList<string> warnings, string strRutaDocumento, string strCFD, string strXml)
        {
            string result;
            // The writer fills this stream with UTF-8 bytes, which are read back as text after the
            // document is closed.
            MemoryStream ms = new MemoryStream();

            // With IndentChar '\t' and Indentation 4, each nesting level is indented by four tabs.
            using (XmlTextWriter w = new XmlTextWriter(ms, System.Text.Encoding.UTF8))
            {
                w.Indentation = 4;
                w.IndentChar = '\t';
                w.Formatting = Formatting.Indented;
                //Comienza el escrito del XML en objeto generico XmlWriter
                w.WriteStartDocument();
                w.WriteStartElement("Result");
                // strXml is written unescaped as the first content of Result, so it must itself be
                // well-formed or the final parse fails.
                if (!string.IsNullOrEmpty(strXml)) w.WriteRaw(strXml);
                // Errores and Warnings are written whenever the lists are not null, even if empty,
                // which gives empty elements. Each message is escaped by WriteElementString.
                if (errores != null)
                {
                    w.WriteStartElement("Errores");
                    foreach (string error in errores)
                    {
                        w.WriteElementString("Error", error);
                    }
                    w.WriteEndElement();
                }
                if (warnings != null)
                {
                    w.WriteStartElement("Warnings");
                    foreach (string warning in warnings)
                    {
                        w.WriteElementString("Warning", warning);
                    }
                    w.WriteEndElement();
                }
                if (!string.IsNullOrEmpty(strRutaDocumento))
                {
                    w.WriteElementString("RutaDocumento", strRutaDocumento);
                }
                // The CFD text is wrapped in a CFD element and written unescaped, so it must be
                // well-formed.
                if (!string.IsNullOrEmpty(strCFD))
                {
                    w.WriteStartElement("CFD");
                    w.WriteRaw(strCFD);
                    w.WriteEndElement();
                }

                w.WriteEndElement();
                w.WriteEndDocument();

                // Le damos Flush al stream que está guardando el texto del XmlTextWruter
                w.Flush();

                // Le damos nuevamente Flush al stream que guarda los datos del XmlWriter
                w.Flush();

                // The UTF8 encoding writes a byte-order mark. With detection on, the reader
                // recognizes it and skips it.
                StreamReader stream = new StreamReader(ms, System.Text.Encoding.UTF8, true);
                //Go back to the beginning fo the memorystream where our XML doc lives.
                ms.Seek(0, SeekOrigin.Begin);

                result = stream.ReadToEnd();
            }

            // Setting InnerXml parses the text again. A malformed raw fragment from strXml or
            // strCFD throws XmlException here.
            XmlDocument xmlDocument = new XmlDocument
            {
                InnerXml = result
            };

            return xmlDocument;
        }

        /// <summary>
        /// Asigna valores varios para el uso del servicio WS desde la BD
        /// </summary>
        private void AsignarInfoSerieFolioDocumento()
        {
            Spring.Context.IApplicationContext springContext = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosSerieFolioDocumento serviciosSFD = springContext.GetObject("ServiciosSerieFolioDocumento") as IServiciosSerieFolioDocumento;

            // When no series record matches the company, branch, document and series, sfd is null
            // and none of the fields below change, including the approval numbers.
            sfd = ObtenerSerieFolioDocumento(iEmp, iSuc, iDocto, strSerie);

            if (sfd != null)
            {
                

                // PAC and certificate data are loaded only for schema key 70.
                if (sfd.Esquema.Clave.Equals(70))
                {
                    #region 33
                    // The series' own PAC settings are the defaults. They are replaced by the
                    // company's PAC when the series uses the company certificate and one of the
                    // company's PAC slots is selected. The first slot wins if both flags are set.
                    idPac = sfd.Pac;
                    usuarioPac = sfd.UsuarioPac;
                    passPac = sfd.UsuarioPassPac;
                    _esPruebaPAC = sfd.UsarDatosPruebaPAC;
                    
                    if (sfd.UtilizaCertificadoEmpresa)
                    {
                        var emp = serviciosSFD.ObtenerPacEmpresa(iEmp);

                        if(emp.PacUnoSeleccionado)
                        {
                            idPac = emp.Pac;
                            usuarioPac = emp.UsuarioPac;
                            // The company's PAC password is Base64-encoded before being stored in
                            // passPac, while the series password is copied as it is.
                            passPac = EncryptionHelper.Base64Encode(emp.UsuarioPassPac);
                            _esPruebaPAC = emp.UsarDatosPruebaPAC;
                        }
                        else if(emp.PacDosSeleccionado)
                        {
                            idPac = emp.Pac2;
                            usuarioPac = emp.UsuarioPac2;
                            passPac = EncryptionHelper.Base64Encode(emp.UsuarioPassPac2);
                            _esPruebaPAC = emp.UsarDatosPruebaPAC2;
                        }
                        
                        strContrasenaCSD = emp.ContrasenaClavePrivada;
                    }
                    else
                    {
                        // This finds the CSD in force at strFecha. Convert.ToDateTime throws on
                        // unparseable text and gives DateTime.MinValue for null.
                        cdsVigente = serviciosSFD.ObtenerCSDVigente(sfd, Convert.ToDateTime(strFecha), false, true, false);
                    }

                    #endregion
                }

                // When a CSD is available and has a password, that password is Base64-decoded and
                // overrides strContrasenaCSD.
                if (cdsVigente != null)
                {
                    if (!String.IsNullOrEmpty(cdsVigente.Contrasena))
                    {
                        strContrasenaCSD = EncryptionHelper.Base64Decode(cdsVigente.Contrasena);
                    }
                }

                strEsquema = sfd.Esquema.Clave.ToString();

                long Folio;

                // The folio must parse as a long: "00123" is accepted, while "A12" or an empty
                // string throws.
                if (!long.TryParse(strFolio, out Folio))
                {
                    throw new VelleLioException("El Folio proporcionado NO tiene un formato válido.");
                }

                // iTipo takes the effect id of the series' document type. The approval number and
                // year are set to 0, and the callers' ConsultarCFD lookups then use those values.
                iTipo = sfd.ObtenerTipoDocumento().Efecto.Id;
                iNoAprobacion = 0;
                iAnoAprobacion = 0;
            }
        }
    }
}
