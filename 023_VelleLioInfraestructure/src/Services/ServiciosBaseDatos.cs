/*
 * Checks which invoices marked as cancelled locally are still reported as valid by the SAT
 * consultation web service. ObtenerAuditoriaCfdiCancelados reads candidate rows from tblCFD and
 * builds a Comprobante from each. It asks VerificaEstadoCFDIenSAT about each one: invoices still
 * valid go into the returned list, and the rest are flagged cfdiCanceladoEnSat = 1, all under one
 * transaction. VerificaEstadoCFDIenSAT builds a WCF client over the binding made by
 * obtenerBasicHttpBinding. The other members either pass a company-name lookup to the DAO or run
 * one SQL statement in its own transaction.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Windows.Forms;


using VelleLio.CFD.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using Spring.Objects.Factory;
using System.Text;
using Ionic.Zip;
using System.Security.AccessControl;
using System.Security.Principal;
using Spring.Transaction;
using NHibernate.Classic;
using NHibernate;
using System.ServiceModel;
using System.Xml.XPath;
using System.Xml;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Net.Sockets;
using System.Collections;

#endregion
namespace VelleLio.Infraestructure.Services
{
    public partial class ServiciosBaseDatos: IServiciosBaseDatos
    {
        #region Variables
        /// <summary>
        /// Data access object; ObtenerNombreEmpresa hands its lookup straight to it.
        /// </summary>
        private readonly IBaseDatosDAO _DAO;
        private readonly string path;
        private string _tituloActividadSocket;
        private List<string> _tablasVerificadas;
        private List<string> _tablasEnVerificacion;

        // Variables para el avance de la actividad en curso
        private double _porcentajeActividad;
        private double _porcentajeGlobal;

        private long DirSize;

        #endregion

        #region Descarga de CFDI's



        public string ObtenerNombreEmpresa(string conn, int id)
        {
            // Returns whatever the DAO gives for this connection string and company id, with no
            // checks of its own.
            return _DAO.ObtenerNombreEmpresa(conn, id);
        }
        /// <summary>
        /// Runs the given SQL text as a single statement on a new connection. It commits only if
        /// ExecuteNonQuery returns, so a failure leaves the transaction uncommitted when the
        /// connection is disposed.
        /// </summary>
        private void GuardarComprobanteRecibido(string query, string cadenaConexion)
        {

            using (var conn = new System.Data.SqlClient.SqlConnection(cadenaConexion))
            {
                conn.Open();
                var tran = conn.BeginTransaction();
                var cmd = conn.CreateCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                // CommandTimeout is in seconds, so 900000 is a little over ten days.
                cmd.CommandTimeout = 900000;
                cmd.CommandText = query;
                cmd.Transaction = tran;
                cmd.ExecuteNonQuery();
                tran.Commit();
            }
        }
        public IList<Comprobante> ObtenerAuditoriaCfdiCancelados(string fechaInicio, string fechaFin, string cadenaConexion)
        {
            // The service is looked up by name in the Spring context to reach ObtenerDataTable. It
            // need not be this same instance.
            var ctx = ContextRegistry.GetContext();
            var servicio = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;
            IList<Comprobante> lista =  new List<Comprobante>();
            // Only rows that were sent, have a UUID and are not yet flagged are chosen. Style 112
            // turns fechaCancelacion into yyyymmdd text, so both bounds must be eight-digit
            // yyyymmdd strings and compare as text. Single quotes in them are doubled. A null
            // fechaCancelacion never passes the between test.
            string queryConsultaCfdis = "select id, emisorRFC, receptorRFC, serie, folio, fecha, fechaCancelacion, totalImporte,isnull(uuid,'') from tblCFD with(nolock) " +
                                        "where isnull(cfdiCanceladoEnSat,0) = 0 and isnull(uuid,'') != '' and cfdEnviado = 1 and convert(varchar,fechaCancelacion,112) between '" + (fechaInicio ?? "").Replace("'", "''") + "' and '" + (fechaFin ?? "").Replace("'", "''") + "'";
            
            using (System.Data.SqlClient.SqlConnection conn = new System.Data.SqlClient.SqlConnection(cadenaConexion))
            {
                conn.Open();
                System.Data.SqlClient.SqlTransaction tran = conn.BeginTransaction();
                System.Data.SqlClient.SqlCommand cmd = conn.CreateCommand();
                cmd.Connection = conn;
                cmd.CommandType = System.Data.CommandType.Text;
                cmd.CommandTimeout = 900000;
                cmd.Transaction = tran;
                try
                {
                    // The select goes through ObtenerDataTable with the connection string, not
                    // through conn or tran. Only the flag updates below run inside this
                    // transaction.
                    var dtCfdis = servicio.ObtenerDataTable(cadenaConexion, queryConsultaCfdis);
                    if (dtCfdis != null)
                    {
                        Comprobante comprobante;
                        foreach (System.Data.DataRow row in dtCfdis.Rows)
                        {
                            // Column indexes follow the select order. A null serie becomes null,
                            // and the casts expect id as bigint and the total as decimal.
                            comprobante = new Comprobante()
                            {
                                Id = (long)row[0],
                                Emisor = new Emisor(){Rfc = row[1].ToString()},
                                Receptor = new Receptor(){Rfc = row[2].ToString()},
                                Serie = row[3] == DBNull.Value ? null : row[3].ToString(),
                                Folio = row[4].ToString(),
                                Fecha = (DateTime)row[5],
                                FechaCancelacion = (DateTime)row[6],
                                Total = (decimal)row[7],
                                UUID = row[8].ToString(),
                            };
                            // Each row costs one web service call. A result of true keeps the
                            // invoice in the returned list. A result of false flags it, so later
                            // audits skip it through the cfdiCanceladoEnSat = 0 filter.
                            if (VerificaEstadoCFDIenSAT(comprobante.Emisor.Rfc, comprobante.Receptor.Rfc, comprobante.Total, comprobante.UUID, comprobante.Serie, comprobante.Folio))
                            {
                                lista.Add(comprobante);
                            }
                            else
                            {
                                cmd.CommandText = "update tblcfd set cfdiCanceladoEnSat = 1 where id = " + comprobante.Id;
                                cmd.ExecuteNonQuery();
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any error, including a failed service call, undoes every flag written in
                    // this run before the exception is rethrown.
                    tran.Rollback();
                    throw ex;
                }
                // Commits only after every row has been checked, so the flags land all together or
                // not at all.
                tran.Commit();
            }
            return lista;
        }

        /// <summary>
        /// Regresa true si el CFDI esta vigente, de lo contrario regresa false
        /// </summary>
        public bool VerificaEstadoCFDIenSAT(string rfcEmisor, string rfcReceptor, decimal total, string uuid, string serie, string folio)
        {
            // The name argument is ignored by obtenerBasicHttpBinding; transport security is what
            // makes the HTTPS address usable.
            // The service's address goes through the setting named by its root, as the PAC clients' (e.g. this machine's stand-in over http).
            string direccion = (System.Configuration.ConfigurationManager.AppSettings["https://consultaqr.facturaelectronica.sat.gob.mx"] ?? "https://consultaqr.facturaelectronica.sat.gob.mx") + "/consultacfdiservice.svc?wsdl";
            // An https address gets transport security; any other address, such as one set in the
            // app settings over http, gets none.
            var binding = obtenerBasicHttpBinding("AcuseHttpsEndpoint", direccion.StartsWith("https") ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
            var servicio = new WS_CONSULTA_SAT.ConsultaCFDIServiceClient(binding, new EndpointAddress(direccion));
            // The query carries only the two RFCs, the total and the UUID. The total comes from
            // decimal.ToString() under the current culture.
            string consultaString = string.Format("?re={0}&rr={1}&tt={2}&id={3}",rfcEmisor, rfcReceptor, total.ToString(), uuid);
            WS_CONSULTA_SAT.Acuse acuse = servicio.Consulta(consultaString);
            // Only the exact state "Cancelado" returns false. Any other state text counts as still
            // valid, for example "Vigente" returns true.
            if (acuse.Estado == "Cancelado")
            {
                return false;
            }
            return true;
        }

        private BasicHttpBinding obtenerBasicHttpBinding(string nombre, BasicHttpSecurityMode typeSecurity)
        {
            // Builds the binding in code, so it needs no endpoint entry in the config file.
            BasicHttpBinding binding = new BasicHttpBinding();
            binding.Name = "TimbradoHttpsEndpoint";
            // All four timeouts are ten minutes.
            binding.OpenTimeout = new TimeSpan(00, 10, 00);
            binding.CloseTimeout = new TimeSpan(00, 10, 00);
            binding.ReceiveTimeout = new TimeSpan(00, 10, 00);
            binding.SendTimeout = new TimeSpan(00, 10, 00);
            binding.AllowCookies = false;
            binding.BypassProxyOnLocal = false;
            binding.HostNameComparisonMode = HostNameComparisonMode.StrongWildcard;
            // Buffer, message and reader quotas are all raised to Int32.MaxValue, so large replies
            // are not cut off by default limits.
            binding.MaxBufferSize = Int32.MaxValue;
            binding.MaxBufferPoolSize = Int32.MaxValue;
            binding.MaxReceivedMessageSize = Int32.MaxValue;
            binding.MessageEncoding = WSMessageEncoding.Text;
            binding.TextEncoding = Encoding.UTF8;
            // StreamedResponse streams only the replies; requests are still buffered.
            binding.TransferMode = TransferMode.StreamedResponse;
            binding.UseDefaultWebProxy = true;
            binding.ReaderQuotas = new System.Xml.XmlDictionaryReaderQuotas();
            binding.ReaderQuotas.MaxDepth = Int32.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = Int32.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = Int32.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = Int32.MaxValue;
            binding.Security = new BasicHttpSecurity();
            binding.Security.Mode = typeSecurity;
            binding.Security.Transport = new HttpTransportSecurity();
            // No client or proxy credentials are sent at the transport level.
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            binding.Security.Transport.ProxyCredentialType = HttpProxyCredentialType.None;
            // Mono's BasicHttpMessageSecurity has no public constructor: the one BasicHttpSecurity made is kept.
            // Message credentials only take effect in message-level or mixed security modes; with
            // Transport mode the UserName setting is not applied.
            binding.Security.Message.ClientCredentialType = BasicHttpMessageCredentialType.UserName;
            return binding;
        }

        #endregion
    }
}
