/*
 * Gives DAO-backed save, update, lookup, list and delete for TipoDocumento. It also runs a raw SQL
 * query that builds lightweight TipoDocumento objects for the comprobante series of one company
 * branch. The query path skips the DAO: it gets the database service from the Spring context,
 * passes the NHibernate transaction that is current for the session's database, and maps each
 * returned row by column position. Save runs the inherited Clave check before inserting.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoDocumento : ServiciosBarraBotones<TipoDocumento, int>, SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosTipoDocumento
    {
        private ITipoDocumentoDAO _DAO;
        /// <summary>
        /// Per-instance session manager; its currentDataBase picks whose current transaction the
        /// query is given.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        public ServiciosTipoDocumento(ITipoDocumentoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// metodo para obtener los tipos de comprobantes
        /// </summary>
        public IList<TipoDocumento> ObtenerTiposdeComprobantesMovil(int idEmpresa, int idSucursal, int idUsuario)
        {
            Spring.Context.IApplicationContext ctx = Spring.Context.Support.ContextRegistry.GetContext();
            VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos serv_bd = (VelleLio.Infraestructure.Core.BusinessInterfaces.IServiciosBaseDatos)ctx.GetObject("ServiciosBaseDatos");
            SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal serv_sucu = (SuperADMINISTRADOR.Core.BusinessInterfaces.IServiciosSucursal)ctx.GetObject("ServiciosSucursal");
            // The query is handed the transaction already current for that database rather than
            // opening one of its own.
            var trans = VelleLio.Base.Data.NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            IList<TipoDocumento> lista = new List<TipoDocumento>();
            var sql = "";
            // Yields one row per series joined to a matching comprobante type, so a type with
            // several series in the branch appears several times, once per serie. idEmpresa and
            // idSucursal are formatted into the text as numbers.
            sql = string.Format(@"select  tcv.id, tcv.clave, tcv.nombre, tcv.idCuentaInventario, tcv.idConceptoInventario, ser.serie  
                                        from tblSeriesFoliosDocumentos ser    
                                        inner join tblTiposComprobantesVentas tcv on tcv.id = ser.idTipoDocto   
                                        inner join tblTiposDocumentos tdv on tdv.id = tcv.idComprobanteTipo 
                                        where tdv.clave in (19,21,23,24,30) and  ser.idEmpresa = {0} and ser.idSucursal = {1}  ", idEmpresa, idSucursal);
            System.Data.DataTable dt = serv_bd.ObtenerDataTable(trans, sql);
            // With no rows the method returns an empty list, never null.
            if (dt.Rows.Count > 0)
            {
                TipoDocumento tdoc;
                foreach (System.Data.DataRow dr in dt.Rows)
                {
                    tdoc = new TipoDocumento();
                    // Columns are read by position: 0 id, 1 clave, 2 nombre, 5 serie. A NULL id or
                    // clave turns into an empty string, and int.Parse then throws FormatException.
                    tdoc.Id = int.Parse(dr[0].ToString());
                    tdoc.Clave = int.Parse(dr[1].ToString());
                    tdoc.Nombre = dr[2].ToString();
                    // DatoExtra carries the serie from the joined series row, not a value of the
                    // type itself.
                    tdoc.DatoExtra = dr[5].ToString();                 
                    lista.Add(tdoc);
                }
            }
            return lista;
        }


        public TipoDocumento Save(TipoDocumento entity)
        {
            // If the Clave check throws, the insert is skipped.
            ExisteEntidadPorClave(new[] { "Clave" }, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoDocumento Update(TipoDocumento entity)
        {
            return _DAO.Update(entity);
        }

        public TipoDocumento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoDocumento> FindAll()
        {
            return _DAO.FindAll();
        }

        public void Delete(TipoDocumento entity)
        {
            _DAO.MakeTransient(entity);
        }

    }
}
