/*
 * Service for ImpuestoTipo that forwards CRUD calls to IImpuestoTipoDAO, adding a check on Clave
 * before new records are saved.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Security;
using System.Transactions;
using Spring.Context;
using Spring.Context.Support;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosImpuestoTipo : ServiciosBarraBotones<ImpuestoTipo, int>, IServiciosImpuestoTipo
    {

        private IImpuestoTipoDAO _DAO;

        public ServiciosImpuestoTipo(IImpuestoTipoDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public ImpuestoTipo Save(ImpuestoTipo entity)
        {
            // Save hands the property name "Clave" and the entity's value to ExisteEntidadPorClave
            // before the DAO save. Update skips this call, so an edited Clave is not checked here.
            string[] propiedades = { "Clave" };
            this.ExisteEntidadPorClave(propiedades, entity.Clave);
            return _DAO.Save(entity);
        }

        public ImpuestoTipo Update(ImpuestoTipo entity)
        {
            return _DAO.Update(entity);
        }

        public ImpuestoTipo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ImpuestoTipo> FindAll()
        {
            return _DAO.FindAll();
        }

        public void Delete(ImpuestoTipo entity)
        {
            _DAO.MakeTransient(entity);
        }

    }

}
