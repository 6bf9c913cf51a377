using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models
{
    // Clase ServiciosOperador que implementa la interfaz IServiciosOperador, hereda de ServiciosBarraBotones
    public class ServiciosOperador : ServiciosBarraBotones<Operador, int>, IServiciosOperador
    {
        // Variable DAO de tipo IOperadorDAO que se utiliza para acceder a los datos
        private readonly IOperadorDAO _DAO; 

        // Constructor que recibe una instancia de IOperadorDAO y la asigna a _DAO
        public ServiciosOperador(IOperadorDAO dao) : base(dao)
        {
            // The same DAO is also passed to the base class, so this service and
            // ServiciosBarraBotones read and write through one data-access instance.
            _DAO = dao;
        }

        // Método para guardar un operador
        public Operador Save(Operador entity)
        {
            // No company access check is made here, unlike the other services in this folder, so
            // any caller reaching this method can persist an operator.
            return _DAO.Save(entity);
        }

        // Método para guardar un operador in servicelayer (SaveSL)
        public Operador SaveSL(Operador entity)
        {
            // SaveSL and Save do the same thing: both go straight to the DAO with no extra
            // validation.
            return _DAO.Save(entity);
        }

        // Método para buscar un operador por ID
        public Operador FindById(int id)
        {
            return _DAO.FindById(id);
        }

        // Método para buscar todos los operadores
        public IList<Operador> FindAll()
        {
            return _DAO.FindAll();
        }

        // Método para actualizar un operador
        public Operador Update(Operador entity)
        {
            return _DAO.Update(entity);
        }

        // Método para actualizar un operador in servicelayer (UpdateSL)
        public Operador UpdateSL(Operador entity)
        {
            return _DAO.Update(entity);
        }

        // Método para eliminar un operador
        public void Delete(Operador entity)
        {
            // Deletion goes through MakeTransient, which removes the persisted entity; no access
            // or dependency check runs first.
            _DAO.MakeTransient(entity);
        }
    }
}
