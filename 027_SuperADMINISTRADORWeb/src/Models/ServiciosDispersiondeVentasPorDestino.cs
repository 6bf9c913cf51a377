/*
 * Stores DispersiondeVentasPorDestino records. Save and Update are guarded by an access check on
 * the company held in the web session, while reads and deletes pass straight to the DAO. No key
 * check is made before saving.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosDispersiondeVentasPorDestino : ServiciosBarraBotones<DispersiondeVentasPorDestino, int>, IServiciosDispersiondeVentasPorDestino
    {
        private readonly IDispersiondeVentasPorDestinoDAO _DAO;
        public ServiciosDispersiondeVentasPorDestino(IDispersiondeVentasPorDestinoDAO dao) : base(dao) { _DAO = dao; }
        public DispersiondeVentasPorDestino Save(DispersiondeVentasPorDestino entity)
        {
            // The Spring context supplies the ServiciosEmpresa object by name. The session's
            // idEmpresa is converted to int and validated with 0, and a false result throws
            // VelleLioException with ERROR0001, so the DAO is never called.
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var empresaAcceso = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!empresaAcceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            return this._DAO.Save(entity);
        }
        public DispersiondeVentasPorDestino FindById(int id)
        {
            return this._DAO.FindById(id);
        }
        public IList<DispersiondeVentasPorDestino> FindAll()
        {
            return this._DAO.FindAll();
        }
        public DispersiondeVentasPorDestino Update(DispersiondeVentasPorDestino entity)
        {
            var context = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            var empresaAcceso = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!empresaAcceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            // Reached only after the same access check as Save has passed.
            return this._DAO.Update(entity);
        }
        public void Delete(DispersiondeVentasPorDestino entity)
        {
            // Delete runs MakeTransient without the access check used for Save and Update.
            this._DAO.MakeTransient(entity);
        }
    }
}
