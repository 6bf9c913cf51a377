/*
 * Business service for NaturalezaSaldo records: one INaturalezaSaldoDAO goes both to the
 * ServiciosBarraBotones base and into _DAO. Every CRUD call forwards to that DAO, and Save first
 * runs the base key check on Clave.
 */
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosNaturalezaSaldo : ServiciosBarraBotones<NaturalezaSaldo, int>, IServiciosNaturalezaSaldo
    {

        private INaturalezaSaldoDAO _DAO;

        public ServiciosNaturalezaSaldo(INaturalezaSaldoDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        public NaturalezaSaldo Save(NaturalezaSaldo entity)
        {
            // If this check throws, the exception leaves Save before the DAO is called, so nothing
            // is stored.
            this.ExisteEntidadPorClave(
                new string[]{"Clave"},
                new object[]{entity.Clave});
            return _DAO.Save(entity);
        }

        public NaturalezaSaldo FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<NaturalezaSaldo> FindAll()
        {
            return _DAO.FindAll();
        }

        public NaturalezaSaldo Update(NaturalezaSaldo entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(NaturalezaSaldo entity)
        {
            _DAO.MakeTransient(entity);
        }

    }

}
