/*
 * Provides create, read, update and delete for TipoClaseEmpresa as one-line pass-throughs to the
 * injected DAO, which also goes to the ServiciosBarraBotones base, with Delete mapped to
 * MakeTransient.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoClaseEmpresa : ServiciosBarraBotones<TipoClaseEmpresa, int>, IServiciosTipoClaseEmpresa
    {
        #region Declaraciones

        private ITipoClaseEmpresaDAO _DAO;

        #endregion

        #region Costructores
        public ServiciosTipoClaseEmpresa(ITipoClaseEmpresaDAO dao) : base(dao) { _DAO = dao; }
        #endregion

        #region Métodos
        /// <summary>
        /// Save runs no Clave check, unlike the TipoMovimiento and ClaseCargoAbonoCuentaPorPagar
        /// services, so a duplicate key is not tested before the DAO call.
        /// </summary>
        public TipoClaseEmpresa Save(TipoClaseEmpresa entity) { return _DAO.Save(entity); }
        public TipoClaseEmpresa FindById(int id) { return _DAO.FindById(id); }
        public IList<TipoClaseEmpresa> FindAll() { return _DAO.FindAll(); }
        public TipoClaseEmpresa Update(TipoClaseEmpresa entity) { return _DAO.Update(entity); }
        public void Delete(TipoClaseEmpresa entity) { _DAO.MakeTransient(entity); }

        #endregion
    }
}
