/*
 * Keeps the e-commerce database connection settings through the DAO and uses them to push changes
 * into that external SQL Server database with plain ADO.NET. Each Actualizar method reads the
 * settings with ObtenerConfiguracion and builds a connection string from server, database, user
 * and password. It then opens a connection and runs one parameterized UPDATE. When no settings row
 * exists, these methods return without doing anything. The CRUD members only forward to the DAO.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Base.View;
using VelleLio.Base.Excepciones;
using System.Data.SqlClient;
using System.Web.Configuration;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionBaseDatosEcommerce : ServiciosBarraBotones<ConfiguracionBaseDatosEcommerce, int>, IServiciosConfiguracionBaseDatosEcommerce
    {
        private readonly IConfiguracionBaseDatosEcommerceDAO _DAO;
        public ServiciosConfiguracionBaseDatosEcommerce(IConfiguracionBaseDatosEcommerceDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }
        #region Metodos



        public void ActualizarCotizacionEcommerce(long idSA)
        {
            ConfiguracionBaseDatosEcommerce conf = ObtenerConfiguracion();
            if (conf != null)
            {
                string connectionString = string.Format("Server={0};Database={1};User={2};Password={3};", conf.Servidor, conf.BaseDatos, conf.Usuario, conf.Password);
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    // Stamps the attention date only while it is still null, so repeat calls keep
                    // the first time. For example, calling twice for idSA 15 sets FechaAtencion
                    // once, and the second call matches no row. Connection and SQL errors are not
                    // caught here and reach the caller.
                    SqlCommand cmd = new SqlCommand("update tblCotizaciones set FechaAtencion = GETDATE() where FechaAtencion is null and IdCotizacionSA = @idSA", conn);
                    cmd.Parameters.AddWithValue("@idSA", idSA);
           
                    cmd.ExecuteNonQuery();
                    conn.Close();
                    
                }
            }
        }
        public void ActualizarProductoEcommerce(ArticuloServicio art)
        {
            ConfiguracionBaseDatosEcommerce conf = ObtenerConfiguracion();
            if (conf != null)
            {
                // Unlike the two cotización updates, any exception from connecting or updating is
                // caught and discarded, so this method returns normally either way.
                try
                {
                    string connectionString = string.Format("Server={0};Database={1};User={2};Password={3};", conf.Servidor, conf.BaseDatos, conf.Usuario, conf.Password);
                    using (SqlConnection conn = new SqlConnection(connectionString))
                    {
                        conn.Open();
                        // Rows are matched by SKU against the article's Clave, and every matching
                        // row gets the new Nombre.
                        SqlCommand cmd = new SqlCommand("update tblProductos set Nombre = @nombre where SKU = @sku", conn);
                        // A null Nombre or Clave becomes an empty string so that each parameter
                        // carries a value. A null Clave therefore targets rows whose SKU is empty.
                        cmd.Parameters.AddWithValue("@nombre", (object)art.Nombre ?? string.Empty);
                        cmd.Parameters.AddWithValue("@sku", (object)art.Clave ?? string.Empty);
                        cmd.ExecuteNonQuery();
                        conn.Close();

                    }
                }
                catch { }
            }
        }

        public void ActualizarCotizacionEcommerceFacturada(long idSA, string serieFolioFactura)
        {
            ConfiguracionBaseDatosEcommerce conf = ObtenerConfiguracion();
            if (conf != null)
            {
                string connectionString = string.Format("Server={0};Database={1};User={2};Password={3};", conf.Servidor, conf.BaseDatos, conf.Usuario, conf.Password);
                using (SqlConnection conn = new SqlConnection(connectionString))
                {
                    conn.Open();
                    // There is no null guard here: each call sets Facturada and Ganada to 1 and
                    // Perdida to 0, and overwrites SerieFolioFacturaSA and FechaFacturaSA.
                    SqlCommand cmd = new SqlCommand("update tblCotizaciones set Facturada = 1, Ganada = 1, Perdida = 0, SerieFolioFacturaSA = @serieFolioFactura, FechaFacturaSA = getDate() where IdCotizacionSA = @idSA", conn);
                    cmd.Parameters.AddWithValue("@idSA", idSA);
                    cmd.Parameters.AddWithValue("@serieFolioFactura", (object)serieFolioFactura ?? string.Empty);
                    cmd.ExecuteNonQuery();
                    conn.Close();

                }
            }
        }
       
        #endregion
        #region Save, Update, FindById, FindAll, Delete
      
        public ConfiguracionBaseDatosEcommerce ObtenerConfiguracion()
        {
            // The settings are the first row FindAll returns, or null when there are none. With
            // several rows, which one is used depends on the DAO's ordering.
            return _DAO.FindAll().FirstOrDefault();
        }
        /// <summary>
        /// Remoto
        /// </summary>
        public ConfiguracionBaseDatosEcommerce Save(ConfiguracionBaseDatosEcommerce entity)
        {
            return _DAO.Save(entity);
        }

        public ConfiguracionBaseDatosEcommerce FindById(int id)
        {
            return _DAO.FindById(id);
        }



        public IList<ConfiguracionBaseDatosEcommerce> FindAll()
        {
            return _DAO.FindAll();
        }



        public ConfiguracionBaseDatosEcommerce Update(ConfiguracionBaseDatosEcommerce entity)
        {
            return _DAO.Update(entity);
        }


        public void Delete(ConfiguracionBaseDatosEcommerce entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
