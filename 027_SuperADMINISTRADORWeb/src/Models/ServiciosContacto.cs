/*
 * Contact service whose CRUD members pass straight to IContactoDAO. ObtenerContactosPorArray
 * merges grid rows into an existing contact list in place. Rows with id 0 become new contacts,
 * rows with a matching id overwrite that contact, and contacts never marked as updated are then
 * dropped from the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Data;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Security;
using System.Transactions;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Models
{
    public class ServiciosContacto : ServiciosBarraBotones<Contacto, int>, IServiciosContacto
    {
        private readonly IContactoDAO _DAO;

        public ServiciosContacto(IContactoDAO dao) : base(dao)
        {
            this._DAO = dao;
        }

        public Contacto Save(Contacto entity)
        {
            return _DAO.Save(entity);
        }

        public Contacto FindById(int id)
        {
            return _DAO.FindById(id);
        }

        public IList<Contacto> FindAll()
        {
            return _DAO.FindAll();
        }

        public Contacto Update(Contacto entity)
        {
            return _DAO.Update(entity);
        }

        public void Delete(Contacto entity)
        {
            _DAO.MakeTransient(entity);
        }

        /// <summary>
        /// Each element of contactos must itself be an array of at least 13 values, in the fixed
        /// column order read below. Entries of listaActual must arrive with Actualizado false, or
        /// they stay in the list even when absent from the grid.
        /// </summary>
        public void ObtenerContactosPorArray(System.Array contactos, IList<Contacto> listaActual)
        {
            // recorremos los registros de la grid sin los tr
            foreach (System.Array item in contactos)
            {
                Contacto contacto = new Contacto();
                int id = Convert.ToInt32(item.GetValue(0).ToString());
                // A positive id not found in listaActual gets a fresh Contacto whose values are
                // filled in but which is never added, since only id 0 is appended. A negative id
                // ends the same way.
                if (id > 0)
                {
                    contacto = listaActual.Where(f => f.Id == id).FirstOrDefault();
                    if (contacto == null)
                    {
                        contacto = new Contacto();
                    }
                }
                contacto.Nombre = item.GetValue(1).ToString();
                contacto.Puesto = item.GetValue(2).ToString();
                contacto.Correo = item.GetValue(3).ToString();
                contacto.Messenger = item.GetValue(4).ToString();
                contacto.Tel_trabajo = item.GetValue(5).ToString();
                contacto.Tel_casa = item.GetValue(6).ToString();
                contacto.Celular = item.GetValue(7).ToString();
                contacto.Nextel = item.GetValue(8).ToString();
                contacto.Fax = item.GetValue(9).ToString();
                // Only the exact text "Si" after trimming sets EnviarCF; "si" or any other value
                // gives false.
                contacto.EnviarCF = item.GetValue(10).ToString().Trim() == "Si" ? true : false;
                contacto.Otros = item.GetValue(11).ToString();
                // Orden must be an integer string; anything else throws FormatException and stops
                // the merge part-way, with earlier rows already applied.
                contacto.Orden = Convert.ToInt32(item.GetValue(12).ToString());
                contacto.Actualizado = true;
                //Verifica si es guarda o modifica
                if (id == 0)
                {
                    listaActual.Add(contacto);
                }
            }
            //Elimina los que no se actualizaron
            IList<Contacto> contactosEliminados = listaActual.Where(f => f.Actualizado == false).ToList();
            foreach (Contacto contacto in contactosEliminados)
            {
                //Lo elimina de la lista actual
                listaActual.Remove(contacto);
            }
        }
    }
}
