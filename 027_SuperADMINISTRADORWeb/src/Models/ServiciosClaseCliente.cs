/*
 * Manages ClaseCliente records through one DAO, which is also handed to the ServiciosBarraBotones
 * base. Save runs the base key check on Clave first, while Update and Delete go straight to the
 * DAO. ObtenerClaseClientePorClave turns a text key into the record's Id.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosClaseCliente : ServiciosBarraBotones<ClaseCliente, int>, IServiciosClaseCliente
    {
        private IClaseClienteDAO _DAO;

        public ServiciosClaseCliente(IClaseClienteDAO dao) : base(dao)
        {
            _DAO = dao;
        }
        public ClaseCliente Save(ClaseCliente entity)
        {
            // Any exception from this key check propagates, so the entity is not saved.
            ExisteEntidadPorClave(new string[] { "Clave" }, new Object[] { entity.Clave });

            return _DAO.Save(entity);
        }


        public ClaseCliente FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<ClaseCliente> FindAll()
        {
            return _DAO.FindAll();
        }

        public ClaseCliente Update(ClaseCliente entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(ClaseCliente entity)
        {
            _DAO.MakeTransient(entity);
        }


        public int  ObtenerClaseClientePorClave(string clave)
        {
            int  idClase = 0;
            int claveNumerica;
            // Non-numeric text such as "abc" returns 0 without touching the database.
            if (!int.TryParse(clave, out claveNumerica))
            {
                return idClase;
            }
            // Only the parsed int goes into the query, so "12" gives "from ClaseCliente where
            // clave = 12"; if nothing matches, the result stays 0.
            object claseCli = _DAO.FindObjectByQuery(String.Format("from ClaseCliente where clave = {0} " ,claveNumerica), new string[0], new object[0]);

            if (claseCli != null)
            {
                idClase = ((ClaseCliente)claseCli).Id;
            }

            return idClase;
        }
    }
}
