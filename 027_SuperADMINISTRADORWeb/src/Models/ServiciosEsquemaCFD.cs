/*
 * Provides create, read, update and delete for EsquemaCFD as direct pass-throughs to the injected
 * DAO, which is also handed to the ServiciosBarraBotones base. No validation or key check runs
 * here; Save, Update and both finds return exactly what the DAO returns.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEsquemaCFD : ServiciosBarraBotones<EsquemaCFD, int>, IServiciosEsquemaCFD
    {
        #region Declaraciones

        private readonly IEsquemaCFDDAO _DAO;

        #endregion

        #region Costructores
        public ServiciosEsquemaCFD(IEsquemaCFDDAO dao) : base(dao) { _DAO = dao; }
        #endregion

        #region Métodos
        public EsquemaCFD Save(EsquemaCFD entity) 
        { 
            return _DAO.Save(entity); 
        }
        public EsquemaCFD Update(EsquemaCFD entity) 
        { 
            return _DAO.Update(entity); 
        }
        public void Delete(EsquemaCFD entity) 
        { 
            // Removal goes through the DAO's MakeTransient and takes the whole entity, not its id.
            _DAO.MakeTransient(entity); 
        }
        public EsquemaCFD FindById(int id) 
        { 
            return _DAO.FindById(id); 
        }
        public IList<EsquemaCFD> FindAll() 
        { 
            return _DAO.FindAll(); 
        }

        #endregion
    }
}
