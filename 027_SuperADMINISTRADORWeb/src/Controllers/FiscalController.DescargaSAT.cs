using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    /// <summary>
    /// The tax authority's download screens (015 ctrlBusquedaComprobantes, ctrlBusquedaComprobantesMetaData): the
    /// companies that download their CFDI and the downloaded metadata, as the JSON lists the client reads; the company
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
