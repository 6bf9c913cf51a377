/*
 * Provides the service operations for TipoPoliza records. Save, update, lookup-by-key and listing
 * go through the injected DAO. BuscarPorId, ObtenerIniciaNumeracion and Delete instead resolve the
 * "ServiciosBaseDatos" object from the Spring context and run raw SQL. That SQL runs inside the
 * current transaction of the database named by the session manager field sm. Both save methods run
 * the inherited ExisteEntidadPorClave check first and let anything it throws propagate, so nothing
 * is saved in that case. Delete is refused while captured policies still reference the type, and
 * FindAll returns types ordered by OrdenPresentarCombo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data.SqlClient;
using System.Data;
using VelleLio.Base.Data;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoPoliza : ServiciosBarraBotones<TipoPoliza, int>, IServiciosTipoPoliza
    {
        private readonly ITipoPolizaDAO _DAO;
        /// <summary>
        /// Its currentDataBase value selects which database's current transaction the raw SQL in
        /// this class joins.
        /// </summary>
        VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosTipoPoliza(ITipoPolizaDAO dao) : base(dao)
    {
      _DAO = dao;
    }

        // Solo busca el tipo de poliza y regresa el tipo de poliza con las propiedades: Id, clave y nombre.
        public TipoPoliza BuscarPorId(int idTipoPoliza)
        {
            // This placeholder is returned unchanged when no row matches, so an unknown id yields
            // a TipoPoliza carrying only the requested Id rather than null.
            TipoPoliza tipoPoliza = new TipoPoliza { Id = idTipoPoliza };

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // The isnull calls turn NULL observations into an empty string and NULL numeric or
            // flag columns into 0. This lets the Convert calls below avoid DBNull values.
            string consulta = @"select top 1 tp.id,tp.clave,tp.nombre,tp.idClasePoliza,tp.iniciaNumeraciones,isnull(tp.observaciones,''),isnull(tp.idPersona,0),isnull(tp.ordenPresentarCombo,0),isnull(tp.ocultar,0)
                                    from tblTiposPolizas tp with(NOLOCK) 
                                    where tp.id = " + idTipoPoliza.ToString() + ""; ;
            DataTable dt = servbd.ObtenerDataTable(tr, consulta);

            if (dt.Rows.Count > 0)
            {
                DataRow dr = dt.Rows[0];
                // Columns are read by position, so any change to the select list order must be
                // mirrored in these indexes.
                tipoPoliza = new TipoPoliza
                    {
                        Id = idTipoPoliza,
                        Clave = dr[1].ToString(),
                        Nombre = dr[2].ToString(),
                        ClasePoliza = new ClasePoliza { Id = System.Convert.ToInt32(dr[3]) },
                        IniciaNumeracion = System.Convert.ToInt32(dr[4]),
                        Observaciones = dr[5].ToString(),
                        OrdenPresentarCombo = System.Convert.ToInt32(dr[7]),
                        Ocultar = System.Convert.ToBoolean(dr[8])
                    };
            }

            return tipoPoliza;
        }

        /// <summary>
        /// Builds an in-memory TipoPoliza from Id, Clave, Nombre and IniciaNumeracion without
        /// reading or writing the database.
        /// </summary>
        public TipoPoliza ObtenerTipoPoliza(int Id, string Clave, string Nombre, int IniciaNumeracion, string fecha_alta, string fecha_baja, string fecha_cambio, string comentarios)
        {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosUsuario userservice = (IServiciosUsuario)ctx.GetObject("ServiciosUsuario");

            return new TipoPoliza
            {
              Id = Id,
              Clave = Clave,
              Nombre = Nombre,
              IniciaNumeracion = IniciaNumeracion
            };
        }

        /// <summary>
        /// Regresa la clave del inicio de numeración
        /// </summary>
        /// <param name="idTipoPoliza">Id del tipo de la póliza</param>
        /// <returns>int</returns>
        public int ObtenerIniciaNumeracion(int idTipoPoliza)
        {

            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");

            // The scalar is unboxed directly to int, so the iniciaNumeraciones value must come
            // back as an Int32 for the cast to succeed.
            return (int)servbd.ExecuteScalar(NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase), @"select iniciaNumeraciones from tblTiposPolizas with(nolock) where id = " + idTipoPoliza);

        }

        /// <summary>
        /// Regresa el Tipo de Poliza por la clave proporcionada.
        /// </summary>
        /// <param name="clave">Clave del tipo de poliza</param>
        /// <returns>Tipo de Poliza</returns>
        public TipoPoliza BuscarPorClave(string clave)
        {
            TipoPoliza tipoPoliza = new TipoPoliza();

            // Doubling single quotes keeps the key inside the quoted HQL literal, and a null key
            // is searched as an empty string.
            string claveSegura = (clave ?? string.Empty).Replace("'", "''");
            var lista = ((ITipoPolizaDAO)_DAO).FindObjectsByQuery(string.Format("from TipoPoliza as tp where tp.Clave = '{0}'", claveSegura), 1).Cast<TipoPoliza>().ToList();

            if (lista.Count > 0)
            {
                // When nothing matches, a new empty TipoPoliza is returned instead of null, so
                // callers must check its fields rather than test for null.
                tipoPoliza = lista[0];
            }

            return tipoPoliza;

        }

        /// <summary>
        /// If the inherited key check throws, the DAO Save is never reached.
        /// </summary>
        public TipoPoliza Save(TipoPoliza entity)
        {
            string[] claves = new string[1] { "Clave" };
            ExisteEntidadPorClave(claves, entity.Clave);
            return ((ITipoPolizaDAO)_DAO).Save(entity);
        }

        /// <summary>
        /// Follows exactly the same key-check and save path as Save.
        /// </summary>
        public TipoPoliza SaveSL(TipoPoliza entity)
        {
            string[] claves = new string[1] { "Clave" };
            ExisteEntidadPorClave(claves, entity.Clave);

            return ((ITipoPolizaDAO)_DAO).Save(entity);
        }

        public TipoPoliza Update(TipoPoliza entity)
    {
      return ((ITipoPolizaDAO)_DAO).Update(entity);
    }

        public TipoPoliza UpdateSL(TipoPoliza entity)
    {
      return ((ITipoPolizaDAO)_DAO).Update(entity);
    }

    public void Delete(TipoPoliza entity)
    {
            IApplicationContext ctx = ContextRegistry.GetContext();
            IServiciosBaseDatos servbd = (IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SqlTransaction tr = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Any count above zero in tblCapturasPoliza for this type stops the delete with an
            // exception before MakeTransient runs.
            var count = Convert.ToInt32(servbd.ExecuteScalar(tr, "select count(id) from tblCapturasPoliza where idTipoPoliza = " + entity.Id + "; "));
            if (count > 0)
            {
                throw new Exception("No se puede Eliminar por exiten Pólizas que usan este tipo de Pólizas.");
            }
         ((ITipoPolizaDAO)_DAO).MakeTransient(entity);
    }

    public TipoPoliza FindById(int id)
    {
      return ((ITipoPolizaDAO)_DAO).FindById(id);
    }

    public IList<TipoPoliza> FindAll()
    {
            var x = ((ITipoPolizaDAO)_DAO).FindAll();
            // Every type is loaded, then sorted in memory; OrderBy is stable, so types sharing an
            // OrdenPresentarCombo keep the DAO's order.
            var z =  x.OrderBy(p => p.OrdenPresentarCombo).ToList();
            return z;
    }
  }
}
