/*
 * Reads and deletes CuentaContable accounts with HQL text built by formatting and concatenation,
 * run through the inherited FindObjectsByQuery or the current session of _sf, whose ArrayList
 * results are cast into typed lists. Several reads resolve the company through EmpresaDTO, taking
 * its CodigoCatalogoEmpresa when set and the given id otherwise, so one company can read another's
 * account catalog. The delete and the lookup by key match the given company id directly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using VelleLio.Base.Excepciones;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data
{
    public partial class CuentaContableDAO: GenericNHibernateDAO<CuentaContable, int>, ICuentaContableDAO
    {
        #region constructor
        public CuentaContableDAO(string sf) : base(sf) { }
        #endregion

        #region metodos

        //Reporte de cuentas contables
        public List<CuentaContable> ObtenerCuentasContables(rptCuentasContablesUI rptParametros)
        {
            // The report query is assembled from FROM, WHERE and ORDER BY parts; with a blank
            // StrWhere and Orden 1 it reads "FROM CuentaContable as cc  where 1=1  order by
            // cc.Empresa.Clave asc, cc.LineaImpresion asc ".
            StringBuilder qry = new StringBuilder();
            StringBuilder qryFromWhere = new StringBuilder();
            StringBuilder qryOrder = new StringBuilder();
            String sOrdenar = "asc";
            CuentaContable cuentaContable = new CuentaContable();
            qry.Append("FROM CuentaContable as cc ");
            // StrWhere is placed right after the alias, so a non-blank value must carry its own
            // "where" keyword, and it must be non-null for Trim.
            if (rptParametros.StrWhere.Trim() != "")
            {
                qryFromWhere.Append(rptParametros.StrWhere + " and 1=1 ");
            }
            else //Si no hay elementos en where
            {
                qryFromWhere.Append(" where 1=1 ");
            }
            // Company key always sorts first; Orden 1 then sorts by LineaImpresion and any other
            // value by Nombre.
            qryOrder.Append(String.Format(" order by {0} {1}, ", "cc.Empresa.Clave", sOrdenar));
            if (rptParametros.Orden == 1)
            {
                qryOrder.Append(String.Format("{0} {1} ", "cc.LineaImpresion", sOrdenar));
            }
            else
            {
                qryOrder.Append(String.Format("{0} {1} ", "cc.Nombre", sOrdenar));
            }
            qry.Append(qryFromWhere.ToString() + qryOrder.ToString());

            ArrayList arrayObjs = (ArrayList)this.FindObjectsByQuery(qry.ToString());
            List<CuentaContable> listObjs = arrayObjs.Cast<CuentaContable>().ToList();
            return listObjs;
        }
        //Reporte de cuentas contables
        public List<CuentaContable> ObtenerCuentasContablesMayor(int idEmpresa)
        {
            List<CuentaContable> listaCuentas = new List<CuentaContable>();
            CuentaContable cuentaContable = new CuentaContable();
            // Level-1 accounts of the company whose catalog applies: for idEmpresa 7 with
            // CodigoCatalogoEmpresa 3, accounts of company 3 are read; coalesce substitutes 7 when
            // that id is null.
            listaCuentas = ((ArrayList)this.FindObjectsByQuery(String.Format("from CuentaContable cc where cc.NumeroNivel = 1 and cc.Empresa.Id=(select coalesce(empDTO.CodigoCatalogoEmpresa.Id,{0}) from EmpresaDTO empDTO where empDTO.Id = {0})", idEmpresa))).Cast<CuentaContable>().ToList();
            return listaCuentas;
        }

        public List<CuentaContableCombo> ObtenerCuentasContablesCombo(int idEmpresa, string where="")
        {
            EmpresaDTO empresaDTO = new EmpresaDTO();
            // Same company resolution, but filtered on the IdEmpresa of the CuentaContableCombo
            // projection and with no level limit.
            List<CuentaContableCombo> listaCuentas = ((ArrayList)this.FindObjectsByQuery(String.Format("from CuentaContableCombo as cc where cc.IdEmpresa = (select coalesce(empDTO.CodigoCatalogoEmpresa.Id,{0}) from EmpresaDTO empDTO where empDTO.Id = {0})", idEmpresa))).Cast<CuentaContableCombo>().ToList();
            return listaCuentas;
        }

        public List<CuentaContable> ObtenerCuentasContables(int idEmpresa, string where = "", SqlTransaction sqlTrans=null)
        {
            CuentaContable cuentaContable = new CuentaContable();

            string sWhere = "where 1=1 ";
            // Zero or a negative idEmpresa skips the company filter, returning accounts of every
            // company.
            if(idEmpresa > 0){
                sWhere += String.Format("and cc.Empresa.Id = (select coalesce(emp.CodigoCatalogoEmpresa.Id,{0}) from EmpresaDTO emp where emp.Id = {0} ) ", idEmpresa);
            }

            // The where argument is appended raw, so it must start with "and": idEmpresa 0 and
            // "and cc.NumeroNivel = 1" give "from CuentaContable as cc where 1=1 and
            // cc.NumeroNivel = 1".
            List<CuentaContable> listaCuentas = ((ArrayList)this.FindObjectsByQuery("from CuentaContable as cc "+sWhere+where)).Cast<CuentaContable>().ToList();
            return listaCuentas;
        }

        public void EliminarCuentasContables(int idEmpresa)
        {
            // Removes every account of exactly this company id in one bulk HQL statement, without
            // the catalog resolution the reads use.
            String query = String.Format("Delete CuentaContable as cc where cc.Empresa.Id = {0} ", idEmpresa);

            try
            {
                this._sf.GetCurrentSession().CreateQuery(query).ExecuteUpdate();
            }
            catch
            {
                // Any failure is rethrown as a VelleLioException with a fixed message; the
                // original exception is not attached.
                throw new VelleLioException("Algunas Cuentas no se pudieron eliminar debido a que estan relacionadas a otros catalogos.");
            }
        }

        public CuentaContable ObtenerCuentaContableMayorPorClave(int idEmpresa,int ClaveCuentaContableMayor)
        {
            CuentaContable cuentaRet = null;
            String query = String.Format("from CuentaContable cuenta where cuenta.Empresa.Id = {0} and cuenta.Clave = {1} and cuenta.NumeroNivel = 1", idEmpresa, ClaveCuentaContableMayor);
            ArrayList arrCuentas = (ArrayList)this.FindObjectsByQuery(query);
            // No match returns null; several matches return the first in query order.
            if(arrCuentas.Count > 0){
                cuentaRet = (CuentaContable)arrCuentas[0];
            }
            return cuentaRet;
        }

        public List<CuentaContable> ObtenerCuentasPorIdPadre(int idCuentaPadre)
        {
            CuentaContable cuentaContable = new CuentaContable();

            // Only direct children of the given parent are returned, not deeper descendants.
            List<CuentaContable> listaCuentas = ((ArrayList)this.FindObjectsByQuery("from CuentaContable cc where cc.Padre.Id = "+idCuentaPadre.ToString())).Cast<CuentaContable>().ToList();
            return listaCuentas;
        }
        #endregion
    }
}
