/*
 * Stores and reads the accounting codes of one client, each tied to a company, and passes plain
 * entity persistence through a DAO. GuardarCodigosContables takes a JSON list, deletes all stored
 * rows of the client and inserts each item again, sending raw SQL to the ServiciosBaseDatos object
 * from the Spring context. ObtenerCodigosContables reads the rows back with company and client
 * joined, ordered by company key, and maps them by column position into entities with nested DTOs.
 * Both methods use the current transaction of the session's database, taken from NHibernateHelper
 * through the SessionManager field.
 */
namespace SuperADMINISTRADOR.Web.Models
{
    using VelleLio.Infraestructure.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core;
    using SuperADMINISTRADOR.Core.BusinessInterfaces;
    using SuperADMINISTRADOR.Core.DataInterfaces;
    using System;
    using System.Collections.Generic;
    using System.Data.SqlClient;
    using Spring.Context;
    using Spring.Context.Support;
    using VelleLio.Base.Data;
    using VelleLio.Base.Excepciones;
    using VelleLio.Base.View;
    using System.Web;
    using VelleLio.Base.Utils;

    public class ServiciosCodigosContablesCliente : ServiciosBarraBotones<CodigosContablesCliente, int>, IServiciosCodigosContablesCliente
    {
        private readonly ICodigosContablesClienteDAO _DAO;
        /// <summary>
        /// Supplies currentDataBase, the key used to look up the open transaction in both query
        /// methods.
        /// </summary>
        private SessionManager sm = new SessionManager();
        /// <summary>
        /// Guardar la lista de codigos contables del cliente
        /// </summary>
        /// <param name="Detalles"></param>
        /// <param name="idCliente"></param>
        public void GuardarCodigosContables(string Detalles, int idCliente)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
             IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            // The delete and every insert below are given this same transaction object, so they
            // run inside the work already open for the session's database.
            SqlTransaction objTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // Detalles must be JSON matching ListaCodigosContablesCliente; the loop below reads it
            // as a sequence of CodigosContablesCliente items.
            ListaCodigosContablesCliente lstCodigosContablesClientes = (ListaCodigosContablesCliente)VelleLio.Base.View.JsonManager.ConvertJsonToObject(typeof(ListaCodigosContablesCliente), Detalles);
            string strQuery = "";
            // Removing every row of the client first makes the JSON list replace the stored set;
            // an empty list leaves the client with no codes.
            strQuery = string.Format("delete tblCodigosContablesCliente where idCliente = {0}", idCliente);
            serviciosBaseDatos.ExecuteNonQuery(strQuery, objTransaction);
            foreach (CodigosContablesCliente codigosContablesClientes in lstCodigosContablesClientes)
            {
                codigosContablesClientes.Id = 0;
                // Single quotes are doubled so the value fits inside the quoted literal, e.g. AB'1
                // becomes AB''1; a null code stays null, and string.Format writes null as an empty
                // string, so the column gets ''.
                string codigoContable = codigosContablesClientes.CodigoContable == null ? null : codigosContablesClientes.CodigoContable.Replace("'", "''");
                if (codigosContablesClientes.Id == 0)
                {
                    // idEmpresa comes from each item's Empresa, which must not be null, while
                    // idCliente always comes from the parameter, not from the item.
                    strQuery = string.Format("insert tblCodigosContablesCliente (idEmpresa,idCliente,codigoContable)" +
                        "values ({0},{1},'{2}')",codigosContablesClientes.Empresa.Id,idCliente,codigoContable);
                    serviciosBaseDatos.ExecuteNonQuery(strQuery, objTransaction);
                }
                else
                {
                    strQuery = string.Format("update tblCodigosContablesCliente set idEmpresa = {0}, idCliente = {1}"+
                        ",codigoContable ='{2}' where id = {3}",
                        codigosContablesClientes.Empresa.Id,idCliente, codigoContable,codigosContablesClientes.Id);
                    serviciosBaseDatos.ExecuteNonQuery(strQuery, objTransaction);
                }
            }
        }

        /// <summary>
        /// Obtener la lista de codigos contables del cliente
        /// </summary>
        /// <param name="idCliente"></param>
        public List<CodigosContablesCliente> ObtenerCodigosContables(int idCliente)
        {
            IApplicationContext contexto = ContextRegistry.GetContext();
            IServiciosBaseDatos serviciosBaseDatos = (IServiciosBaseDatos)contexto.GetObject("ServiciosBaseDatos");
            SqlTransaction objTransaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            List<CodigosContablesCliente> CodigosContables = new List<CodigosContablesCliente>();
            System.Data.DataTable dtbOr;
            string strQuery = string.Empty;
            // The eight selected columns are read by position below (0 row id, 1 to 3 company, 4
            // to 6 client, 7 code), so reordering this list means changing those indexes.
            strQuery = string.Format(" " +
                " select ccp.id,e.id,e.clave,e.nombre,c.id,c.clave,c.nombre,ccp.codigoContable"+
                " from tblCodigosContablesCliente ccp " +
                " inner join tblEmpresas as e on e.id  = ccp.idEmpresa " +
                " inner join tblClientes as c on c.id = ccp.idCliente" +
                " where c.id = {0} order by e.clave ", idCliente);
            // Runs under the same transaction as the writes, so it sees rows written earlier in
            // that transaction.
            dtbOr = serviciosBaseDatos.ObtenerDataTable(objTransaction, strQuery);

            // No rows gives an empty list, never null.
            if (dtbOr.Rows.Count > 0)
            {
                CodigosContablesCliente codigoContablecliente;
                foreach (System.Data.DataRow dr in dtbOr.Rows)
                {
                    codigoContablecliente = new CodigosContablesCliente();
                    codigoContablecliente.Id = int.Parse(dr[0].ToString());
                    if (!string.IsNullOrEmpty(dr[0].ToString()))
                    {
                        // Company Clave is parsed as int, so a non-numeric key in tblEmpresas
                        // throws a FormatException.
                        codigoContablecliente.Empresa = new EmpresaDTO
                        {
                            Id = int.Parse(dr[1].ToString()),
                            Clave = int.Parse(dr[2].ToString()),
                            Nombre = dr[3].ToString()
                        };
                    }
                    // Client details come from columns 4 to 6, again with Clave parsed as int.
                    if (!string.IsNullOrEmpty(dr[4].ToString()))
                    {
                        codigoContablecliente.Cliente = new ClienteDTO
                        {
                            Id = int.Parse(dr[4].ToString()),
                            Clave = int.Parse(dr[5].ToString()),
                            Nombre = dr[6].ToString()
                        };
                    }
                    // A NULL code reads back as an empty string, because DBNull converts to ""
                    // with ToString.
                    codigoContablecliente.CodigoContable = dr[7].ToString();
                    
                    CodigosContables.Add(codigoContablecliente);
                }
            }

            return CodigosContables;
        }

        #region *** Extra methods ***

        /// <summary>    
        /// Inicializa una nueva instancia de la clase ServiciosCodigosContablesCliente
        /// </summary>
        /// <param name="dao">Object ICodigosContablesClienteDAO</param>
        public ServiciosCodigosContablesCliente(ICodigosContablesClienteDAO dao)
            : base(dao)
        {
            // The same DAO is handed to the base class and kept here for the typed methods below.
            _DAO = dao;
        }

        /// <summary>
        /// Guarda una entidad CodigosContablesCliente
        /// </summary>
        /// <param name="entity">Objeto CodigosContablesCliente</param>
        /// <returns>Entidad CodigosContablesCliente</returns>
                public CodigosContablesCliente SaveSL(CodigosContablesCliente entity)
        {
 		 	// Writes through the DAO with no company access check before it.
 		 	return _DAO.Save(entity);
        }

        /// <summary>
        /// Guarda una entidad CodigosContablesCliente
        /// </summary>
        /// <param name="entity">Objeto CodigosContablesCliente</param>
        /// <returns>Entidad CodigosContablesCliente</returns>
                public CodigosContablesCliente Save(CodigosContablesCliente entity)
        {
 		 	// Same path as SaveSL: a direct DAO save.
 		 	return _DAO.Save(entity);
        }

        /// <summary>
        /// Encuentra una entidad CodigosContablesCliente
        /// </summary>
        /// <param name="id">Identificador del objeto</param>
        /// <returns>Entidad CodigosContablesCliente</returns>
        public CodigosContablesCliente FindById(int id)
        {
            // Lookup by key, left entirely to the DAO.
            return _DAO.FindById(id);
        }

        /// <summary>
        /// Encuentra todas las entidades CodigosContablesCliente
        /// </summary>
        /// <returns>Lista de Entidades CodigosContablesCliente</returns>
        public IList<CodigosContablesCliente> FindAll()
        {
            // Returns whatever the DAO loads, with no filter by client or company.
            return _DAO.FindAll();
        }

        /// <summary>
        /// Actualiza una entidad CodigosContablesCliente
        /// </summary>
        /// <param name="entity">Objeto CodigosContablesCliente</param>
        /// <returns>Entidad CodigosContablesCliente</returns>
        public CodigosContablesCliente Update(CodigosContablesCliente entity)
        {
            // Update goes straight to the DAO, with no access check.
            return _DAO.Update(entity);
        }
                /// <summary>
        /// Actualiza una entidad CodigosContablesCliente
        /// </summary>
        /// <param name="entity">Objeto CodigosContablesCliente</param>
        /// <returns>Entidad CodigosContablesCliente</returns>
                public CodigosContablesCliente UpdateSL(CodigosContablesCliente entity)
        {
            // Identical to Update: both call _DAO.Update.
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Elimina un objeto CodigosContablesCliente
        /// </summary>
        /// <param name="entity">Objeto CodigosContablesCliente</param>
        public void Delete(CodigosContablesCliente entity)
        {
            // Deletion is done through MakeTransient on the DAO.
            _DAO.MakeTransient(entity);
        }

        #endregion *** Extra methods ***
    }
}
