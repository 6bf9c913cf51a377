/*
 * Gives ResumenVencimiento records plain persistence through an IResumenVencimientoDAO and adds no
 * logic of its own. The same DAO goes to the ServiciosBarraBotones base.
 */
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The generic argument is written fully qualified. It is the same
    /// SuperADMINISTRADOR.Core.ResumenVencimiento that the method signatures reach through the
    /// using directive.
    /// </summary>
    public class ServiciosResumenVencimiento: ServiciosBarraBotones<SuperADMINISTRADOR.Core.ResumenVencimiento, int>, IServiciosResumenVencimiento
    {
        private IResumenVencimientoDAO _DAO;
        public ServiciosResumenVencimiento(IResumenVencimientoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public ResumenVencimiento Save(ResumenVencimiento entity)
        {
            
            return _DAO.Save(entity);
        }

        public ResumenVencimiento FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ResumenVencimiento> FindAll()
        {
            return _DAO.FindAll();
        }

        public ResumenVencimiento Update(ResumenVencimiento entity)
        {
            
            return _DAO.Update(entity);
        }

        public void Delete(ResumenVencimiento entity)
        {
            // Delete is mapped to MakeTransient on the DAO.
            _DAO.MakeTransient(entity);
        }

    }
}
