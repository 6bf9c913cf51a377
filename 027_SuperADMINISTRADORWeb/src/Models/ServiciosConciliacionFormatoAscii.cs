/*
 * Exposes CRUD for ConciliacionFormatoAscii records over the injected DAO, and each method is a
 * single pass-through call. Save and SaveSL call the same DAO method, and so do Update and
 * UpdateSL, so each pair behaves the same. Nothing here reads the session or the Spring context.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConciliacionFormatoAscii : ServiciosBarraBotones<ConciliacionFormatoAscii, int>, IServiciosConciliacionFormatoAscii
    {
        /// <summary>
        /// Set once in the constructor to the same DAO that is given to the base class.
        /// </summary>
        private IConciliacionFormatoAsciiDAO _DAO;

        public ServiciosConciliacionFormatoAscii(IConciliacionFormatoAsciiDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        
        public ConciliacionFormatoAscii Save(ConciliacionFormatoAscii entity)
        {
            return _DAO.Save(entity);
        }
        public ConciliacionFormatoAscii SaveSL(ConciliacionFormatoAscii entity)
        {
            return _DAO.Save(entity);
        }

        public ConciliacionFormatoAscii FindById(int id)
        {
            return _DAO.FindById(id);
        }
        public IList<ConciliacionFormatoAscii> FindAll()
        {
            return _DAO.FindAll();
        }
        public ConciliacionFormatoAscii Update(ConciliacionFormatoAscii entity)
        {
            return _DAO.Update(entity);
        }
        public ConciliacionFormatoAscii UpdateSL(ConciliacionFormatoAscii entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ConciliacionFormatoAscii entity)
        {
            // Deletion maps to the DAO's MakeTransient, and there is no DeleteSL variant here.
            _DAO.MakeTransient(entity);
        }
    } 
}
