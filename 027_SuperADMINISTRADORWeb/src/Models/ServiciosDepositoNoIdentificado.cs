/*
 * Service over IDepositoNoIdentificadoDAO. The CRUD methods and their SL twins pass straight to
 * the DAO. ObtenerDepositosNoIdentificados builds an HQL query from a date range plus optional
 * comma-separated company and branch Clave lists, escaping the values through EscaparLiteral and
 * ListaLiteral before running it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Data;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Models 
{
	public class ServiciosDepositoNoIdentificado : ServiciosBarraBotones<SuperADMINISTRADOR.Core.DepositoNoIdentificado, Int32>, IServiciosDepositoNoIdentificado
	{
	    private readonly IDepositoNoIdentificadoDAO _DAO;
    		
		public ServiciosDepositoNoIdentificado(IDepositoNoIdentificadoDAO dao) : base(dao)
		{
	    	_DAO = dao;
		}

	#region metodos SL

        public SuperADMINISTRADOR.Core.DepositoNoIdentificado Save(SuperADMINISTRADOR.Core.DepositoNoIdentificado entity)
		{
        	return _DAO.Save(entity);
		}

		public SuperADMINISTRADOR.Core.DepositoNoIdentificado SaveSL(SuperADMINISTRADOR.Core.DepositoNoIdentificado entity)
		{
        	return _DAO.Save(entity);
		}

	    public SuperADMINISTRADOR.Core.DepositoNoIdentificado FindById(System.Int32 id)
     	{
     	    return _DAO.FindById(id);
     	}

     	public IList<SuperADMINISTRADOR.Core.DepositoNoIdentificado> FindAll()
     	{
     	    return _DAO.FindAll();
     	}

		public SuperADMINISTRADOR.Core.DepositoNoIdentificado Update(SuperADMINISTRADOR.Core.DepositoNoIdentificado entity)
		{
        	return _DAO.Update(entity);
		}

        public SuperADMINISTRADOR.Core.DepositoNoIdentificado UpdateSL(SuperADMINISTRADOR.Core.DepositoNoIdentificado entity)
        {
            return _DAO.Update(entity);
        }

   	    public void Delete(SuperADMINISTRADOR.Core.DepositoNoIdentificado entity)
		{
        	_DAO.MakeTransient(entity);
		}

        public IList<SuperADMINISTRADOR.Core.DepositoNoIdentificado> ObtenerDepositosNoIdentificados(string fechaInicio, string fechaFin, string idsEmpresas, string idsSucursales)
        {

            // Fecha is converted with style 112 to yyyymmdd text and compared as a string, so
            // fechaInicio and fechaFin need the same eight-digit form. The between test includes
            // both ends.
            string consulta = string.Format("from DepositoNoIdentificado where convert(varchar, Fecha, 112) between '{0}' and '{1}' ", EscaparLiteral(fechaInicio), EscaparLiteral(fechaFin));

            if (!string.IsNullOrEmpty(idsEmpresas))
            {
                consulta = consulta + " and Empresa.Clave in(" + ListaLiteral(idsEmpresas) + ")";
            }

             if (!string.IsNullOrEmpty(idsSucursales))
            {
                consulta = consulta + " and Sucursal.Clave in(" + ListaLiteral(idsSucursales) + ")"; 
            }
             
            // This branch restriction is appended in every case, after the optional filters, using
            // the ScriptPermisoNuevo text of a fresh PermisoEmpresa.
            consulta = consulta + " and Sucursal.Id in " + new SuperADMINISTRADOR.Core.PermisoEmpresa().ScriptPermisoNuevo;

            return _DAO.FindObjectsByQuery(consulta, 1).Cast<SuperADMINISTRADOR.Core.DepositoNoIdentificado>().ToList();
        }

        private static string EscaparLiteral(string valor)
        {
            // Doubles each single quote so the value stays inside its quoted literal; for example,
            // a'b becomes a''b. A null value passes through as null.
            return valor == null ? null : valor.Replace("'", "''");
        }

        private static string ListaLiteral(string ids)
        {
            // Each comma-separated item is trimmed of spaces and outer quotes, has its inner
            // quotes doubled, and is then wrapped in quotes. For example, "A1, 'B2'" becomes
            // 'A1','B2'. Empty items survive as ''.
            return string.Join(",", ids.Split(',').Select(id => "'" + id.Trim().Trim('\'').Replace("'", "''") + "'").ToArray());
        }

	#endregion

	}
}
