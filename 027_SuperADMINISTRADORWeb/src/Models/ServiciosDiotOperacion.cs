/*
 * Service for DiotOperacion that forwards CRUD calls to IDiotOperacionDAO, adding a check on Clave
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
    public class ServiciosDiotOperacion : ServiciosBarraBotones<DiotOperacion, int>, IServiciosDiotOperacion
    {
        private IDiotOperacionDAO _DAO;
        public ServiciosDiotOperacion(IDiotOperacionDAO dao) : base(dao)
        {
            this._DAO = dao;
        }

        public DiotOperacion Save(DiotOperacion entity)
        {
            // Save passes the property name "Clave" and the entity's value to
            // ExisteEntidadPorClave before the DAO save. Update makes no such call, so a changed
            // Clave is not checked here.
            string[] propiedades = { "Clave" };
            this.ExisteEntidadPorClave(propiedades, entity.Clave);
            return _DAO.Save(entity);
        }

        public DiotOperacion FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<DiotOperacion> FindAll()
        {
            return _DAO.FindAll();
        }

        public DiotOperacion Update(DiotOperacion entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(DiotOperacion entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
