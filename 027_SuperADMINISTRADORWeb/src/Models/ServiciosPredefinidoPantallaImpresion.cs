using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Data;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.View;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using Spring;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Descripcion breve de ServiciosPredefinidoPantallaImpresion
    /// </summary>
    public class ServiciosPredefinidoPantallaImpresion : ServiciosBarraBotones<Core.PredefinidoPantallaImpresion, int>, IServiciosPredefinidoPantallaImpresion
    {
        /// <summary>
        /// DAO que realiza las operaciones de base de datos correspondiente a predefinidos de pantalla de impresión
        /// </summary>
        private readonly Core.DataInterfaces.IPredefinidoPantallaImpresionDAO _DAO;

        SessionManager sm = new SessionManager();

        /// <summary>
        /// Constructor del objeto Servicios Predefinido Pantalla Impresion
        /// </summary>
        /// <param name="dao">dao que realizará el acceso a la fuente de datos</param>
        public ServiciosPredefinidoPantallaImpresion(Core.DataInterfaces.IPredefinidoPantallaImpresionDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Returns the presets of one screen for one user. idUsuario defaults to 0. The read uses
        /// the current database's open transaction, so it sees changes not yet committed in that
        /// transaction. A null screen name is searched as empty, and quotes in the name are
        /// doubled.
        /// </summary>
        public List<Core.PredefinidoPantallaImpresion> ObtenerPredefinidosPorPantalla(string nombrePantalla, int idUsuario=0)
        {
            List<Core.PredefinidoPantallaImpresion> predefinidos = new List<Core.PredefinidoPantallaImpresion>();
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosBaseDatos servicios = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tx = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            DataTable table = servicios.ObtenerDataTable(tx,string.Format("select id,clave,nombre,predefinidoPantallaJson from tblPredefinidosPantallaImpresion where nombrePantalla = '{0}' and idUsuario = {1};",(nombrePantalla ?? string.Empty).Replace("'", "''"), idUsuario));
            Core.PredefinidoPantallaImpresion predefinido;
            foreach (DataRow row in table.Rows)
            {
                // The row indexes follow the column order of the select above. Pantalla and
                // IdUsuario are copied from the arguments, not read from the row.
                predefinido = new Core.PredefinidoPantallaImpresion()
                {
                    Id = Convert.ToInt32(row[0]),
                    Clave = Convert.ToInt32(row[1]),
                    Nombre = row[2].ToString(),
                    PredefinidoPantallaJson = row[3].ToString(),
                    Pantalla = nombrePantalla,
                    IdUsuario = idUsuario
                };
                predefinidos.Add(predefinido);
            }
            return predefinidos;
        }

        /// <summary>
        /// Método para Servicios de Persistencia:
        /// Actualiza la entidad dentro de la base de datos
        /// </summary>
        /// <param name="entity">entidado in id asignado</param>
        /// <returns>entidad con el id ya asignado</returns>
        public Core.PredefinidoPantallaImpresion Save(Core.PredefinidoPantallaImpresion entity)
        {
            return this.SaveSL(entity);
        }

        /// <summary>
        /// Método para Servicios de Persistencia: mejorado para Silverlight
        /// Actualiza la entidad dentro de la base de datos
        /// </summary>
        /// <param name="entity">entidado in id asignado</param>
        /// <returns>entidad con el id ya asignado</returns>
        public Core.PredefinidoPantallaImpresion SaveSL(Core.PredefinidoPantallaImpresion entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            // The session must hold idEmpresa, or the conversion fails. When access is denied,
            // ERROR0001 is thrown and nothing is saved.
            bool result = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }

            // Every save assigns a new Clave and replaces any value the caller set.
            entity.Clave = Convert.ToInt32(this.ObtenerClaveSiguiente());
            return _DAO.Save(entity);
        }

        private int ObtenerClaveSiguiente()
        {
            // The next key is the Clave of the first entity from BuscarUltimaEntidad plus one.
            // When nothing is found it is 1, so the first preset gets Clave 1.
            int valueNew = 1;
            IList<object> entidades = BuscarUltimaEntidad(0,0);
            if (entidades.Count > 0)
            {
                Core.PredefinidoPantallaImpresion entidad = (Core.PredefinidoPantallaImpresion)entidades[0];
                valueNew = entidad.Clave + 1;
            }
            return valueNew;
        }

        /// <summary>
        /// Método para Servicios de Consulta:
        /// Busca una entidad por su id  dentro del contexto
        /// </summary>
        /// <param name="id">Id de la entidad</param>
        /// <returns>Entidad que coincida con el id especificadoo</returns>
        public Core.PredefinidoPantallaImpresion FindById(int id)
        {
            return this.FindByIdSL(id);
        }

        /// <summary>
        /// Método para Servicios de Consulta: (Mejorado para Silverlight)
        /// Busca una entidad por su id  dentro del contexto
        /// </summary>
        /// <param name="id">Id de la entidad</param>
        /// <returns>Entidad que coincida con el id especificadoo</returns>
        public Core.PredefinidoPantallaImpresion FindByIdSL(int id)
        {
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Método para Servicios de Consulta:
        /// Obtiene todas las entidades que se encuentran en la base de datos
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<Core.PredefinidoPantallaImpresion> FindAll()
        {
            return this.FindAllSL();
        }

        /// <summary>
        /// Método para Servicios de Consulta: (Mejorado para Silverlight)
        /// Obtiene todas las entidades que se encuentran en la base de datos
        /// </summary>
        /// <returns>Listado de entidades</returns>
        public IList<Core.PredefinidoPantallaImpresion> FindAllSL()
        {
            return _DAO.FindAll();
        }

        /// <summary>
        /// Método para Servicios de Persistencia:
        /// Actualiza la entidad dentro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad persitida</returns>
        public Core.PredefinidoPantallaImpresion Update(Core.PredefinidoPantallaImpresion entity)
        {
            return this.UpdateSL(entity);
        }

        /// <summary>
        /// Método para Servicios de Persistencia: (Mejorado para Silverlight)
        /// Actualiza la entidad dentro de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        /// <returns>Entidad persitida</returns>
        public Core.PredefinidoPantallaImpresion UpdateSL(Core.PredefinidoPantallaImpresion entity)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            IServiciosEmpresa servicios = (IServiciosEmpresa)ctx.GetObject("ServiciosEmpresa");
            bool result = servicios.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!result)
            {
                throw new VelleLioException(Mensajes.ERROR0001, 0, "");
            }
            // Update keeps the entity's existing Clave and does not assign a new one.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Método para Servicios de Eliminación:
        /// Elimina la entidad de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public void Delete(Core.PredefinidoPantallaImpresion entity)
        {
            this.DeleteSL(entity);
        }

        /// <summary>
        /// Método para Servicios de Eliminación: (Mejorado para Silverlight)
        /// Elimina la entidad de la base de datos
        /// </summary>
        /// <param name="entity">Entidad a actualizar</param>
        public void DeleteSL(Core.PredefinidoPantallaImpresion entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
