/*
 * Forwards save, lookup, listing, update and delete on ConfiguracionLlamadas records straight to
 * the injected IConfiguracionLlamadasDAO. The DAO is handed to the ServiciosBarraBotones base and
 * also kept in a field, so both work against the same instance. No validation happens here before
 * the DAO is called.
 */
using System;
using System.Collections.Generic;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosConfiguracionLlamadas : ServiciosBarraBotones<SuperADMINISTRADOR.Core.ConfiguracionLlamadas, Int32>, IServiciosConfiguracionLlamadas
    {
        private readonly IConfiguracionLlamadasDAO _DAO;
        public ServiciosConfiguracionLlamadas(IConfiguracionLlamadasDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }


        public SuperADMINISTRADOR.Core.ConfiguracionLlamadas Save(SuperADMINISTRADOR.Core.ConfiguracionLlamadas entity)
        {

            return _DAO.Save(entity);
        }


        public SuperADMINISTRADOR.Core.ConfiguracionLlamadas FindById(Int32 id)
        {
            return _DAO.FindById(id);
        }

        public IList<SuperADMINISTRADOR.Core.ConfiguracionLlamadas> FindAll()
        {
            return _DAO.FindAll();
        }

        public SuperADMINISTRADOR.Core.ConfiguracionLlamadas Update(SuperADMINISTRADOR.Core.ConfiguracionLlamadas entity)
        {
            return _DAO.Update(entity);
        }

        /// <summary>
        /// Deletion is done by the DAO's MakeTransient call.
        /// </summary>
        public void Delete(SuperADMINISTRADOR.Core.ConfiguracionLlamadas entity)
        {
            _DAO.MakeTransient(entity);
        }
    }
} 
