/*
 * Manages EtiquetaNivel records by passing each call straight to one DAO, which is also handed to
 * the ServiciosBarraBotones base. Save does no key check before saving, and Delete removes the
 * record through MakeTransient.
 */
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEtiquetaNivel: ServiciosBarraBotones<EtiquetaNivel,int>, IServiciosEtiquetaNivel
    {
        private IEtiquetaNivelDAO _DAO;

        public ServiciosEtiquetaNivel(IEtiquetaNivelDAO dao): base(dao)
        {
            // The same instance is kept here for the typed calls below.
            _DAO = dao;
        }
        public EtiquetaNivel Save(EtiquetaNivel entity)
        {
            return _DAO.Save(entity);
        }


        public EtiquetaNivel FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<EtiquetaNivel> FindAll()
        {
            return _DAO.FindAll();
        }

        public EtiquetaNivel Update(EtiquetaNivel entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(EtiquetaNivel entity)
        {
             _DAO.MakeTransient(entity);
        }
    }
}
