/*
 * Reads and updates rows of dbo.tblConfiguracionGlobal, which hold campo and valor text plus
 * company and branch ids. Each query builds SQL text with string.Format and runs it through the
 * inherited ObtenerDataTable. It then maps every returned row through LlenarObjeto into a new
 * ConfiguracionGlobal. Text arguments first go through EscaparTexto.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    public class ConfiguracionGlobalDAO : GenericSqlServerDAO<ConfiguracionGlobal, int>, Core.DataInterfaces.IConfiguracionGlobalDAO
    {
        public ConfiguracionGlobalDAO(string conn)
            : base(conn)
        { }

       
        /// <summary>
        /// Reads empresa.Id and sucursal.Id with no null check, so a null argument throws before
        /// any query runs; no matching rows gives an empty list.
        /// </summary>
        public IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalPorEmpresaSucursal(EmpresaDTO empresa, SucursalDTO sucursal)
        {
            IList<ConfiguracionGlobal> list = new List<ConfiguracionGlobal>();
            string sql2 = string.Format("select * from dbo.tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1}", empresa.Id.ToString(), sucursal.Id.ToString());
            DataTable dt = ObtenerDataTable(sql2);
            ConfiguracionGlobal Config;

            foreach (DataRow dr in dt.Rows)
            {
                Config = new ConfiguracionGlobal();
                LlenarObjeto(dr, Config);
                list.Add(Config);
            }

            return list;
        }

        public IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalporCampoValor(string campo)
        {
            IList<ConfiguracionGlobal> list = new List<ConfiguracionGlobal>();
            // Matches campo exactly inside a quoted literal, for example a'b is sent as 'a''b'.
            string sql2 = string.Format("select * from dbo.tblConfiguracionGlobal where campo = '{0}' ", EscaparTexto(campo));
            DataTable dt = ObtenerDataTable(sql2);
            ConfiguracionGlobal Config;

            foreach (DataRow dr in dt.Rows)
            {
                Config = new ConfiguracionGlobal();
                LlenarObjeto(dr, Config);
                list.Add(Config);
            }
            return list;
        }

        /// <summary>
        /// Same query as the DTO overload on raw ids, for example 3 and 7 give idEmpresa = 3 and
        /// idSucursal = 7.
        /// </summary>
        public IList<ConfiguracionGlobal> ObtenerConfiguracionGlobalPorEmpresaSucursal(int idEmpresa, int idSucursal)
        {
            IList<ConfiguracionGlobal> list = new List<ConfiguracionGlobal>();
            string sql2 = string.Format("select * from dbo.tblConfiguracionGlobal where idEmpresa = {0} and idSucursal = {1}", idEmpresa.ToString(), idSucursal.ToString());
            DataTable dt = ObtenerDataTable(sql2);
            ConfiguracionGlobal Config;

            foreach (DataRow dr in dt.Rows)
            {
                Config = new ConfiguracionGlobal();
                LlenarObjeto(dr, Config);
                list.Add(Config);
            }

            return list;
        }


        /// <summary>
        /// Overwrites all four columns of the row with this id and returns the same instance. The
        /// affected-row count is not checked, and a null Campo or Valor is written as an empty
        /// string because string.Format renders null as nothing.
        /// </summary>
        public ConfiguracionGlobal Update(ConfiguracionGlobal entity)
        {
            string sql = string.Format("update dbo.tblConfiguracionGlobal set campo = '{0}', valor = '{1}', idEmpresa = {2}, idSucursal = {3} where id = {4}", EscaparTexto(entity.Campo), EscaparTexto(entity.Valor), entity.Empresa.Id.ToString(), entity.Sucursal.Id.ToString(), entity.Id.ToString());
            base.ExecuteNonQuery(sql);
            return entity;
        }

        /// <summary>
        /// A DBNull id column becomes an empty string, and Convert.ToInt32 then throws
        /// FormatException.
        /// </summary>
        private void LlenarObjeto(DataRow dr, ConfiguracionGlobal obj)
        {
            obj.Campo = dr["campo"].ToString();
            obj.Empresa = new EmpresaDTO(){Id=Convert.ToInt32(dr["idEmpresa"].ToString())};
            obj.Id = Convert.ToInt32(dr["id"].ToString());
            obj.Sucursal = new SucursalDTO(){Id=Convert.ToInt32(dr["idSucursal"].ToString())};
            obj.Valor = dr["valor"].ToString();
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside one SQL literal; null stays null.
        /// </summary>
        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
