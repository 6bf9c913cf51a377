/*
 * Exposes create, read, update and delete for TipoCambioExt through the injected DAO. Save passes
 * the field name Clave and the entity's Clave value to the base class's ExisteEntidadPorClave
 * before inserting. The other operations are plain pass-throughs.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosTipoCambioExt : ServiciosBarraBotones<TipoCambioExt, int>, IServiciosTipoCambioExt
    {

        private ITipoCambioExtDAO _DAO;

        public ServiciosTipoCambioExt(ITipoCambioExtDAO dao)
            : base(dao)
        {
            // Every method below calls through this typed copy of the DAO.
            _DAO = dao;
        }

        #region Miembros de IGenericServices<TipoCambioExt,int>

        public TipoCambioExt Save(TipoCambioExt entity)
        {
            string[] campos = { "Clave" };
            // Field names and values are passed as separate one-element arrays. The result is
            // unused, so Save continues unless this call throws.
            ExisteEntidadPorClave(campos, new object[] { entity.Clave });
            return _DAO.Save(entity);
        }

        public TipoCambioExt Update(TipoCambioExt entity)
        {
            return _DAO.Update(entity);
        }

        public TipoCambioExt FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<TipoCambioExt> FindAll()
        {
            return _DAO.FindAll();
        }

        public void Delete(TipoCambioExt entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion

    }
}
