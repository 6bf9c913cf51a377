/*
 * Builds printable HTML documents for a sale: a custody agreement, a rental promissory note and a
 * rental contract. Each action gets its services by name from the Spring context and loads the
 * sale, its company and a branch address. It then reads a text template from disk and fills its
 * numbered placeholders with string.Format. The result is written as an HTML file, named by the
 * current tick count, in a folder under the application base directory. The client receives a
 * JSON-style reply with that file name on success, or the exception message on failure.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Services;
using System.Xml.Serialization;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers {
    public partial class VentasController : SuperAdminController {


        /// <summary>
        /// Saves the agreement data sent by the client, then renders it. With id greater than zero
        /// the stored record is loaded and overwritten. Otherwise a new record is created and
        /// linked to the sale document whose id is idFactura. celular and email default to empty
        /// strings when the request omits them.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirConvenio(int id, string serie, string folio, string fechaEmision, long idFactura, string nombreSucursal, string nombreCliente, string nombreElaboroFactura, string representante, string puestoRepresentante, string solicitanteResponsable, string identificacion, string numeroIdentificacion, string puestoRealizaEntrega, string nombreRealizaEntrega, int idEmpresa, string celular = "", string email = "") {

            // The services are looked up by object name on every call, so each name string has to
            // match an object defined in the Spring configuration.
            Spring.Context.IApplicationContext contextSpring = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosDatosConvenioResguardo servicioDatosConvenioResguardo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosDatosConvenioResguardo)contextSpring.GetObject("ServiciosDatosConvenioResguardo");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)contextSpring.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)contextSpring.GetObject("ServiciosEmpresa");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta servicioVenta = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)contextSpring.GetObject("ServiciosVenta");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal servicioSucursal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)contextSpring.GetObject("ServiciosSucursal");
            // Tick count of the local clock, so the file name is all digits. It is both the output
            // file name and the value sent back to the client.
            string guid = DateTime.Now.Ticks.ToString();

            // These lookups sit outside the try block. A sale, company, client address or branch
            // address that cannot be found therefore throws out of the action instead of producing
            // the JSON failure reply.
            SuperADMINISTRADOR.Core.Venta v = servicioVenta.ObtenerVentaPorIdPantalla(idFactura, sm.cadenaConexion, false);
            SuperADMINISTRADOR.Core.Empresa emp = servicioEmpresa.FindById(v.Empresa.Id);
            string rfc = emp.Rfc;
            string nombreEmpresa = emp.Nombre;
            string direccionCliente = v.Cliente.Direccion.DireccionFormatoReporte;
            string estado = string.Empty;
            string municipio = string.Empty;
            // The sale's own branch supplies the address, state and city placed in the agreement.
            SuperADMINISTRADOR.Core.Direccion direccionSucursal = servicioSucursal.ObtenerSucursalDireccion(new SuperADMINISTRADOR.Core.Sucursal() { Id = v.Sucursal.Id });
            string direccion = direccionSucursal.DireccionFormatoReporte;
            estado = direccionSucursal.EstadoNombre;
            municipio = direccionSucursal.Ciudad;
            try {

                SuperADMINISTRADOR.Core.DatosConvenioResguardo convenio = null;
                if (id > 0) {
                    convenio = servicioDatosConvenioResguardo.FindById(id);
                } else {
                    convenio = new SuperADMINISTRADOR.Core.DatosConvenioResguardo();
                }
                convenio.NombreSucursal = nombreSucursal;
                // The client name comes from the sale's client record rather than from the
                // request.
                convenio.NombreCliente = v.Cliente.Nombre;
                convenio.NombreUsuarioElabora = nombreElaboroFactura;
                convenio.Representante = representante;
                convenio.PuestoRepresentante = puestoRepresentante;
                convenio.SolicitanteResponsable = solicitanteResponsable;
                convenio.Identificacion = identificacion;
                convenio.NumeroIdentificacion = numeroIdentificacion;
                convenio.PuestoRealizaEntrega = puestoRealizaEntrega;
                convenio.NombreRealizaEntrega = nombreRealizaEntrega;

                convenio.Celular = celular;
                convenio.Email = email;


                // Same branch as above. For a new record, the update statement reads convenio.Id
                // after Save, which writes that value into the idDatosConvenioResguardo column of
                // the sale document row.
                if (id > 0) {

                    servicioDatosConvenioResguardo.Update(convenio);

                } else {

                    servicioDatosConvenioResguardo.Save(convenio);
                    servBaseDatos.ExecuteNonQuery(sm.cadenaConexion, "update tbldocumentosventasemitidos set idDatosConvenioResguardo = " + convenio.Id + " where id = " + idFactura, (System.Data.SqlClient.SqlTransaction)null);

                }

                // Fallback template, used when the company's nombreConvenioResguardo column is
                // null or empty. isnull turns null into '', which IsNullOrEmpty then catches.
                string nombreFormato = "ConvenioFormato.txt";

                // The company row is selected by the idEmpresa parameter, not by the sale's
                // company.
                string nombreFormatoTemp = servBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull(nombreConvenioResguardo,'') from tblEmpresas with(nolock) where id = " + idEmpresa).ToString();

                if (!string.IsNullOrEmpty(nombreFormatoTemp)) {
                    nombreFormato = nombreFormatoTemp;
                }

                // The template is read from the Documentos folder with the system default code
                // page. A missing file throws and comes back as the failure reply.
                string rutaArchivoFormatoTemp = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Documentos", nombreFormato);
                string texto = System.IO.File.ReadAllText(rutaArchivoFormatoTemp, System.Text.Encoding.Default);

                // fechaEmision must be day/month/year separated by '/'. After the split, part [2]
                // is the year, [1] the month and [0] the day. Fewer than three parts, or
                // non-numeric parts, throw and end in the failure reply.
                DateTime fechaEmisionTemp = new DateTime(int.Parse(fechaEmision.Split(@"/".ToCharArray()[0])[2]), int.Parse(fechaEmision.Split(@"/".ToCharArray()[0])[1]), int.Parse(fechaEmision.Split(@"/".ToCharArray()[0])[0]));

                // Produces "A los <day> día(s) del mes de <month name> del año <year> siendo las
                // <HH:mm:ss> hrs.". The day is not zero-padded, and the time is the current clock
                // time, not the emission time.
                string fechaHuella = "A los " + fechaEmisionTemp.Day + " día(s) del mes de " + VelleLio.Base.Utils.Tools.ObtenerMesNombre(fechaEmisionTemp.Month, true) + " del año " + fechaEmisionTemp.Year + " siendo las " + DateTime.Now.ToString("HH:mm:ss") + " hrs.";

                // Each of these five values is configuration text looked up by key for the sale's
                // company and branch, inside the current NHibernate transaction of
                // sm.currentDataBase. A null result makes ToString throw, which ends in the
                // failure reply.
                string stringMesesConvenioTemporal = servicioVenta.ObtenerDiversosEmpresaSucursal(v.Empresa.Id, v.Sucursal.Id, "DiversosVentasConvenioMeses", VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString();
                string stringTipoIdentificacionConvenioTemporal = servicioVenta.ObtenerDiversosEmpresaSucursal(v.Empresa.Id, v.Sucursal.Id, "DiversosVentasConvenioTipoIdentificacion", VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString();
                string stringNumeroIdentificacionConvenioTemporal = servicioVenta.ObtenerDiversosEmpresaSucursal(v.Empresa.Id, v.Sucursal.Id, "DiversosVentasConvenioNumeroIdentificacion", VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString();
                string stringCelularConvenioTemporal = servicioVenta.ObtenerDiversosEmpresaSucursal(v.Empresa.Id, v.Sucursal.Id, "DiversosVentasConvenioCelular", VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString();
                string stringEmailConvenioTemporal = servicioVenta.ObtenerDiversosEmpresaSucursal(v.Empresa.Id, v.Sucursal.Id, "DiversosVentasConvenioCorreo", VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase)).ToString();


                // Placeholder order: 0 company name, 1 RFC, 2 client, 3 representative, 4
                // requester, 5 ID type, 6 ID number, 7 and 8 name and post of the person
                // delivering, 9 user who prepared the invoice, 10 series, 11 folio, 12
                // fechaEmision as received, 13 branch name, 14 fechaHuella, 15 branch address, 16
                // client address, 17 current year, 18 state, 19 city, 20 to 26 the request's phone
                // and email plus the configured values. Unlike the other two actions, no [[ ]]
                // substitution follows, so any literal brace in this template makes Format throw.
                string valor = string.Format(texto, nombreEmpresa, rfc, convenio.NombreCliente, convenio.Representante, convenio.SolicitanteResponsable, convenio.Identificacion, convenio.NumeroIdentificacion, convenio.NombreRealizaEntrega, convenio.PuestoRealizaEntrega, convenio.NombreUsuarioElabora, serie, folio, fechaEmision, convenio.NombreSucursal, fechaHuella, direccion, direccionCliente, System.DateTime.Now.Year.ToString(), estado, municipio, stringMesesConvenioTemporal, celular, email, stringTipoIdentificacionConvenioTemporal, stringNumeroIdentificacionConvenioTemporal, stringCelularConvenioTemporal, stringEmailConvenioTemporal);
                // Output folder Convenios under the application base directory. It is created on
                // first use.
                string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory + @"Convenios";

                if (!System.IO.Directory.Exists(rutaArchivo)) {
                    System.IO.Directory.CreateDirectory(rutaArchivo);
                }
                // Any file already at this name is removed before the new one is written.
                if (System.IO.File.Exists(System.IO.Path.Combine(rutaArchivo, guid + ".html"))) {
                    System.IO.File.Delete(System.IO.Path.Combine(rutaArchivo, guid + ".html"));
                }
                System.IO.File.WriteAllText(System.IO.Path.Combine(rutaArchivo, guid + ".html"), valor, System.Text.Encoding.UTF8);

            } catch (Exception ex) {
                // The reply is assembled by hand with unquoted keys and single-quoted values, and
                // the exception text is inserted unchanged. The caller must read this loose
                // format.
                return new JsonDataResult(@"{success:false, message:'" + ex.Message + "'}");
            }

            // On success the message carries the generated file name inside the Convenios folder.
            return new JsonDataResult(@"{success:true, message:'" + guid + ".html'}");
        }

        /// <summary>
        /// Renders a rental promissory note for the sale idVenta. The template is chosen per
        /// series, and an audit log entry is written once the file exists.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirPagareRenta(long idVenta) {

            Spring.Context.IApplicationContext contextSpring = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosDatosConvenioResguardo servicioDatosConvenioResguardo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosDatosConvenioResguardo)contextSpring.GetObject("ServiciosDatosConvenioResguardo");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)contextSpring.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)contextSpring.GetObject("ServiciosEmpresa");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta servicioVenta = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)contextSpring.GetObject("ServiciosVenta");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal servicioSucursal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)contextSpring.GetObject("ServiciosSucursal");
            string guid = DateTime.Now.Ticks.ToString();

            SuperADMINISTRADOR.Core.Venta v = servicioVenta.ObtenerVentaPorIdPantalla(idVenta, sm.cadenaConexion, false);
            SuperADMINISTRADOR.Core.Empresa emp = servicioEmpresa.FindById(v.Empresa.Id);
            string rfc = emp.Rfc;
            string nombreEmpresa = emp.Nombre;
            string direccionCliente = v.Cliente.Direccion.DireccionFormatoReporte;
            // The address comes from the branch with Id 1, not from the sale's branch. It fills
            // placeholder 10 of the note.
            SuperADMINISTRADOR.Core.Direccion direccionSucursal = servicioSucursal.ObtenerSucursalDireccion(new SuperADMINISTRADOR.Core.Sucursal() { Id = 1 });
            string direccion = direccionSucursal.DireccionFormatoReporte;
            try {

                // The template file name is read from the series/folio configuration row that
                // matches the sale's branch, document type and series. Quotes in the series are
                // doubled to fit the SQL literal, and a null series counts as ''. When no row
                // matches, the result is '' and the path names the folder itself, so ReadAllText
                // throws and the failure reply is returned.
                string nombreFormatoTemp = servBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select formatoPagare from tblSeriesFoliosDocumentos s with(nolock) where idSucursal = " + v.Sucursal.Id + " and idTipoDocto = " + v.TipoComprobanteVenta.Id + " and serie = '" + (v.Serie ?? "").Replace("'", "''") + "'),'')").ToString();
                string rutaArchivoFormatoTemp = AppDomain.CurrentDomain.BaseDirectory + @"FormatosContratos\" + nombreFormatoTemp;
                string texto = System.IO.File.ReadAllText(rutaArchivoFormatoTemp, System.Text.Encoding.Default);

                // Missing data is replaced by runs of &nbsp; so the printed form keeps blank space
                // to fill in by hand. The amount uses "#,##0.00", so 12345.5 becomes "12,345.50",
                // with separators following the current culture.
                string importeTemporal = v.InformacionRenta.PagareImporte > 0 ? v.InformacionRenta.PagareImporte.ToString("#,##0.00") : "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";

                // Days are padded with "00", so 7 becomes "07". Month names come from
                // ObtenerMesNombre with its second argument true.
                string fechaYMPagoPagare = v.InformacionRenta.PagareFechaPago.HasValue ? v.InformacionRenta.PagareFechaPago.Value.Day.ToString("00") : "&nbsp;&nbsp;&nbsp;&nbsp;";
                string mesPagoPagare = v.InformacionRenta.PagareFechaPago.HasValue ? VelleLio.Base.Utils.Tools.ObtenerMesNombre(v.InformacionRenta.PagareFechaPago.Value.Month, true) : "&nbsp;&nbsp;&nbsp;&nbsp;";
                string anioPagoPagare = v.InformacionRenta.PagareFechaPago.HasValue ? v.InformacionRenta.PagareFechaPago.Value.Year.ToString() : "&nbsp;&nbsp;&nbsp;&nbsp;";

                string diaEmisionPagare = v.InformacionRenta.PagareFechaEmision.HasValue ? v.InformacionRenta.PagareFechaEmision.Value.Day.ToString("00") : "&nbsp;&nbsp;&nbsp;&nbsp;";
                string mesEmisionPagare = v.InformacionRenta.PagareFechaEmision.HasValue ? VelleLio.Base.Utils.Tools.ObtenerMesNombre(v.InformacionRenta.PagareFechaEmision.Value.Month, true) : "&nbsp;&nbsp;&nbsp;&nbsp;";
                string anioEmisionPagare = v.InformacionRenta.PagareFechaEmision.HasValue ? v.InformacionRenta.PagareFechaEmision.Value.Year.ToString() : "&nbsp;&nbsp;&nbsp;&nbsp;";

                // A null or empty name is replaced by twelve &nbsp; entities.
                string apoderado = !string.IsNullOrEmpty(v.InformacionRenta.Apoderado) ? v.InformacionRenta.Apoderado : "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                string denominacion = !string.IsNullOrEmpty(v.InformacionRenta.Denominacion) ? v.InformacionRenta.Denominacion : "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                string aval = !string.IsNullOrEmpty(v.InformacionRenta.Aval) ? v.InformacionRenta.Aval : "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";

                // Placeholder order: 0 amount, 1 to 3 payment day, month and year, 4 to 6 issue
                // day, month and year, 7 to 9 attorney, denomination and guarantor in upper case,
                // 10 branch address.
                string valor = string.Format(texto, importeTemporal, fechaYMPagoPagare, mesPagoPagare, anioPagoPagare, diaEmisionPagare, mesEmisionPagare, anioEmisionPagare, apoderado.ToUpper(), denominacion.ToUpper(), aval.ToUpper(), direccion);
                // string.Format treats braces as placeholders, so templates write literal braces
                // as [[ and ]]. These are turned into { and } only after formatting.
                valor = valor.Replace("[[", "{").Replace("]]", "}");
                string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory + @"Pagares";

                if (!System.IO.Directory.Exists(rutaArchivo)) {
                    System.IO.Directory.CreateDirectory(rutaArchivo);
                }
                // The path is built with a backslash separator, matching the Windows folder layout
                // used for the templates.
                if (System.IO.File.Exists(rutaArchivo + @"\" + guid + ".html")) {
                    System.IO.File.Delete(rutaArchivo + @"\" + guid + ".html");
                }
                System.IO.File.WriteAllText(rutaArchivo + @"\" + guid + ".html", valor, System.Text.Encoding.UTF8);

            } catch (Exception ex) {
                return new JsonDataResult(@"{success:false, message:'" + ex.Message + "'}");
            }
            // This code is reached only when the file was written; every failure above has already
            // returned. Session values go through ToString and int.Parse, and these run outside
            // the try, so a missing or non-numeric session value throws.
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)contextSpring.GetObject("ServiciosBitacora");

            int numeroEmpresa = int.Parse(sm.idEmpresa.ToString());
            int numeroSucursal = int.Parse(sm.idSucursal.ToString());
            int numeroUsuario = int.Parse(sm.idUsuario.ToString());
            var nombreSucursalBitacora = sm.nombreSucursal.ToString();
            var nombreUsuario = sm.nombreUsuario.ToString();
            // Action key "ImpresionPagareRenta", movement type Impresion, and a description ending
            // in series and folio joined with no separator.
            VelleLio.Infraestructure.Core.Bitacora b = new VelleLio.Infraestructure.Core.Bitacora(numeroEmpresa, emp.Nombre, numeroSucursal, nombreSucursalBitacora, numeroUsuario, nombreUsuario, "ImpresionPagareRenta", VelleLio.Infraestructure.Core.EnumTipoMovimiento.Impresion, "Impresión Pagaré Renta de la factura: " + v.Serie + v.Folio);
            servicioBitacora.GrabarBitacora(b, sm.cadenaConexion.ToString(), true);

            return new JsonDataResult(@"{success:true, message:'" + guid + ".html'}");
        }

        /// <summary>
        /// Renders rental contract number numeroContrato for the sale idVenta. The number is
        /// spliced into the column name, so 1 reads formatoContrato1 and 2 reads formatoContrato2.
        /// A number with no such column makes the query fail, and the failure reply is returned.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirContratoUno(long idVenta, int numeroContrato) {

            Spring.Context.IApplicationContext contextSpring = Spring.Context.Support.ContextRegistry.GetContext();
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosDatosConvenioResguardo servicioDatosConvenioResguardo = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosDatosConvenioResguardo)contextSpring.GetObject("ServiciosDatosConvenioResguardo");
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos servBaseDatos = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)contextSpring.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa servicioEmpresa = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosEmpresa)contextSpring.GetObject("ServiciosEmpresa");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta servicioVenta = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosVenta)contextSpring.GetObject("ServiciosVenta");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal servicioSucursal = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)contextSpring.GetObject("ServiciosSucursal");
            string guid = DateTime.Now.Ticks.ToString();

            SuperADMINISTRADOR.Core.Venta v = servicioVenta.ObtenerVentaPorIdPantalla(idVenta, sm.cadenaConexion, false);
            SuperADMINISTRADOR.Core.Empresa emp = servicioEmpresa.FindById(v.Empresa.Id);
            string rfc = emp.Rfc;
            string nombreEmpresa = emp.Nombre;
            string direccionCliente = v.Cliente.Direccion.DireccionFormatoReporte;
            // As in the promissory note, the address comes from the branch with Id 1.
            SuperADMINISTRADOR.Core.Direccion direccionSucursal = servicioSucursal.ObtenerSucursalDireccion(new SuperADMINISTRADOR.Core.Sucursal() { Id = 1 });
            string direccion = direccionSucursal.DireccionFormatoReporte;
            try {

                string nombreFormatoTemp = servBaseDatos.ExecuteScalar(sm.cadenaConexion, "select isnull((select formatoContrato" + numeroContrato + " from tblSeriesFoliosDocumentos s with(nolock) where idSucursal = " + v.Sucursal.Id + " and idTipoDocto = " + v.TipoComprobanteVenta.Id + " and serie = '" + (v.Serie ?? "").Replace("'", "''") + "'),'')").ToString();
                string rutaArchivoFormatoTemp = AppDomain.CurrentDomain.BaseDirectory + @"FormatosContratos\" + nombreFormatoTemp;
                // Contract templates are read as UTF-8, while the note and agreement templates use
                // the system default code page.
                string texto = System.IO.File.ReadAllText(rutaArchivoFormatoTemp, System.Text.Encoding.UTF8);

                string importeTemporal = v.InformacionRenta.PagareImporte > 0 ? v.InformacionRenta.PagareImporte.ToString("#,##0.00") : "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";

                string fechaYMPagoPagare = v.InformacionRenta.PagareFechaPago.HasValue ? v.InformacionRenta.PagareFechaPago.Value.Day.ToString("00") : "&nbsp;&nbsp;&nbsp;&nbsp;";
                string mesPagoPagare = v.InformacionRenta.PagareFechaPago.HasValue ? VelleLio.Base.Utils.Tools.ObtenerMesNombre(v.InformacionRenta.PagareFechaPago.Value.Month, true) : "&nbsp;&nbsp;&nbsp;&nbsp;";
                string anioPagoPagare = v.InformacionRenta.PagareFechaPago.HasValue ? v.InformacionRenta.PagareFechaPago.Value.Year.ToString() : "&nbsp;&nbsp;&nbsp;&nbsp;";

                string diaEmisionPagare = v.InformacionRenta.PagareFechaEmision.HasValue ? v.InformacionRenta.PagareFechaEmision.Value.Day.ToString("00") : "&nbsp;&nbsp;&nbsp;&nbsp;";
                string mesEmisionPagare = v.InformacionRenta.PagareFechaEmision.HasValue ? VelleLio.Base.Utils.Tools.ObtenerMesNombre(v.InformacionRenta.PagareFechaEmision.Value.Month, true) : "&nbsp;&nbsp;&nbsp;&nbsp;";
                string anioEmisionPagare = v.InformacionRenta.PagareFechaEmision.HasValue ? v.InformacionRenta.PagareFechaEmision.Value.Year.ToString() : "&nbsp;&nbsp;&nbsp;&nbsp;";

                string apoderado = !string.IsNullOrEmpty(v.InformacionRenta.Apoderado) ? v.InformacionRenta.Apoderado : "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                string denominacion = !string.IsNullOrEmpty(v.InformacionRenta.Denominacion) ? v.InformacionRenta.Denominacion : "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";
                string aval = !string.IsNullOrEmpty(v.InformacionRenta.Aval) ? v.InformacionRenta.Aval : "&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;&nbsp;";

                // The current date in the form "dd DE <month name> DEL yyyy". It fills
                // placeholders 4 and 27.
                string diaFechaEmision = string.Format("{0} DE {1} DEL {2}", DateTime.Now.Day.ToString("00"), VelleLio.Base.Utils.Tools.ObtenerMesNombre(DateTime.Now.Month, true), DateTime.Now.Year);

                string detalles = "";
                // Builds one HTML line per sale detail, leaving out any whose description contains
                // "maniobra" in any letter case. "Componentes:" is moved to its own line.
                // Quantities use "#,##0.##", so 3 prints as "3" and 2.5 as "2.5". A detail with a
                // null description throws.
                foreach (var item in v.Detalle) {
                    if (!item.Descripcion.ToLower().Contains("maniobra"))
                    {
                        string descripcion = item.Descripcion;
                        descripcion = descripcion.Replace("Componentes:", "<br/>Componentes:");
                        detalles += string.Format("<b>Cantidad:</b> {0} <b>Código:</b> {1} <b>Descripción:</b> {2}</br>", item.Cantidad1.ToString("#,##0.##"), item.CodigoBarra, descripcion);
                    }
                }

                string detalleTemporales = "";
                // Each authorized person becomes a table row of name and email. The template is
                // expected to supply the surrounding table.
                if (v.InformacionRenta != null) {
                    if (v.InformacionRenta.PersonasAutorizadas != null) {
                        foreach (var item in v.InformacionRenta.PersonasAutorizadas) {
                            detalleTemporales += string.Format("<tr><td>{0}</td><td>{1}</td></tr>", item.Nombre, item.Correo);
                        }
                    }
                }

                string nombrePersonaFisica = "";
                string nombrePersonaMoral = "";
                string correoEnviarContrato = "";

                // A 13-character RFC is treated as an individual and fills slot 9. Any other
                // length is treated as a company and fills slot 10. Slot 11, the attorney, is
                // printed only in the company case. A null RFC throws.
                if (v.Cliente.Rfc.Length == 13) {
                    nombrePersonaFisica = v.Cliente.Nombre;
                } else {
                    nombrePersonaMoral = v.Cliente.Nombre;
                }

                // The first contact's email is used; with no contacts it stays empty.
                if (v.Cliente.Contactos != null) {
                    if (v.Cliente.Contactos.Count > 0) {
                        correoEnviarContrato = v.Cliente.Contactos[0].Correo;
                    }
                }

                // TotalComprobante spelled out in Spanish words, placeholder 34. Placeholder 33
                // holds the same total in figures.
                VelleLio.Base.Utils.ConvertirImporteALetras convertirCantidadaLetras = new VelleLio.Base.Utils.ConvertirImporteALetras();
                string importeEnLetras = convertirCantidadaLetras.Espanol(v.TotalComprobante);
                // Several values appear twice: the detail list at 0 and 15, the current date at 4
                // and 27, the client name at 2 and 29. A null FechaEmision makes .Value throw,
                // which ends in the failure reply.
                string valor = string.Format(texto,
                    detalles,                           //0
                    nombreEmpresa,                      //1
                    v.Cliente.Nombre,                   //2
                    detalleTemporales,                  //3
                    diaFechaEmision,                    //4
                    v.FolioContratoRenta,               //5
                    v.FechaEmision.Value.Day.ToString("00"), //6
                    VelleLio.Base.Utils.Tools.ObtenerMesNombre(v.FechaEmision.Value.Month, true),    //7
                    v.FechaEmision.Value.Year,          //8
                    nombrePersonaFisica,                //9
                    nombrePersonaMoral,                 //10
                    nombrePersonaMoral.Length > 0 ? v.InformacionRenta.Apoderado : "",  //11
                    v.Cliente.Rfc,                      //12
                    v.Cliente.Direccion.DireccionFormatoReporte,    //13
                    v.Cliente.Direccion.Telefono,           //14
                    detalles,                               //15
                    v.InformacionRenta.DomicilioUso,        //16
                    v.InformacionRenta.FechaInicio.ToString("dd/MM/yyyy"),       //17
                    v.InformacionRenta.FechaFin.ToString("dd/MM/yyyy"),          //18
                    v.TotalSubtotal.ToString("#,##0.00"),   //19
                    v.InformacionRenta.FechaPago.ToString("dd/MM/yyyy"),           //20
                    v.InformacionRenta.NumeroParcialidades,     //21
                    v.InformacionRenta.ImporteRenta.ToString("#,##0.00"),          //22
                    v.InformacionRenta.FechaEntrega.ToString("dd/MM/yyyy"),        //23
                    v.InformacionRenta.DomicilioEntrega,                           //24
                    (v.InformacionRenta.EntregaIncluida ? "Incluida" : "No incluida"),   //25
                    v.InformacionRenta.CostoEntrega.ToString("#,##0.00"),          //26
                    diaFechaEmision,                        //27
                    emp.RepNombre + " " + emp.RepApellidoPaterno + " " + emp.RepApellidoMaterno,    //28
                    v.Cliente.Nombre,                       //29
                    v.InformacionRenta.Denominacion,        //30
                    v.InformacionRenta.Apoderado,           //31
                    correoEnviarContrato,                   //32
                    v.TotalComprobante.ToString("#,##0.00"),//33
                    importeEnLetras);                       //34
                // Same literal-brace convention as the promissory note: [[ and ]] become { and }
                // after formatting.
                valor = valor.Replace("[[", "{").Replace("]]", "}");
                // Contracts are written to their own Contratos folder, created on first use.
                string rutaArchivo = AppDomain.CurrentDomain.BaseDirectory + @"Contratos";

                if (!System.IO.Directory.Exists(rutaArchivo)) {
                    System.IO.Directory.CreateDirectory(rutaArchivo);
                }
                if (System.IO.File.Exists(rutaArchivo + @"\" + guid + ".html")) {
                    System.IO.File.Delete(rutaArchivo + @"\" + guid + ".html");
                }
                System.IO.File.WriteAllText(rutaArchivo + @"\" + guid + ".html", valor, System.Text.Encoding.UTF8);

            } catch (Exception ex) {
                return new JsonDataResult(@"{success:false, message:'" + ex.Message + "'}");
            }
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora servicioBitacora = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBitacora)contextSpring.GetObject("ServiciosBitacora");

            int numeroEmpresa = int.Parse(sm.idEmpresa.ToString());
            int numeroSucursal = int.Parse(sm.idSucursal.ToString());
            int numeroUsuario = int.Parse(sm.idUsuario.ToString());
            var nombreSucursalBitacora = sm.nombreSucursal.ToString();
            var nombreUsuario = sm.nombreUsuario.ToString();
            // The entry uses the same action key and description text as the promissory note
            // action.
            VelleLio.Infraestructure.Core.Bitacora b = new VelleLio.Infraestructure.Core.Bitacora(numeroEmpresa, emp.Nombre, numeroSucursal, nombreSucursalBitacora, numeroUsuario, nombreUsuario, "ImpresionPagareRenta", VelleLio.Infraestructure.Core.EnumTipoMovimiento.Impresion, "Impresión Pagaré Renta de la factura: " + v.Serie + v.Folio);
            servicioBitacora.GrabarBitacora(b, sm.cadenaConexion.ToString(), true);
            // On success the message carries the generated file name inside the Contratos folder.
            return new JsonDataResult(@"{success:true, message:'" + guid + ".html'}");
        }
    }
}
