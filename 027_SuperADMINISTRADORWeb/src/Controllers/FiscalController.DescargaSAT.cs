using System.Linq;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The tax authority's download screens (015 ctrlDescargarSAT(Fiel), ctrlBusquedaComprobantes, ctrlBusquedaComprobantesMetaData):
    /// the download of a company's CFDI and their conciliation with those stored, the companies that download their CFDI and the downloaded metadata, as the JSON lists the client reads; the company
    /// of a received CFDI's RFC; the end of a session's progress messages.
    /// </summary>
    public partial class FiscalController
    {
        [SessionPerRequestFilter]
        public ActionResult ObtenerEmpresasDescargaSAT()
        {
            IServiciosEmpresa servicios = (IServiciosEmpresa)ContextRegistry.GetContext().GetObject("ServiciosEmpresa");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerEmpresasDescargaSAT()));
        }

        [SessionPerRequestFilter]
        public ActionResult ObtenerMetaData(string fechaInicio, string fFin, int tipoComprobante, decimal importe, string emisorRFC, string emisorNombre,
            string receptorRFC, string receptorNombre, bool cuadrarSat, int estatusDocumento, string uuid)
        {
            IServiciosMetaDataSAT servicios = (IServiciosMetaDataSAT)ContextRegistry.GetContext().GetObject("ServiciosMetaDataSAT");
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(servicios.ObtenerMetaData(fechaInicio, fFin, tipoComprobante, importe, emisorRFC ?? "", emisorNombre ?? "",
                receptorRFC ?? "", receptorNombre ?? "", estatusDocumento, uuid ?? "", cuadrarSat)));
        }

        /// <summary>
        /// The print of the metadata search (015 ctrlBusquedaComprobantesMetaData, the same filters as ObtenerMetaData and the
        /// range's text for the heading): the CFDI it finds, by the report key MetaDataSAT (rptMetaDataSAT).
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ImprimirMetaData(string fechaInicio, string fFin, int tipoComprobante, decimal importe, string emisorRFC, string emisorNombre,
            string receptorRFC, string receptorNombre, bool cuadrarSat, int estatusDocumento, string uuid, string filtroFechas)
        {
            IServiciosMetaDataSAT servicios = (IServiciosMetaDataSAT)ContextRegistry.GetContext().GetObject("ServiciosMetaDataSAT");
            var lista = servicios.ObtenerMetaData(fechaInicio, fFin, tipoComprobante, importe, emisorRFC ?? "", emisorNombre ?? "",
                receptorRFC ?? "", receptorNombre ?? "", estatusDocumento, uuid ?? "", cuadrarSat);
            Session["ImpresionParametros"] = new ParametrosReporteDTO
            {
                Titulo = "METADATA DE COMPROBANTES DEL SAT", TipoReporte = "true", Entidad = "MetaDataSAT", Hql = "", Rango = filtroFechas ?? "",
                ListObject = new System.Collections.Generic.List<object>(lista)
            };
            return new JsonDataResult("{success:true,message:''}");
        }

        /// <summary>
        /// The download of the company's CFDI from the tax authority (015 ctrlDescargarSAT): issued (tipo 1) or received (2)
        /// in the dates given, with the password given or else the company's (claveCIEC); answers "in the authority's
        /// service|already stored|downloaded|0|0", or "ERROR|reason".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarComprobantesSAT(string fechainicio, string fechaFin, int idEmpresa, bool validarEstado, int tipo, int anio, int mes, int dia,
            string rfcEmisor, int tipoCFDI, string ciec, string nombreArchivo, int sobrescribirXML, string uuid)
        {
            return DescargarSAT(fechainicio, fechaFin, idEmpresa, validarEstado, tipo, rfcEmisor, tipoCFDI, ciec, nombreArchivo, sobrescribirXML, uuid, false);
        }

        /// <summary>The same download with the company's e.firma (015 ctrlDescargarSATFiel: FielEmpresas_SAT/ files and password of tblEmpresas).</summary>
        [SessionPerRequestFilter]
        public ActionResult BuscarComprobantesSATFIEL(string fechainicio, string fechaFin, int idEmpresa, bool validarEstado, int tipo, int anio, int mes, int dia,
            string rfcEmisor, int tipoCFDI, string ciec, string nombreArchivo, int sobrescribirXML, string uuid)
        {
            return DescargarSAT(fechainicio, fechaFin, idEmpresa, validarEstado, tipo, rfcEmisor, tipoCFDI, ciec, nombreArchivo, sobrescribirXML, uuid, true);
        }

        /// <summary>
        /// The company's issued CFDI stored here against the tax authority's (015 ctrlConciliacionSAT; dates dd-MM-yyyy), by
        /// kind: Base64 of the JSON list of ResumenConciliacion (numbers and amounts in force and cancelled on each side,
        /// whether they agree and the CFDI that differ), or "ERROR|reason".
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ConciliarSaConSAT(int idEmpresa, string fechaInicio, string fechaFin, string nombreArchivo)
        {
            IServiciosCFD serviciosCFD = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            System.Data.SqlClient.SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            string rfc = "", nombre = "", ciec = "";
            using (var comando = new System.Data.SqlClient.SqlCommand("select rfc, nombre, isnull(claveCIEC, '') from tblEmpresas where id = @id", tran.Connection, tran))
            {
                comando.Parameters.AddWithValue("@id", idEmpresa);
                using (var lector = comando.ExecuteReader())
                {
                    if (!lector.Read())
                        return new JsonDataResult("ERROR|No existe la empresa.");
                    rfc = lector.GetString(0);
                    nombre = lector.GetString(1);
                    ciec = lector.GetString(2);
                }
            }
            try
            {
                var formato = System.Globalization.CultureInfo.InvariantCulture;
                VelleLio.Infraestructure.MetaData.RespuestaMetaData respuesta = serviciosCFD.ConciliarSASAT(System.DateTime.ParseExact(fechaInicio, "dd-MM-yyyy", formato),
                    System.DateTime.ParseExact(fechaFin, "dd-MM-yyyy", formato), rfc, ciec, "", nombreArchivo, Session.SessionID, new string[0]);
                var lista = respuesta.ComprobantesSA.Select((sa, i) =>
                {
                    var sat = respuesta.ComprobantesSAT[i];
                    return new ResumenConciliacion
                    {
                        Cuadra = sa.Cuadra, RfcEmpresa = rfc, EfectoComprobante = sa.TipoComprobante,
                        NumeroVigentes = sa.NumeroRegistrosVigentes, NumeroCancelados = sa.NumeroRegistrosCancelados, ImporteVigentes = sa.ImporteVigentes, ImporteCancelados = sa.ImporteCancelados,
                        NumeroVigentesSAT = sat.NumeroRegistrosVigentes, NumeroCanceladosSAT = sat.NumeroRegistrosCancelados, ImporteVigentesSAT = sat.ImporteVigentes, ImporteCanceladosSAT = sat.ImporteCancelados,
                        ListaErrores = sa.IngresosErrores ?? sa.EgresosErrores ?? sa.TrasladoErrores ?? sa.PagoErrores
                    };
                }).ToList();
                return new JsonDataResult(VelleLio.Base.Security.EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(lista, "")));
            }
            catch (System.Exception ex)
            {
                return new JsonDataResult("ERROR|" + ex.Message);
            }
        }

        private ActionResult DescargarSAT(string fechainicio, string fechaFin, int idEmpresa, bool validarEstado, int tipo, string rfcEmisor, int tipoCFDI,
            string ciec, string nombreArchivo, int sobrescribirXML, string uuid, bool conFiel)
        {
            IServiciosCFD serviciosCFD = (IServiciosCFD)ContextRegistry.GetContext().GetObject("ServiciosCFD");
            System.Data.SqlClient.SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var fechas = new System.Globalization.CultureInfo("es-MX");
            var parametros = new Parametros
            {
                CadenaConexion = System.Convert.ToString(sm.cadenaConexion), Uuid = uuid ?? "", NombreArchivo = nombreArchivo ?? "", TipoCFDI = tipoCFDI,
                ValidarEstado = validarEstado, RfcEmisor = rfcEmisor ?? "", Tipo = tipo == 2 ? enumTipoComprobante.Recibido : enumTipoComprobante.Emitido,
                FechaInicial = System.DateTime.Parse(fechainicio, fechas), FechaFinal = System.DateTime.Parse(fechaFin, fechas), SobrescribirXLM = sobrescribirXML == 1
            };
            using (var comando = new System.Data.SqlClient.SqlCommand("select rfc, isnull(claveCIEC, ''), isnull(nombreFielCer, ''), isnull(nombreFielKey, ''), isnull(contrasenaFiel, '') " +
                "from tblEmpresas where id = @id", tran.Connection, tran))
            {
                comando.Parameters.AddWithValue("@id", idEmpresa);
                using (var lector = comando.ExecuteReader())
                {
                    if (!lector.Read())
                        return new JsonDataResult("ERROR|No existe la empresa.");
                    string carpetaFiel = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "FielEmpresas_SAT");
                    parametros.Rfc = lector.GetString(0);
                    parametros.Contrasena = string.IsNullOrEmpty(ciec) ? lector.GetString(1) : ciec;
                    parametros.Cer = System.IO.Path.Combine(carpetaFiel, lector.GetString(2));
                    parametros.Key = System.IO.Path.Combine(carpetaFiel, lector.GetString(3));
                    parametros.PassKey = lector.GetString(4);
                }
            }
            try
            {
                System.Collections.Generic.IList<Comprobante> comprobantes = conFiel ? serviciosCFD.DescargaMasivaSATConFiel(parametros) : serviciosCFD.DescargaMasivaSAT(parametros);
                int existentes = comprobantes.Count(c => c.ExistenteSASAT == 1);
                return new JsonDataResult(comprobantes.Count + "|" + existentes + "|" + (comprobantes.Count - existentes) + "|0|0");
            }
            catch (System.Exception ex)
            {
                return new JsonDataResult("ERROR|" + ex.Message);
            }
        }

        /// <summary>
        /// The company and branch of a receiver's RFC (015 PopupXmlsAsignados) as "catalogue company|catalogue
        /// branch|company|branch": the company with that RFC, its first branch, and the company and branch whose
        /// catalogues they share (themselves when they share none); 0s when no company has the RFC.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerEmpresaSucursalPorRFC(string rfc)
        {
            System.Data.SqlClient.SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(new VelleLio.Base.View.SessionManager().currentDataBase);
            string mensaje = "0|0|0|0";
            using (var comando = new System.Data.SqlClient.SqlCommand("select top 1 isnull(e.idCodigoCatalogoEmpresa, e.id), isnull(s.idCodigoCatalogoSucursal, s.id), e.id, s.id " +
                "from tblEmpresas e inner join tblSucursales s on s.idEmpresa = e.id where e.rfc = @rfc order by e.clave, s.clave", tran.Connection, tran))
            {
                comando.Parameters.AddWithValue("@rfc", rfc ?? "");
                using (var lector = comando.ExecuteReader())
                {
                    if (lector.Read())
                        mensaje = lector[0] + "|" + lector[1] + "|" + lector[2] + "|" + lector[3];
                }
            }
            return new JsonDataResult("{success:true,message:'" + mensaje + "'}");
        }

        /// <summary>
        /// The situations of the taxpayers of the authority's list (015 ConsultaContribuyentesConOperacionesPresuntamenteInexistentes'
        /// combo), in order, as ConsultaGenerica items numbered from 1.
        /// </summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerSituaciones()
        {
            System.Data.SqlClient.SqlTransaction tran = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            var lista = new System.Collections.Generic.List<SuperADMINISTRADOR.Core.ConsultaGenerica>();
            using (var comando = new System.Data.SqlClient.SqlCommand("select distinct situacion from tblConsultaContribuyente where isnull(situacion, '') <> '' order by situacion", tran.Connection, tran))
            using (var lector = comando.ExecuteReader())
            {
                while (lector.Read())
                {
                    string situacion = lector.GetString(0);
                    lista.Add(new SuperADMINISTRADOR.Core.ConsultaGenerica { Id = lista.Count + 1, Clave = (lista.Count + 1).ToString(), Nombre = situacion, ClaveNombre = situacion });
                }
            }
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(lista, ""));
        }

        /// <summary>
        /// Ends the reading of the session's progress messages (015 SocketService): the session's last message
        /// (SocketsMessages/&lt;sessionid&gt;.txt, VelleLio.Base.Sockets.CFSocketServer) is removed.
        /// </summary>
        public ActionResult LimparSocket()
        {
            string archivo = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "SocketsMessages", Session.SessionID + ".txt");
            if (System.IO.File.Exists(archivo))
                System.IO.File.Delete(archivo);
            return new JsonDataResult("{success:true}");
        }
    }
}
