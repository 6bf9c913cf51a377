/*
 * Gives named operations for Nacionalidad records on top of GenericNHibernateDAO: sorted listing,
 * lookup by id or by Nombre, save-or-update and removal. Each method is a single call to an
 * inherited base method.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Storage for nationalities.
    /// </summary>
    public class NacionalidadDAO : GenericNHibernateDAO<Nacionalidad, int>, INacionalidadDAO
    {
        public NacionalidadDAO(string sf)
            : base(sf)
        {
        }

        /// <summary>All the records ordered by name.</summary>
        public IList<Nacionalidad> ObtenerPaises()
        {
            // FindAll loads every row. The sort by Nombre then happens in memory through LINQ, not
            // in the query.
            return FindAll().OrderBy(p => p.Nombre).ToList();
        }

        public Nacionalidad ObtenerPaisPorId(int Id)
        {
            return FindById(Id);
        }

        /// <summary>The record of that name, or null.</summary>
        public Nacionalidad ObtenerPaisPorNombre(string nombrePais)
        {
            // The property-name array and the value array are matched by position, so Nombre pairs
            // with nombrePais.
            return FindByProperties(new[] { "Nombre" }, new object[] { nombrePais });
        }

        public void GuardarActualizarPais(Nacionalidad entity)
        {
            SaveOrUpdate(entity);
        }

        public void EliminarPais(Nacionalidad entity)
        {
            MakeTransient(entity);
        }
    }
}
