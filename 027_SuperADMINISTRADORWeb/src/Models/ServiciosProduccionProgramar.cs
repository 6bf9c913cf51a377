/*
 * Manages ProduccionProgramar records by splitting each public operation into a plain method that
 * delegates to an SL variant holding the logic. SaveSL and UpdateSL first check, through
 * ServiciosEmpresa from the Spring context, that the company in the web session may be accessed;
 * lookups and deletes go straight to the DAO. Calling the plain method or its SL variant therefore
 * has the same effect.
 */
using System.Collections.Generic;
using Spring.Context;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosProduccionProgramar : ServiciosBarraBotones<ProduccionProgramar, int>, IServiciosProduccionProgramar
    {
        private readonly IProduccionProgramarDAO _DAO;
        SessionManager sm = new SessionManager();
        public ServiciosProduccionProgramar(IProduccionProgramarDAO dao) : base(dao) { _DAO = dao; }
        #region Guardar
        public ProduccionProgramar Save(ProduccionProgramar entity)
        {
            // Delegating here keeps the access check in one place, since both Save and SaveSL end
            // in SaveSL's checked DAO save.
            return SaveSL(entity);
        }
        public ProduccionProgramar SaveSL(ProduccionProgramar entity)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IServiciosEmpresa servicioEmpresa = (IServiciosEmpresa)context.GetObject("ServiciosEmpresa");
            // Session["idEmpresa"] must be present. Its value is converted to int and checked with
            // 0, and a refusal throws ERROR0001 before the DAO is reached.
            var empresaAcceso = servicioEmpresa.ValidarAcceso(System.Convert.ToInt32(System.Web.HttpContext.Current.Session["idEmpresa"].ToString()), 0);
            if (!empresaAcceso)
            {
                throw new VelleLio.Base.Excepciones.VelleLioException(Mensajes.ERROR0001);
            }
            return this._DAO.Save(entity);
        }
        #endregion
        #region Consultar
        public ProduccionProgramar FindById(int id)
        {
            return FindByIdSL(id);
        }

        public ProduccionProgramar FindByIdSL(int id)
        {
            return this._DAO.FindById(id);
        }

        public IList<ProduccionProgramar> FindAll()
        {
            return FindAllSL();
        }
        public IList<ProduccionProgramar> FindAllSL()
        {
            return this._DAO.FindAll();
        }
        #endregion 
        #region Actualizar
        public ProduccionProgramar Update(ProduccionProgramar entity)
        {
            // Update also routes through UpdateSL, so it gets the same access check.
            return UpdateSL(entity);
        }
        public ProduccionProgramar UpdateSL(ProduccionProgramar entity)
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
        #region Elimiar
        public void Delete(ProduccionProgramar entity)
        {
            DeleteSL(entity);
        }
        public void DeleteSL(ProduccionProgramar entity)
        {
            // No access check is made before MakeTransient, unlike SaveSL and UpdateSL.
            this._DAO.MakeTransient(entity);
        }
        #endregion 
    }

}
