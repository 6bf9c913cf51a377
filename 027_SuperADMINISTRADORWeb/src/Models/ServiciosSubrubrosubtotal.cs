/*
 * Persists Subrubrosubtotal records whose Clave is unique within their RubroTotal and assigns a
 * key automatically when none is given. Save only delegates to SaveSL, and both update methods
 * pass straight to the DAO.
 */
using System;
using System.Collections.Generic;
using Spring.Transaction.Interceptor;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;


namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSubrubrosubtotal : ServiciosBarraBotones<Subrubrosubtotal, int>, IServiciosSubrubrosubtotal
    {
        private ISubrubrosubtotalDAO _DAO;

        public ServiciosSubrubrosubtotal(ISubrubrosubtotalDAO dao): base(dao)
        {
            _DAO = dao;
        }

        public Subrubrosubtotal Save(Subrubrosubtotal entity)
        {
            return SaveSL(entity);
        }

        public Subrubrosubtotal SaveSL(Subrubrosubtotal entity)
        {
            //Buscar clave siguiente solo si es autonumerica y no se a guardado anteriormente
            if (entity.Clave == 0)
            {
                // A Clave of 0 means no key yet. BuscarClaveSiguiente is filtered to the same
                // RubroTotal, and its result plus one is used, so a result of 4 gives Clave 5.
                // RubroTotal must be set.
                entity.Clave = Convert.ToInt32(BuscarClaveSiguiente(new string[] { "Subrubrosubtotal", "RubroTotal.Id=" + entity.RubroTotal.Id }, "Clave")) + 1;
            }
            else
            {
                // A supplied key is checked only against records of the same RubroTotal.
                base.ExisteEntidadPorClave(new string[] { "Clave", "RubroTotal.Id" }, new object[] { entity.Clave, entity.RubroTotal.Id });
            }
            return _DAO.Save(entity);
        }


        public Subrubrosubtotal FindById(int id)
        {
            return _DAO.FindById(id);
        }



        public IList<Subrubrosubtotal> FindAll()
        {
            return _DAO.FindAll();
        }

        public Subrubrosubtotal Update(Subrubrosubtotal entity)
        {
            return _DAO.Update(entity);
        }

        public Subrubrosubtotal UpdateSL(Subrubrosubtotal entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Subrubrosubtotal entity)
        {
            // Unlike the other services, deletion goes through the DAO's Eliminar method.
            _DAO.Eliminar(entity);
        }

    }
}
