/*
 * Reads ComisionCantidadVendida records through the inherited generic NHibernate DAO. Its two
 * lookups build an HQL string, run it through FindObjectsByQuery with a limit argument of 1, and
 * return the first row or a fresh, unsaved instance.
 */
using System.Collections.Generic;
using NHibernate;
using NHibernate.Criterion;

using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Data
{
    public class ComisionCantidadVendidaDAO : GenericNHibernateDAO<ComisionCantidadVendida, int>, IComisionCantidadVendidaDAO
    {
        public ComisionCantidadVendidaDAO(string sf) : base(sf)
        {
        }

        public ComisionCantidadVendida BuscarComisionCantidadVendida(int idEmpresa, int idSucursal)
        {
            // This default means callers get a new object instead of null when no row matches.
            // They cannot tell "not found" by a null check.
            ComisionCantidadVendida comisionBuscar = new ComisionCantidadVendida();
            // The filter goes through the Empresa and Sucursal associations, not columns. For
            // idEmpresa 3 and idSucursal 7 it reads "entity.Empresa.Id=3 and
            // entity.Sucursal.Id=7".
            string queryString = string.Format("FROM ComisionCantidadVendida AS entity WHERE entity.Empresa.Id={0} and entity.Sucursal.Id={1}", idEmpresa, idSucursal);//EMPRESA_ID no se puede usar
            // Only element 0 of the result is used below. If several rows match, the one returned
            // depends on the unordered query.
            System.Collections.IList comisionCantidadVendidaRes = FindObjectsByQuery(queryString, 1);
            if (comisionCantidadVendidaRes.Count > 0)
            {
                comisionBuscar = (ComisionCantidadVendida)comisionCantidadVendidaRes[0];
            }
            return comisionBuscar;
        }

        public ComisionCantidadVendida BuscarUltimaComisionCantidadVendida()
        {
            ComisionCantidadVendida comisionBuscar = new ComisionCantidadVendida();
            // Sorting by Id descending puts the row with the highest Id first, which is the only
            // one kept.
            string queryString = string.Format("FROM ComisionCantidadVendida entity ORDER BY entity.Id DESC");
            System.Collections.IList comisionCantidadVendidaRes = FindObjectsByQuery(queryString, 1);
            if (comisionCantidadVendidaRes.Count > 0)
            {
                comisionBuscar = (ComisionCantidadVendida)comisionCantidadVendidaRes[0];
            }
            return comisionBuscar;
        }
    }
}
