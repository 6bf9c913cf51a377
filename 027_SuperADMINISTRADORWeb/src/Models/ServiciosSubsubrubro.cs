/*
 * Manages Subsubrubro records, with Clave checked within their Subrubrosubtotal. Save routes
 * through SaveSL, which either assigns the next key or checks the given one before saving. Update
 * and UpdateSL both pass straight to the DAO, and Delete uses the DAO's Eliminar.
 */
using System;
using System.Collections.Generic;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosSubsubrubro: ServiciosBarraBotones<Subsubrubro, int>, IServiciosSubsubrubro
    {
        private ISubsubrubroDAO _DAO;

        public ServiciosSubsubrubro(ISubsubrubroDAO dao): base(dao)
        {
            _DAO = dao;
        }
        public Subsubrubro Save(Subsubrubro entity)
        {
            return SaveSL(entity);
        }

        public Subsubrubro SaveSL(Subsubrubro entity)
        {
            // A Clave of 0 means a key is assigned: it is the BuscarClaveSiguiente result for rows
            // with the same Subrubrosubtotal.Id, plus 1. A result of 4 gives 5, and a null result
            // converts to 0 and gives 1. Both branches read entity.Subrubrosubtotal.Id, so it must
            // be set.
            if (entity.Clave == 0)
            {
                entity.Clave = Convert.ToInt32(BuscarClaveSiguiente(new string[] { "Subsubrubro" , "Subrubrosubtotal.Id=" + entity.Subrubrosubtotal.Id },  "Clave")) + 1;
            }
            else
            {
                // The check pairs Clave with Subrubrosubtotal.Id, so the same Clave under another
                // subtotal is not compared.
                ExisteEntidadPorClave(new string[] { "Clave", "Subrubrosubtotal.Id" }, new Object[] { entity.Clave, entity.Subrubrosubtotal.Id });
            }
            return _DAO.Save(entity);
        }

        public Subsubrubro FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Subsubrubro> FindAll()
        {
            return _DAO.FindAll();
        }

        public Subsubrubro Update(Subsubrubro entity)
        {
            return _DAO.Update(entity);
        }

        public Subsubrubro UpdateSL(Subsubrubro entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Subsubrubro entity)
        {
             _DAO.Eliminar(entity);
        }
    }
}
