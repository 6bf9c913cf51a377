/*
 * Thin service over IEmpleadoDAO for Empleado records. Save must first pass the inherited check on
 * Clave, while FindById, FindAll, Update and Delete pass straight through to the DAO.
 */
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosEmpleado : ServiciosBarraBotones<Empleado, int>, IServiciosEmpleado
    {
        private IEmpleadoDAO _DAO;


        public ServiciosEmpleado(IEmpleadoDAO dao) : base(dao)
        { _DAO = dao; }

        public Empleado Save(Empleado entity)
        {
            String[] nameParams = { "Clave" };
            // Any exception raised by the check propagates to the caller and leaves nothing saved.
            this.ExisteEntidadPorClave(nameParams, entity.Clave);
            return _DAO.Save(entity);
        }

        public Empleado FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Empleado> FindAll()
        {
            return _DAO.FindAll();
        }

        public Empleado Update(Empleado entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Empleado entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
}
