/*
 * Reads the most recent cash cut (CorteCajaGeneral) before a given day, returning its date, its
 * pending final balance or its in-favor flag. The three methods build the same query: each id that
 * is zero or negative drops its filter, only cuts dated before fecha's day qualify, and rows come
 * newest first. With a cashier id, only the newest row is fetched. Without one, every qualifying
 * row is listed. All three run on the current session and fall back to null, 0 or false when
 * nothing qualifies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Data
{
    public class CorteCajaGeneralDAO : GenericNHibernateDAO<CorteCajaGeneral, long>, ICorteCajaGeneralDAO
    {
        public CorteCajaGeneralDAO(string sf)
            : base(sf)
        {
        }

        public DateTime? ObtenerFechaSaldoPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            StringBuilder query = new StringBuilder();
            // The always-true 1=1 lets each optional filter below be appended with a leading "
            // and".
            query.Append("select c.Fecha from CorteCajaGeneral c where 1=1 ");

            if (idEmpresa > 0)
            {
                query.Append(" and c.Empresa.Id = " + idEmpresa);
            }
            if (idSucursal > 0)
            {
                query.Append(" and c.Sucursal.Id = " + idSucursal);
            }
            if (idCajero > 0)
            {
                query.Append(" and c.Cajero.Id = " + idCajero);
            }

            // Comparing yyyyMMdd text excludes any cut on fecha's own day, whatever its time.
            query.Append(" and convert(varchar,c.Fecha,112) < '" + fecha.ToString("yyyyMMdd") + "'");           
            query.Append(" order by c.Fecha desc");
            

            IList result = null;
            // SetMaxResults(1) limits the fetch to the newest cut. Without a cashier the whole
            // list comes back, but this method still reads only element 0, which is the newest cut
            // because of the descending order.
            if (idCajero > 0)
            {
                result = _sf.GetCurrentSession().CreateQuery(query.ToString()).SetMaxResults(1).List();
            }
            else
            {
                result = _sf.GetCurrentSession().CreateQuery(query.ToString()).List();
            }
            if (result == null)
            {
                return null;
            }
            if (result.Count == 0)
            {
                return null;
            }
            if (result[0] == null)
            {
                return null;
            }
             // The unboxing cast requires Fecha to be mapped as DateTime.
             return (DateTime)result[0];
        }

        public decimal ObtenerSaldoPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            StringBuilder query = new StringBuilder();
            // coalesce makes a cut with a null SaldoFinal count as 0 instead of producing a null
            // entry.
            query.Append("select coalesce(c.SaldoFinal,0) from CorteCajaGeneral c where 1=1 ");

            if (idEmpresa > 0)
            {
                query.Append(" and c.Empresa.Id = " + idEmpresa);
            }
            if (idSucursal > 0)
            {
                query.Append(" and c.Sucursal.Id = " + idSucursal);
            }
            if (idCajero > 0)
            {
                query.Append(" and c.Cajero.Id = " + idCajero);
            }

            query.Append(" and convert(varchar,c.Fecha,112) < '" + fecha.ToString("yyyyMMdd") + "'");           
            query.Append(" order by c.Fecha desc");
            

            IList result = null;
            if (idCajero > 0)
            {
                result = _sf.GetCurrentSession().CreateQuery(query.ToString()).SetMaxResults(1).List();
            }
            else
            {
                result = _sf.GetCurrentSession().CreateQuery(query.ToString()).List();
            }
            if (result == null)
            {
                return 0;
            }
            if (result.Count == 0)
            {
                return 0;
            }
            if (result[0] == null)
            {
                return 0;
            }
            // With a cashier, the result is that cashier's newest final balance alone.
            if (idCajero>0)
            {
                return (decimal)result[0];
            }
            else
            {
                // Without a cashier, the result adds the SaldoFinal of every qualifying cut, not
                // only the newest. Cuts of 100, 250 and an older 40 give 390.
                return result.Cast<decimal>().ToList().Sum(P => P);
            }
        }

        public bool ObtenerEsSaldoFavorPendienteDiaAnterior(int idEmpresa, int idSucursal, int idCajero, DateTime fecha)
        {
            StringBuilder query = new StringBuilder();
            query.Append("select c.EsSaldoFavor from CorteCajaGeneral c where 1=1 ");

            if (idEmpresa > 0)
            {
                query.Append(" and c.Empresa.Id = " + idEmpresa);
            }
            if (idSucursal > 0)
            {
                query.Append(" and c.Sucursal.Id = " + idSucursal);
            }
            if (idCajero > 0)
            {
                query.Append(" and c.Cajero.Id = " + idCajero);
            }

            query.Append(" and convert(varchar,c.Fecha,112) < '" + fecha.ToString("yyyyMMdd") + "'");           
            query.Append(" order by c.Fecha desc");
            

            IList result = null;
            if (idCajero > 0)
            {
                result = _sf.GetCurrentSession().CreateQuery(query.ToString()).SetMaxResults(1).List();
            }
            else
            {
                result = _sf.GetCurrentSession().CreateQuery(query.ToString()).List();
            }
            if (result == null)
            {
                return false;
            }
            if (result.Count == 0)
            {
                return false;
            }
            if (result[0] == null)
            {
                return false;
            }
            // Only a specific cashier yields a real flag; without one the method returns false
            // whatever the rows hold.
            if (idCajero > 0)
            {
                return (bool)result[0];
            }
            else
            {
                return false;
            }
        }
    }
}
