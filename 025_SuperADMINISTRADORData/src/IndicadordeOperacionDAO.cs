/*
 * DAO for IndicadordeOperacion keyed by int that also builds, but does not run, a T-SQL batch
 * totalling post-production quantities of one article code. The batch sums both finished-detail
 * and component-detail lines, optionally limited by company, branch, year and month.
 */
using System;
using System.Linq;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public class IndicadordeOperacionDAO : GenericNHibernateDAO<IndicadordeOperacion, int>, IIndicadordeOperacionDAO
    {
        public IndicadordeOperacionDAO(string sf) : base(sf) { }

        public string ObtenerQueryParaAcumuladosdeIndicadores(int idEmpresa, int idSucursal, int anio, int mes = 0, string codigo = "", int tipoAcumulado = 1)
        {
            // With an empty or all-blank code no query is built, and callers receive an empty
            // string.
            if (string.IsNullOrEmpty(codigo.Trim()))
                return "";

            string where = " where ";
            string resultado = string.Empty;

            if (idEmpresa != 0)
            {
                where += "  pos.idEmpresa = " + idEmpresa;
            }
            if (idSucursal != 0)
            {
                where += " and pos.idSucursal = " + idSucursal;
            }
            // Mode 1 is cumulative: with anio 2 and mes 3 (example values), it keeps months 1
            // through 3 of that year, and mes 0 keeps the whole year.
            if (tipoAcumulado == 1)
            {
                if (anio != 0)
                {
                    where += " and ( YEAR(pos.fecha) = " + anio + (mes != 0 ? "   and MONTH(pos.fecha) <= " + mes + ")  " : ")  ");
                }
            }
            // Mode 2 filters year and month independently by exact match, so mes alone selects
            // that month in every year.
            if (tipoAcumulado == 2)
            {
                if (anio != 0)
                {
                    where += " and  YEAR(pos.fecha) = " + anio + " ";
                }
                if (mes != 0)
                {
                    where += " and MONTH(pos.fecha) = " + mes + " ";
                }
            }
            if (!string.IsNullOrEmpty(codigo))
            {
                where += " and artc.clave = '"+ codigo.Replace("'", "''") + "' ";
            }
            // If no filter was added, the bare keyword is dropped so the statement stays valid.
            if (where == " where ")
                where = " ";
            
                
            // Detail and component sums per article code go into separate global temp tables; the
            // component table then receives the detail rows, and the final select returns one
            // grand total. The drops must stay last, after that select has read the tables.
            resultado = " select sum(pcd.cantidad) cantidad into ##detalle from tblPostProduccion pos inner join tblPostProduccionDetalle pcd on pcd.idPostProduccion = pos.id inner join tblArticulos artc on artc.id = pcd.idArticulo ";
            resultado += where;
            resultado += " group by artc.clave ";
            resultado += " ";
            resultado += " select sum(pcd.cantidad) cantidad into ##componentes from tblPostProduccion pos inner join tblPostProduccionComponentesDetalle pcd on pcd.idPostProduccion = pos.id inner join tblArticulos artc on artc.id = pcd.idArticulo ";
            resultado += where;
            resultado += " group by artc.clave ";
            resultado += " insert into ##componentes select * from ##detalle ";
            resultado += " select sum(cantidad) from ##componentes";
            resultado += " drop table ##detalle drop table ##componentes";
            

            return resultado;
        }
    }
}
