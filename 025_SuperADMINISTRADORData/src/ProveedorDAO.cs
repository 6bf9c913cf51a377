/*
 * Loads Proveedor data in three ways: all suppliers of a branch, or one supplier as a ProveedorDTO
 * bound through a named parameter. It can also return the ids of suppliers matching a
 * caller-supplied HQL filter. That last query can be limited to suppliers whose payable balance up
 * to a date is non-zero.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;
using NHibernate;
using NHibernate.Transform;
using SuperADMINISTRADOR.Core;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    public class ProveedorDAO:GenericNHibernateDAO<Proveedor,Int32>,IProveedorDAO
    {
        public ProveedorDAO(string sf)
            : base(sf) { }

        public List<Proveedor> obtenerProveedorPorIdSucursal(Int32 idSucursal)
        {
            string sql = string.Format("from Proveedor p where p.Sucursal.Id={0}", idSucursal.ToString());
            var result = FindObjectsByQuery(sql, 1);
            return result.Cast<Proveedor>().ToList();
        }

        public ProveedorDTO FindByIdDTO(int IdProveedor)
        {
            string hql = "from ProveedorDTO proveedor where proveedor.Id=:id";

            string[] nameParams = { "id" };
            // Binds the id as the named parameter id rather than formatting it into the HQL text.
            var result = FindObjectByQuery(hql, nameParams, new object[] { IdProveedor}) as ProveedorDTO;

            return result;
        }

        public List<int> ObtenerIdProveedoresConSaldo(string hql, bool conSaldo = false,string fecha="")
        {
            string sql ="";
            if (conSaldo)
            {
                fecha = fecha.Replace("'", "''");
                // A non-empty hql is placed inside the subquery followed by "and", so it must
                // carry its own where keyword. The balance is summed ImporteCargo minus summed
                // ImporteAbono, with nulls counted as 0. fecha must be day/month/year with
                // slashes, and its parts are reordered to yyyyMMdd to match convert style 112.
                sql = string.Format("select Id from Proveedor as p " +
                       "where (0!= (select Sum(coalesce(det.ImporteCargo,0))-sum(coalesce(det.ImporteAbono,0)) " +
                       "from MovimientoCXPDetalle det inner join det.MovimientoCXP mov " +
                       (hql == ""?" where ":
                       hql + " and ") + " p.Id = det.Proveedor.Id and convert(varchar,mov.Fecha,112)<='" + fecha.Split('/')[2] + fecha.Split('/')[1] + fecha.Split('/')[0] + "'))");
            }
            else
            {
                // Without the balance test, references to det.Proveedor in hql are rewritten to
                // the outer alias p, so the same filter applies to Proveedor directly.
                hql = hql.Replace("det.Proveedor", "p");
                sql = string.Format("select Id from Proveedor as p " + hql + " ");
            }

            var result = FindObjectsByQuery(sql, 1);
            // Each selected Id is cast to int.
            return result.Cast<int>().ToList();
        }
    }
}
