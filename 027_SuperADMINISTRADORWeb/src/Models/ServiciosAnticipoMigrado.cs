/*
 * Offers save, lookup, list, update and delete for AnticipoMigrado records, and each of them hands
 * its argument straight to the IAnticipoMigradoDAO given to the constructor and returns what the
 * DAO returns, with no checks of its own.
 */
using System.Collections.Generic;
using Spring.Context.Support;
using Spring.Context;
using VelleLio.Base.Data;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Utils;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Data;
using System.Data.SqlClient;
using System.Dynamic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosAnticipoMigrado : ServiciosBarraBotones<AnticipoMigrado, int>, IServiciosAnticipoMigrado
    {

        /// <summary>
        /// The same DAO also goes to the base constructor, and this typed field lets the methods
        /// below call it directly.
        /// </summary>
        private readonly IAnticipoMigradoDAO _DAO;


        public ServiciosAnticipoMigrado(IAnticipoMigradoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public AnticipoMigrado Save(AnticipoMigrado entity)
        {
            return _DAO.Save(entity);
        }
        public AnticipoMigrado FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<AnticipoMigrado> FindAll()
        {
            return _DAO.FindAll();
        }

        public AnticipoMigrado Update(AnticipoMigrado entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(AnticipoMigrado entity)
        {
            // Deletion goes through the DAO's MakeTransient, and the entity is passed over
            // unchanged.
            _DAO.MakeTransient(entity);
        }
    }
}
