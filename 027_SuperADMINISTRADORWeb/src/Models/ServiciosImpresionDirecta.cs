/*
 * Reads and flags rows of the direct-print table tblImpresionDirecta, alongside the usual CRUD
 * entry points. ObtenerComprobantes appends filters to the _select prefix and runs the SQL through
 * the ServiciosBaseDatos service inside the current transaction for the session's database. It
 * then maps each row with ObtenerEntidad. MarcarImpresa sets a row's printed flag, so later
 * ObtenerComprobantes calls skip it. The CRUD methods forward to SL methods backed by the injected
 * DAO, and Save and Update first validate access for the session's company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Transactions;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using IsolationLevel = System.Data.IsolationLevel;
using Spring.Context.Support;
using VelleLio.CFDI.Core;
using VelleLio.Base;
using System.Data.SqlClient;
using VelleLio.Base.Data;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Data;
namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosImpresionDirecta : ServiciosBarraBotones<ImpresionDirecta, Int64>, IServiciosImpresionDirecta  {
        private readonly IImpresionDirectaDAO _DAO;

        /// <summary>
        /// Supplies currentDataBase, which selects the open transaction that the raw SQL runs in.
        /// </summary>
        private VelleLio.Base.View.SessionManager sm = new VelleLio.Base.View.SessionManager();

        /// <summary>
        /// Column order here is the index order ObtenerEntidad reads, 0 to 6. The isnull calls turn
        /// NULL text into empty strings, and where 1=1 lets filters be appended as " and ..."
        /// clauses.
        /// </summary>
        private string _select = @" select i.id ,i.idUsuario ,i.ruta ,i.impresa ,isnull(i.impresora,'') ,isnull(i.logotipo,'') ,isnull(i.razonado,'') from tblImpresionDirecta i where 1=1 ";
        public ServiciosImpresionDirecta(IImpresionDirectaDAO dao) : base(dao) {
            this._DAO = dao;
        }

        public List<ImpresionDirecta> ObtenerComprobantes(int idUsuario = 0)
        {

            List<ImpresionDirecta> list1 = new List<ImpresionDirecta>();
            var appContext = ContextRegistry.GetContext();

            var servicesbd = (IServiciosBaseDatos)appContext.GetObject(@"ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // Only rows not yet printed are returned.
            string where = " and i.impresa = 0 ";

            // With 0 or less, the user filter is skipped and unprinted rows for all users come
            // back. With idUsuario = 5, the query ends with " and i.impresa = 0  and i.idUsuario =
            // 5 ".
            if (idUsuario > 0)
                where += string.Format(" and i.idUsuario = {0} ", idUsuario);

            DataTable dt = servicesbd.ObtenerDataTable(transaction, _select + where);

            ImpresionDirecta entidad;
            // An empty result yields an empty list, not null.
            foreach (DataRow row in dt.Rows)
            {
                entidad = this.ObtenerEntidad(row);
                list1.Add(entidad);
            }
            return list1;
        }

        public void MarcarImpresa(long id)
        {
            var appContext = ContextRegistry.GetContext();

            var servicesbd = (IServiciosBaseDatos)appContext.GetObject(@"ServiciosBaseDatos");
            SqlTransaction transaction = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());

            // This uses the same current transaction that ObtenerComprobantes reads through. Once
            // impresa is 1, the row no longer matches the impresa = 0 filter.
            servicesbd.ExecuteNonQuery("update tblImpresionDirecta set impresa=1 where id = " + id + "; ", transaction);
        }

        private ImpresionDirecta ObtenerEntidad(DataRow dr)
        {
            // id, idUsuario and impresa have no isnull in _select, so a NULL in any of them makes
            // Convert throw InvalidCastException.
            ImpresionDirecta dispersion = new ImpresionDirecta
            {
                Id = Convert.ToInt64(dr[0]),
                IdUsuario = Convert.ToInt32(dr[1]),
                Ruta = dr[2].ToString(),
                Impresa = Convert.ToBoolean(dr[3]),
                Impresora = dr[4].ToString(),
                Logotipo = dr[5].ToString(),
                Razonado = dr[6].ToString()
            };
            return dispersion;
        }

        public ImpresionDirecta Save(ImpresionDirecta entity) {
            return SaveSL(entity);
        }
        public ImpresionDirecta SaveSL(ImpresionDirecta entity)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesbd = (IServiciosEmpresa)appContext.GetObject(@"ServiciosEmpresa");
            // A false result throws ERROR0001 with code 0 before the DAO is touched.
            var results = servicesbd.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!results)
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            
            return _DAO.Save(entity);
        }
        public ImpresionDirecta FindById(System.Int64 id) {
            return FindByIdSL(id);
        }
        public ImpresionDirecta FindByIdSL(System.Int64 id)
        {
            return _DAO.FindById(id);
        }
        public IList<ImpresionDirecta> FindAll() {
            return FindAllSL();
        }
        public IList<ImpresionDirecta> FindAllSL()  {
            return _DAO.FindAll();
        }
        public ImpresionDirecta Update(ImpresionDirecta entity) {
            return UpdateSL(entity);
        }
        public ImpresionDirecta UpdateSL(ImpresionDirecta entity)
        {
            var appContext = ContextRegistry.GetContext();
            var servicesbd = (IServiciosEmpresa)appContext.GetObject(@"ServiciosEmpresa");
            var results = servicesbd.ValidarAcceso(Convert.ToInt32(HttpContext.Current.Session["idEmpresa"].ToString()), 0, false);
            if (!results)
                throw new VelleLioException(Mensajes.ERROR0001, 0);
            
            return _DAO.Update(entity);
        }
        public void Delete(ImpresionDirecta entity) {
            DeleteSL(entity);
        }
        public void DeleteSL(ImpresionDirecta entity)
        {
                _DAO.MakeTransient(entity);
        }
        
    }
}
