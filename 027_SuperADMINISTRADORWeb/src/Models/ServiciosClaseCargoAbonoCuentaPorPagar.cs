/*
 * Provides create, read, update and delete for ClaseCargoAbonoCuentaPorPagar by passing each call
 * to the injected DAO, which is also handed to the ServiciosBarraBotones base. Save is the only
 * method with logic of its own: it runs the base class check on Clave before persisting. The other
 * methods delegate directly, and Delete maps to MakeTransient.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseCargoAbonoCuentaPorPagar : ServiciosBarraBotones<ClaseCargoAbonoCuentaPorPagar, int>, IServiciosClaseCargoAbonoCuentaPorPagar
    {
        #region Declaraciones

        private IClaseCargoAbonoCuentaPorPagarDAO _DAO;

        #endregion

        #region Costructores
        public ServiciosClaseCargoAbonoCuentaPorPagar(IClaseCargoAbonoCuentaPorPagarDAO dao) : base(dao) { _DAO = dao; }
        #endregion

        #region Métodos
        public ClaseCargoAbonoCuentaPorPagar Save(ClaseCargoAbonoCuentaPorPagar entity)
        {
            //---------- Validar --------------
            string[] nombreAtributosValidar = new string[] { "Clave" };
            object[] valoresAtributosValidar = new object[] { entity.Clave };

            // The name and value arrays are matched by position, so "Clave" pairs with
            // entity.Clave. If ExisteEntidadPorClave throws, the exception propagates and
            // _DAO.Save is never reached.
            this.ExisteEntidadPorClave(nombreAtributosValidar, valoresAtributosValidar);
            //---------- Validar --------------
            return _DAO.Save(entity); 
        }
        public ClaseCargoAbonoCuentaPorPagar FindById(int id) { return _DAO.FindById(id); }
        public IList<ClaseCargoAbonoCuentaPorPagar> FindAll() { return _DAO.FindAll(); }
        public ClaseCargoAbonoCuentaPorPagar Update(ClaseCargoAbonoCuentaPorPagar entity) { return _DAO.Update(entity); }
        public void Delete(ClaseCargoAbonoCuentaPorPagar entity) { _DAO.MakeTransient(entity); }

        #endregion
    }
}
