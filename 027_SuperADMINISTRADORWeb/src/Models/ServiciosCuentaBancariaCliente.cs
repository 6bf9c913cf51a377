/*
 * Thin CRUD service for CuentaBancariaCliente in which every member passes straight to the DAO
 * with no session or access check. SaveSL and UpdateSL do exactly what Save and Update do.
 */
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Web;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosCuentaBancariaCliente : ServiciosBarraBotones<CuentaBancariaCliente, int>, IServiciosCuentaBancariaCliente
    {
        private readonly ICuentaBancariaClienteDAO _DAO;

        public ServiciosCuentaBancariaCliente(ICuentaBancariaClienteDAO dao)
                : base(dao)
        {
            _DAO = dao;
        }

        #region IServiciosCuentaBancariaCliente Members

        public CuentaBancariaCliente Save(CuentaBancariaCliente entity)
        {
            return _DAO.Save(entity);
        }

        /// <summary>
        /// Same as Save: a direct DAO save with no validation.
        /// </summary>
        public CuentaBancariaCliente SaveSL(CuentaBancariaCliente entity)
        {
            return _DAO.Save(entity);
        }

        public CuentaBancariaCliente FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<CuentaBancariaCliente> FindAll()
        {
            return _DAO.FindAll();
        }

        public CuentaBancariaCliente Update(CuentaBancariaCliente entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Same as Update: a direct DAO update with no validation.
        /// </summary>
        public CuentaBancariaCliente UpdateSL(CuentaBancariaCliente entity)
        {
            return _DAO.Update(entity);
        }


        /// <summary>
        /// Removal uses the DAO's MakeTransient.
        /// </summary>
        public void Delete(CuentaBancariaCliente entity)
        {
            _DAO.MakeTransient(entity);
        }

        #endregion
    }
}
