/*
 * Builds and records purchase requests in code, and lists purchase documents still waiting to be
 * supplied. GeneracionSolicitudesDeOrderAut follows a fixed order: it assembles a request from the
 * given detail lines, finds a free folio, saves the request and reloads it. It then advances the
 * series counter on the current SQL transaction, renders the document, and optionally mails it.
 * ObtenerComprobantesPendientesSurtir builds a SQL WHERE clause from optional filters and session
 * values. It runs the query in the same transaction and maps each row into an
 * OrdenCompraPendienteSurtir, sorted in memory. Both methods pass text values through
 * EscaparComillasSql and list values through ListaNumericaSql before splicing them into SQL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Mail;
using System.Text.RegularExpressions;
using System.Web;
using VelleLio.Base.Data;
using VelleLio.Base.Handlers;
using VelleLio.Base.Utils;
using VelleLio.CFD;
using VelleLio.CFDI.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Contabilidad;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using System.Data;
using System.Configuration;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCompra : ServiciosBarraBotones<Core.Compra, long>, Core.BusinessInterfaces.IServiciosCompra
    {
        /// <summary>
        /// Creates one purchase request whose header takes the company, branch, document type,
        /// series and creating user from the arguments. SucursalDestino is set to the same branch
        /// as Sucursal. listaArticulos must hold at least one line, because the currency is read
        /// from its first element.
        /// </summary>
        public void GeneracionSolicitudesDeOrderAut(IList<CompraDetalle> listaArticulos, int idEmpresa, int idSucursal, int idTipoDocto, string serie, string correos = "", string doctoGenera = "", int idusuarioElabora=0)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciobase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            IServiciosCompra srvCompra = (IServiciosCompra)context.GetObject("ServiciosCompra");
            IServiciosConfiguracionGlobal srvConfiguracionGlobal = (IServiciosConfiguracionGlobal)context.GetObject("ServiciosConfiguracionGlobal");
            IServiciosSerieFolioComprobanteCompra srvFolio = context.GetObject("ServiciosSerieFolioComprobanteCompra") as IServiciosSerieFolioComprobanteCompra;

            Core.Compra solicitud = new Core.Compra()
            {
                Empresa = new EmpresaDTO() { Id = idEmpresa },
                Sucursal = new SucursalDTO() { Id = idSucursal },
                SucursalDestino = new SucursalDTO() { Id = idSucursal },
                TipoComprobanteCompra = new TipoComprobanteCompra() { Id = idTipoDocto },
                Serie = serie,
                FechaEmision = DateTime.Now,
                HoraEmision = DateTime.Now,
                UsuarioElabora = new UsuarioDTO() { Id = idusuarioElabora },
                UsuarioElaboraFecha = DateTime.Now,
                UsuarioElaboraHora = DateTime.Now,
                TextoComentario = "Generado por: " + doctoGenera,
                Estado = true,
                Moneda = listaArticulos[0].Moneda
            };
            // Each detail line points back to the new header before the list becomes its Detail,
            // so the lines are saved under this request.
            foreach (var item in listaArticulos)
            {
                item.Compra = solicitud;
            }

            solicitud.Detalle = listaArticulos;
            _DAO.ProtegerTabla();
            // VALIDAR FOLIOS //
            bool isExisteFolio = false;
            int breakcont = 0;
            int diaCancela;
            bool bloqueaCambiosMismoDia, otroUsuario, pideConfirmacionCancela, pideEliminar, cancelaPorUsuario, mostrarMensajeModulos;
            long ultimoFolio = 0;
            // Repeats until ValidarFolioComprobante returns true. On the first pass the last folio
            // comes from the series configuration. On later passes it is the folio just tried, so
            // candidates climb one by one: a stored last folio of 41 tries 42, then 43, and so on.
            while (!isExisteFolio)
            {
                // The out flags are reset on every pass, but only the first pass fills them.
                diaCancela = 0;
                bloqueaCambiosMismoDia = false;
                otroUsuario = false;
                pideConfirmacionCancela = false;
                pideEliminar = false;
                cancelaPorUsuario = false;
                mostrarMensajeModulos = false;
                ultimoFolio = solicitud.Folio;
                if (breakcont == 0)
                {
                    ultimoFolio = srvFolio.ObtenerUltimoFolio(solicitud.Empresa.Id, solicitud.Sucursal.Id, idTipoDocto, serie, out diaCancela, out otroUsuario, out bloqueaCambiosMismoDia, out pideConfirmacionCancela, out pideEliminar, out cancelaPorUsuario, out mostrarMensajeModulos);
                }
                solicitud.Folio = ultimoFolio + 1;
                isExisteFolio = ValidarFolioComprobante(solicitud.Empresa.Id, solicitud.Sucursal.Id, solicitud.TipoComprobanteCompra.Id, solicitud.Serie, solicitud.Folio);
                breakcont++;
            }
            // After saving, the request is reloaded by its Id, so the update and printing below
            // use the stored values rather than the in-memory object.
            srvCompra.Save(solicitud);
            solicitud = BuscarCompraPorEmpresaSucursalSQL(0, 0, 0, "", 0, solicitud.Id, true);
            // Moves the series counter to the folio just saved, inside the current transaction.
            // The next call to ObtenerUltimoFolio then starts after it.
            serviciobase.ExecuteNonQuery("update tblSeriesFoliosDocumentosCompras set ultimoFolio = " + solicitud.Folio + "where idEmpresa =" + solicitud.Empresa.Id + " and idSucursal = " + solicitud.Sucursal.Id + " and idTipoDocto = " + solicitud.TipoComprobanteCompra.Id + " and serie = '" + EscaparComillasSql(solicitud.Serie) + "'", tran);

            // ImprimirDocumentoCompra returns a relative path without extension, which is turned
            // into an absolute .pdf path below.
            string file = srvCompra.ImprimirDocumentoCompra(solicitud, true, false, true);
            // The request is saved and counted whether or not mail is sent. Mail goes out only
            // when at least one address is given.
            if (!String.IsNullOrEmpty(correos))
            {
                try
                {
                    PathSettings pathSettings = (PathSettings)ConfigurationManager.GetSection("pathSettings");
                    string rutaArchivo = file + ".pdf";
                    string mensaje = "<p>Solicitud de Compra generada en autom&aacute;tico, adjunto encontrar&aacute; el documento .PDF.</p>";
                    // For example, a returned path "Docs/SC42" becomes the application base
                    // directory followed by "Docs\SC42.pdf".
                    rutaArchivo = AppDomain.CurrentDomain.BaseDirectory + rutaArchivo.Replace("/", "\\");

                    ConfiguracionSMTP configuracion = srvConfiguracionGlobal.ObtenerSMTPSettings(idEmpresa, idSucursal, true, 1);
                    var destinatariosCC = correos.Split(',');

                    IList<Attachment> listaAdjuntos = new List<Attachment>();
                    listaAdjuntos.Add(new Attachment(rutaArchivo));
                    // Keeps only the text after the last '/' as the attachment's display name.
                    for (var i = 0; i < listaAdjuntos.Count; i++)
                        listaAdjuntos[i].Name = listaAdjuntos[i].Name.Split('/')[listaAdjuntos[i].Name.Split('/').Length - 1];

                    // Sender, server, port, SSL and credentials all come from the SMTP settings
                    // stored for the company and branch. The subject joins series and folio with
                    // no separator, for example "SC" and 42 give "[SC42]".
                    CorreoElectronico.Enviar(
                        correoelectronico: configuracion.Correo,
                        servidorSMTP: configuracion.Nombre,
                        puertoSMTP: configuracion.Puerto,
                        SSL: configuracion.SSL,
                        usuarioSMTP: configuracion.Usuario,
                        passwordSMTP: configuracion.Contrasena,
                        para: destinatariosCC,
                        asunto: "Solicitud de Compra automática [" + solicitud.Serie + solicitud.Folio + "]",
                        mensaje: mensaje,
                        adjuntos: listaAdjuntos);
                }
                catch 
                {

                }


            }      
        }

        public IList<OrdenCompraPendienteSurtir> ObtenerComprobantesPendientesSurtir(string FechaInicio, string FechaFin, string where, string orderBy, bool isDetalle, bool filtroUsuarioSesion, bool filtroSucursalSesion, string tiposComprobanteParaCompPend, string empresas = "", string sucursales = "", string tiposCompobantes = "", string series = "", string folios = "", string proveedores = "", string TodosEstados  = "")
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciobase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            SqlTransaction tran = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string tcs = "";

            var chkTodos = !String.IsNullOrEmpty(TodosEstados) && Boolean.Parse(TodosEstados); 
            string filtroEstados = "";
            if (chkTodos)
            {
                // Style 112 renders dates as yyyymmdd text, so FechaInicio and FechaFin are
                // compared as strings and need the same format, for example "20240101".
                filtroEstados = " and convert(varchar,c.fechaEmision,112) between '" + EscaparComillasSql(FechaInicio) + "' and '" + EscaparComillasSql(FechaFin) + "'";
            }

            IServiciosConfiguracionGlobal servicioConfiguracionGLobal = (IServiciosConfiguracionGlobal)context.GetObject("ServiciosConfiguracionGlobal");
            // Looks up the list of document types that require authorization for the session's
            // company and branch. When it is found, only authorized documents of those types are
            // kept.
            ConfiguracionGlobal prefijos = servicioConfiguracionGLobal.ObtenerDiversos( new[] { "Campo", "Empresa.Id", "Sucursal.Id" }, new object[] { "DiversosComprasTiposdeComprobantesAutorizar", int.Parse(sm.idEmpresa.ToString()), int.Parse(sm.idSucursal.ToString()) });

            if(prefijos == null)
                tcs = "";
            else
                tcs = prefijos.Valor.ToString().Trim();

            // Every optional condition ends in " and ", so the chain always closes on the
            // cancellation test. With no filters given the clause still reads "where ...
            // c.fechaCancelacion is null".
            var whereDetalle = " where  "
                               + (String.IsNullOrEmpty(empresas) ? " " : " e.clave in(" + ListaNumericaSql(empresas) + ") and ")
                               + (String.IsNullOrEmpty(sucursales) ? " " : " s.clave in(" + ListaNumericaSql(sucursales) + ") and ")
                               + (String.IsNullOrEmpty(tiposCompobantes) ? " " : " tc.clave in(" + ListaNumericaSql(tiposCompobantes) + ") and ")
                               + (String.IsNullOrEmpty(series) ? " " : " c.serie = '" + EscaparComillasSql(series) + "' and ")
                               + (String.IsNullOrEmpty(folios) ? " " : " c.folio in(" + ListaNumericaSql(folios) + ") and ")
                               + (String.IsNullOrEmpty(proveedores) ? " " : " p.clave in(" + ListaNumericaSql(proveedores) + ") and ")

                               + (String.IsNullOrEmpty(tiposComprobanteParaCompPend) ? " ttc.clave in(1,2,10,12,6,15" + (chkTodos ? ",30" : "") + ") and " : " tc.clave in(" + ListaNumericaSql(tiposComprobanteParaCompPend) + ") and ")
                               + (!filtroSucursalSesion ? "" : " c.idSucursal = " + int.Parse(sm.idSucursal.ToString()) + " and ")
                               + (!filtroUsuarioSesion ? "" : "  c.idUsuarioElabora = " + int.Parse(sm.idUsuario.ToString()) + " and ")
                               + (String.IsNullOrEmpty(tcs) ? "" : "  c.autorizado = 1 and  tc.clave in(" + tcs + " )  and ")
                               + " c.fechaCancelacion is null "
                               + (chkTodos ?  filtroEstados : "and ec.clave in(2,3)")
                               + "order by e.clave, s.clave, c.serie, c.folio, fechaEmision desc";

            // DISTINCT covers the whole selected row, not just c.id. Since the query starts from
            // detail lines, it folds a document's many lines into one row. The last column finds
            // the first non-cancelled emitted document, in the same company and branch, that was
            // copied from this one and returns its series and folio, or an empty string.
            var query = @"
                select 
                      distinct(c.id),
                      e.clave,
                      e.nombre,
                      s.clave,
                      s.nombre,
                      tc.clave,
                      tc.Nombre,
                      c.serie,
                      c.folio,
                      c.fechaEmision,
                      ec.clave,
                      ec.nombre,
                      p.Clave,
                      p.Nombre,
                      c.comentarioTablero,
                      e.id,
                      s.id,
                      isnull(c.serieDocumentoCopia,''),
                      isnull(c.folioDocumentoCopia,0),
                      isnull((select top 1 ce.serie + cast(ce.folio as varchar) from tblDocumentosComprasEmitidos as ce WITH(NOLOCK) inner join tblDocumentosCompras as tce WITH(NOLOCK) on tce.id = ce.idDocumentoCompra where ce.fechacancelacion is null and ce.idEmpresa = e.id and ce.idSucursal = s.id and ce.idTipoComprobanteCopia = tc.id and ce.serieDocumentoCopia = c.serie and ce.folioDocumentoCopia = c.folio),'')
                from tblDocumentosComprasEmitidosDetalle as cd WITH(NOLOCK)
                inner join tblDocumentosComprasEmitidos as c WITH(NOLOCK) on c.id  = cd.idDocumentoCompraEmitido 
                inner join tblEmpresas as e WITH(NOLOCK) on e.id = c.idEmpresa 
                inner join tblSucursales as s WITH(NOLOCK) on s.id  = c.idSucursal  
                inner join tblDocumentosCompras as tc WITH(NOLOCK) on tc.id  = c.idDocumentoCompra 
                inner join tblTiposDocumentosCompras as ttc WITH(NOLOCK) on ttc.id = tc.idComprobanteTipo 
                inner join tblEstatusCompra as ec WITH(NOLOCK) on ec.id = c.idEstatusCompra
                left join tblproveedores as p WITH(NOLOCK) on p.id = c.idproveedor " +
                whereDetalle;

            DataTable dt = serviciobase.ObtenerDataTable(tran, query);
            IList<OrdenCompraPendienteSurtir> lista = new List<OrdenCompraPendienteSurtir>();


            if (dt.Rows.Count > 0) { 
                foreach(DataRow row in dt.Rows) {
                    OrdenCompraPendienteSurtir nuevo = new OrdenCompraPendienteSurtir();
                    // Columns are read by position, so this mapping must follow the SELECT order
                    // above.
                    nuevo.IdCompra = long.Parse(row[0].ToString());
                    nuevo.EmpresaClave = int.Parse(row[1].ToString());
                    nuevo.EmpresaNombre = row[2].ToString();
                    nuevo.SucursalClave = int.Parse(row[3].ToString());
                    nuevo.SucursalNombre = row[4].ToString();
                    nuevo.TipoComprobanteClave = int.Parse(row[5].ToString());
                    nuevo.TipoComprobanteNombre = row[6].ToString();
                    nuevo.Serie = row[7].ToString();
                    nuevo.Folio = int.Parse(row[8].ToString());
                    nuevo.FechaEmision = DateTime.Parse(row[9].ToString());
                    nuevo.EstadoCompraClave = int.Parse(row[10].ToString());
                    nuevo.EstadoCompraNombre = row[11].ToString();
                    // The two status names are replaced with display labels. Any other name is
                    // kept as returned.
                    if (nuevo.EstadoCompraNombre == "Ninguno") nuevo.EstadoCompraNombre = "Sin Surtir.";
                    if (nuevo.EstadoCompraNombre == "Parcial") nuevo.EstadoCompraNombre = "Surtida Parcial.";
                    // The supplier comes from a left join, so both key and name stay unset when
                    // the document has no supplier.
                    if (!(row[12] is DBNull))
                    {
                        if (!String.IsNullOrEmpty(row[12].ToString()))
                        {
                            nuevo.ProveedorClave = int.Parse(row[12].ToString());
                            nuevo.ProveedorNombre = row[13].ToString();
                        }
                    }
                    nuevo.ComentarioTablero = row[14].ToString();
                    // The unboxing cast requires column 18 to arrive as a 64-bit integer. A copy
                    // reference is shown only when the source folio is above zero, for example
                    // "OC" and 15 give "OC15".
                    if ((long)row[18] > 0)
                    {
                        nuevo.SerieFolioCopia = row[17].ToString() + row[18].ToString();
                    }
                    nuevo.AplicadaEnEC = row[19].ToString();

                     
                    lista.Add(nuevo); 
                }
            }

            // The SQL ORDER BY is overridden here: results are sorted by emission date first, then
            // company, branch, type, series and folio.
            var listaOrden = lista.OrderBy(p => p.FechaEmision).ThenBy(p => p.EmpresaClave).ThenBy(p => p.SucursalClave).ThenBy(p => p.TipoComprobanteClave).ThenBy(p => p.Serie).ThenBy(p => p.Folio).ToList();
            return listaOrden;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// "O'Neil" becomes "O''Neil". Null passes through unchanged.
        /// </summary>
        private static string EscaparComillasSql(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Strips every character except digits, commas, whitespace and hyphens, for example "1,
        /// 2;3" becomes "1, 23". Null passes through unchanged.
        /// </summary>
        private static string ListaNumericaSql(string valor)
        {
            return valor == null ? null : Regex.Replace(valor, @"[^0-9,\s\-]", "");
        }
    }
}
