using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Web;
using System.Web.Services;
using System.Xml;
using NHibernate;
using NHibernate.Context;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base;
using VelleLio.Base.Data;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Api
{
    /// <summary>
    /// The central server's side of an offline branch's synchronization (the WS_SINCRO contract): the operations the
    /// branch calls from Configuracion/ActualizarClientesComprobantesOffline (its customers and sales made offline), each
    /// on the company database that baseDatos names (the branch's setting currentDataBase: the database's .config file
    /// name, or its company name, as the registered databases list them).
    /// </summary>
    [WebService(Namespace = "http://tempuri.org/")]
    [WebServiceBinding(ConformsTo = WsiProfiles.BasicProfile1_1)]
    [ToolboxItem(false)]
    public class SincronizarService : System.Web.Services.WebService
    {
        /// <summary>
        /// Saves the customers the branch changed or created offline (a JSON list of Cliente): a customer of the same key
        /// is updated (with its address), another one is added; both are marked updated from offline (actualizadoOffline).
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void ActualizaCliente(string jsonCliente, string baseDatos)
        {
            string strBaseDeDatos = AbrirBaseDatos(baseDatos);
            try
            {
                // Kept as the branch saved them (its customer screen's rules ran there): through the data access, not the screen's save.
                IClienteDAO clientes = (IClienteDAO)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ClienteDAO");
                ISession sesion = NHibernateHelper.Instance.GetSessionFrom(strBaseDeDatos);
                foreach (Cliente cliente in (List<Cliente>)JsonManager.ConvertJsonToObject(typeof(List<Cliente>), jsonCliente))
                {
                    object[] ids = sesion.CreateQuery("select c.Id, d.Id from Cliente c left join c.Direccion d where c.Clave = :clave")
                        .SetParameter("clave", cliente.Clave).SetMaxResults(1).UniqueResult<object[]>();
                    cliente.ModificadoOffline = false;
                    cliente.ActualizadoOffline = true;
                    cliente.Id = ids == null ? 0 : (int)ids[0];
                    if (cliente.Direccion != null)
                        cliente.Direccion.Id = ids == null || ids[1] == null ? 0 : (int)ids[1];
                    if (ids == null)
                        clientes.Save(cliente);
                    else
                        clientes.Update(cliente);
                }
                NHibernateHelper.Instance.CommitTransactionOn(strBaseDeDatos);
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(strBaseDeDatos);
                throw;
            }
        }

        /// <summary>
        /// Adds a sale the branch made offline (the JSON of one Venta) through ServiciosVenta.AgregarComprobanteOffline;
        /// answers the folio it has here, which the branch keeps as folioGenerado.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public long AgregarComprobante(string jsonVentas, string baseDatos)
        {
            string strBaseDeDatos = AbrirBaseDatos(baseDatos);
            try
            {
                IServiciosVenta servicios = (IServiciosVenta)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosVenta");
                Venta venta = servicios.AgregarComprobanteOffline((Venta)JsonManager.ConvertJsonToObject(typeof(Venta), jsonVentas));
                NHibernateHelper.Instance.CommitTransactionOn(strBaseDeDatos);
                return venta.Folio;
            }
            catch
            {
                NHibernateHelper.Instance.RollbackTransactionOn(strBaseDeDatos);
                throw;
            }
        }

        /// <summary>
        /// The catalogues an offline branch downloads (ServiciosBaseDatos.SincronizarCatalogos: each part's tables replace
        /// the branch's tables of the same name, column by column), split by subject: 1 the companies, branches and their
        /// settings; 2 users and profiles; 3 series, payment forms and methods, currencies, taxes and the SAT keys; 4 the
        /// articles and their classes, units and accounts; 5 the price lists; 6 the customers and the addresses.
        /// </summary>
        static readonly string[][] Partes =
        {
            new[] { "tblEmpresas", "tblSucursales", "tblConfiguracionGlobal" },
            new[] { "tblPerfiles", "tblPerfilesMenus", "tblUsuarios", "tblUsuarioSucursales" },
            new[] { "tblSeriesFoliosDocumentos", "tblFormasPago", "tblMetodosPago", "tblMonedas", "tblTiposCambio", "tblImpuestosVentasCompras", "tblc_FormaPago", "tblc_UsoCFDI", "tblc_RegimenFiscal" },
            new[] { "tblArticulos", "tblLineas", "tblCategoriasArticulos", "tblClasesArticulo", "tblUnidadesMedida", "tblTiposUnidadesMedida", "tblCuentasInventario", "tblCuentasVentas", "tblArticuloImpuestosAplicables" },
            new[] { "tblTiposListasDePrecio", "tblListaDePrecios", "tblMantenimientoDetalleDeListaDePrecio" },
            new[] { "tblClientes", "tblDirecciones", "tblTiposCondicionesPago" }
        };

        [WebMethod(EnableSession = true)]
        public DataSet ObtenerCatalogosParte1(string password, string baseDatos, int count) { return ObtenerCatalogos(0, password, baseDatos); }
        [WebMethod(EnableSession = true)]
        public DataSet ObtenerCatalogosParte2(string password, string baseDatos, int count) { return ObtenerCatalogos(1, password, baseDatos); }
        [WebMethod(EnableSession = true)]
        public DataSet ObtenerCatalogosParte3(string password, string baseDatos, int count) { return ObtenerCatalogos(2, password, baseDatos); }
        [WebMethod(EnableSession = true)]
        public DataSet ObtenerCatalogosParte4(string password, string baseDatos, int count) { return ObtenerCatalogos(3, password, baseDatos); }
        [WebMethod(EnableSession = true)]
        public DataSet ObtenerCatalogosParte5(string password, string baseDatos, int count) { return ObtenerCatalogos(4, password, baseDatos); }
        [WebMethod(EnableSession = true)]
        public DataSet ObtenerCatalogosParte6(string password, string baseDatos, int count) { return ObtenerCatalogos(5, password, baseDatos); }

        /// <summary>
        /// A part's tables, whole (the branch always sends count 0), each DataTable named as its table. The password is
        /// the branch's appSetting SincronizacionPassword, which must equal this server's (both empty when unset).
        /// </summary>
        DataSet ObtenerCatalogos(int parte, string password, string baseDatos)
        {
            if ((password ?? "") != (System.Configuration.ConfigurationManager.AppSettings["SincronizacionPassword"] ?? ""))
                throw new UnauthorizedAccessException("La contraseña de sincronización no es válida.");
            DataSet catalogos = new DataSet("Catalogos");
            using (SqlConnection conexion = new SqlConnection(LeerNHConfig(BuscarBaseDatos(baseDatos))))
            {
                foreach (string tabla in Partes[parte])
                    new SqlDataAdapter("select * from " + tabla + " with(nolock)", conexion).Fill(catalogos, tabla);
            }
            return catalogos;
        }

        /// <summary>
        /// The branch's note after a download (its name and time, yyyyMMdd HH:mm:ss), kept in tblUltimaActualizacionSucursal,
        /// which Configuracion/ObtenerActualizacionesSucursales lists.
        /// </summary>
        [WebMethod(EnableSession = true)]
        public void GuardarBitacoraActualizacion(string nombresucursal, string baseDatos, string fecha)
        {
            using (SqlConnection conexion = new SqlConnection(LeerNHConfig(BuscarBaseDatos(baseDatos))))
            using (SqlCommand comando = new SqlCommand("insert into tblUltimaActualizacionSucursal (nombreSucursal, fechaUltimaActualizacion) values (@nombre, @fecha)", conexion))
            {
                comando.Parameters.AddWithValue("@nombre", nombresucursal ?? "");
                comando.Parameters.AddWithValue("@fecha", DateTime.ParseExact(fecha, "yyyyMMdd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture));
                conexion.Open();
                comando.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// Puts the named company database in this request's session (as Api/Movil/GpsTrack does) and opens its
        /// transaction; answers its configuration file's name. An unknown name is refused.
        /// </summary>
        private string AbrirBaseDatos(string baseDatos)
        {
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            string strBaseDeDatos = BuscarBaseDatos(baseDatos);
            string cadenaConexion = LeerNHConfig(strBaseDeDatos);
            HttpContext.Current.Session["currentDataBase"] = strBaseDeDatos;
            HttpContext.Current.Session["cadenaConexion"] = cadenaConexion;
            HttpContext.Current.Session["idBaseDatos"] = serviciosBaseDatos.ObtenerBaseDatosId(cadenaConexion);
            if (HttpContext.Current.Session["idEmpresa"] == null) HttpContext.Current.Session["idEmpresa"] = 0;
            if (HttpContext.Current.Session["idSucursal"] == null) HttpContext.Current.Session["idSucursal"] = 0;

            NHibernateHelper.Instance.BeginTransactionOn(strBaseDeDatos);
            CurrentSessionContext.Bind(NHibernateHelper.Instance.GetSessionFrom(strBaseDeDatos));
            return strBaseDeDatos;
        }

        /// <summary>The configuration file's name of the registered database that baseDatos names; an unknown name is refused.</summary>
        private string BuscarBaseDatos(string baseDatos)
        {
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)Spring.Context.Support.ContextRegistry.GetContext().GetObject("ServiciosBaseDatos");
            string strBaseDeDatos = "";
            foreach (XmlNode empresa in serviciosBaseDatos.ListaBasesDatos().GetElementsByTagName("BdNueva"))
            {
                if (empresa.SelectSingleNode(".//factoryConfigPath").InnerText == baseDatos || empresa.SelectSingleNode(".//nombreEmpresa").InnerText == baseDatos)
                {
                    strBaseDeDatos = empresa.SelectSingleNode(".//factoryConfigPath").InnerText;
                    break;
                }
            }
            if (string.IsNullOrEmpty(baseDatos) || strBaseDeDatos == "")
                throw new ArgumentException("No existe la base de datos " + baseDatos + " en el servidor.");
            return strBaseDeDatos;
        }

        /// <summary>
        /// The connection string of the database's configuration file (as GpsTrack reads it), from the web app's Config
        /// folder, where ServiciosBaseDatos registers it (pathSettings' SystemUrl is the app's address, no folder).
        /// </summary>
        private string LeerNHConfig(string strBaseDeDatos)
        {
            string content = EncryptionHelper.Base64Decode(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config", strBaseDeDatos)));
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.LoadXml(content);
            XmlNode property = xmlDocument.SelectSingleNode(@"/*[local-name()='hibernate-configuration']/*[local-name()='session-factory']/*[local-name()='property'][@name='connection.connection_string']");
            return property == null ? "" : property.InnerText;
        }
    }
}
