/*
 * Handles DispersiondePagosPorDestino records and computes the next dispersal key for a company
 * and branch. Writes go ahead only after the company in the web session passes an access check
 * through the ServiciosEmpresa object taken from the Spring context. Save and SaveSL run the same
 * steps: access check, then key check, then DAO save. Update and UpdateSL do the same but skip the
 * key check, while reads and deletes go straight to the DAO.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDispersiondePagosPorDestino : ServiciosBarraBotones<DispersiondePagosPorDestino, int>, IServiciosDispersiondePagosPorDestino
    {
        private readonly IDispersiondePagosPorDestinoDAO _DAO;
        /// <summary>
        /// Per-instance session manager; its currentDataBase picks the database whose current
        /// transaction the key query runs in.
        /// </summary>
        SessionManager sm = new SessionManager();
        public ServiciosDispersiondePagosPorDestino(IDispersiondePagosPorDestinoDAO dao) : base(dao) { _DAO = dao; }
        #region Clave Dispersion
        /// <summary>
        /// Returns one more than the highest stored Clave for the given company and branch, or 1
        /// when that pair has no rows. It only reads, so the returned key is not reserved.
        /// </summary>
        public int ObtenerSiguienteClaveDispersion(int idEmpresa, int idSucursal)
        {

            var claveManual = 1;
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosBaseDatos servicioBase = (IServiciosBaseDatos)context.GetObject("ServiciosBaseDatos");
            // The query joins the NHibernate transaction already open for the session's database,
            // so it runs inside that transaction's work.
            SqlTransaction Trans = NHibernateHelper.Instance.GetCurrentTransaction(sm.currentDataBase.ToString());
            // isnull turns the no-row case into the string '0', and the result is read as text so
            // that both cases go through the checks below.
            var objClaveManual = servicioBase.ExecuteScalar(Trans, "select isnull((select top 1 dppd.clave from tblDispersiondePagosPorDestino dppd with(nolock) where dppd.idEmpresa = " + idEmpresa + "  and  dppd.idSucursal = " + idSucursal + "  order by dppd.clave desc),'0');").ToString();
            if (!string.IsNullOrEmpty(objClaveManual))
            {
                if (objClaveManual == "0")
                {
                    claveManual = 1;
                }
                else
                {
                    // Example: if the top Clave for company 3, branch 1 is 41, the scalar is "41"
                    // and the method returns 42.
                    claveManual = int.Parse(objClaveManual) + 1;
                }
            }
            return claveManual;
        }
        #endregion
        #region Guardar
        public DispersiondePagosPorDestino Save(DispersiondePagosPorDestino entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be set. Its text is converted to int and passed with 0 to
            // ValidarAcceso, and a false result throws ERROR0001 before anything is written.
            var empresaAcceso = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!empresaAcceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            string[] nombres = { "Clave" };
            // Clave is checked for duplicates only after access passes; if the check throws, the
            // entity is not saved.
            ExisteEntidadPorClave(nombres, entity.Clave);
            return this._DAO.Save(entity);
        }
        public DispersiondePagosPorDestino SaveSL(DispersiondePagosPorDestino entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var empresaAcceso = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!empresaAcceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            string[] nombres = { "Clave" };
            ExisteEntidadPorClave(nombres, entity.Clave);

            return this._DAO.Save(entity);
        }
        #endregion
        #region Consultar
        public DispersiondePagosPorDestino FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<DispersiondePagosPorDestino> FindAll()
        {
            return this._DAO.FindAll();
        }
        /// <summary>
        /// Property lookups go to the DAO without the session access check that Save and Update
        /// apply.
        /// </summary>
        public IList<DispersiondePagosPorDestino> FindAllByProperties(string[] fields, object[] values)
        {
            return this._DAO.FindAllByProperties(fields, values);
        }
        #endregion
        #region Actualizar
        public DispersiondePagosPorDestino Update(DispersiondePagosPorDestino entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var empresaAcceso = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!empresaAcceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            // Update checks access but not Clave, so a changed key is not compared against other
            // rows here.
            return this._DAO.Update(entity);
        }
        public DispersiondePagosPorDestino UpdateSL(DispersiondePagosPorDestino entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var empresaAcceso = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!empresaAcceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            return this._DAO.Update(entity);
        }
        #endregion 
        #region Eliminar
        public void Delete(DispersiondePagosPorDestino entity)
        {
            // Deletion has no access check, unlike Save and Update.
            this._DAO.MakeTransient(entity);
        }
        #endregion 
    }

}
