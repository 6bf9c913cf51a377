/*
 * Wraps an IClaseArticuloDAO for ClaseArticulo entities, and hands the same DAO to the
 * ServiciosBarraBotones base. Reads, updates and deletes pass straight through. Save first runs
 * the inherited key check on Clave.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;

using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseArticulo : ServiciosBarraBotones<ClaseArticulo, int>, IServiciosClaseArticulo
    {
        private IClaseArticuloDAO _DAO;
        public ServiciosClaseArticulo(IClaseArticuloDAO dao)
            : base(dao)
        {
            this._DAO = dao;
        }

        public ClaseArticulo Save(ClaseArticulo entity)
        {
            // The check is given the single field name Clave. If it throws, the exception reaches
            // the caller and the DAO Save never runs.
            string[] fieldName = { "Clave" };
            ExisteEntidadPorClave(fieldName, entity.Clave);
            return _DAO.Save(entity);
        }

        public ClaseArticulo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseArticulo> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseArticulo Update(ClaseArticulo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseArticulo entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
