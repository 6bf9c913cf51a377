/*
 * Service for DepositoCXC records keyed by Int64. Besides plain DAO pass-throughs, it finds a
 * deposit by company, branch and calendar day. GuardarDeposito replaces any deposit already stored
 * for that combination: it deserializes the JSON, deletes the row found by
 * ObtenerIdDepositoCXCPorParametros, resets the ids of the new object graph and saves it through
 * Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Base.Excepciones;
using System.Collections;
using VelleLio.Base.View;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Models 
{
	public class ServiciosDepositoCXC : ServiciosBarraBotones<SuperADMINISTRADOR.Core.DepositoCXC, Int64>, IServiciosDepositoCXC
	{
    	private readonly IDepositoCXCDAO _DAO;
    		
		public ServiciosDepositoCXC(IDepositoCXCDAO dao) : base(dao)
		{
	    	_DAO = dao;
		}

	#region metodos SL

        public SuperADMINISTRADOR.Core.DepositoCXC Save(SuperADMINISTRADOR.Core.DepositoCXC entity)
		{
        	return _DAO.Save(entity);
		}

		public SuperADMINISTRADOR.Core.DepositoCXC SaveSL(SuperADMINISTRADOR.Core.DepositoCXC entity)
		{
        	return _DAO.Save(entity);
		}

	    public SuperADMINISTRADOR.Core.DepositoCXC FindById(System.Int64 id)
     	{
     	    return _DAO.FindById(id);
     	}

     	public IList<SuperADMINISTRADOR.Core.DepositoCXC> FindAll()
     	{
     	    return _DAO.FindAll();
     	}

		public SuperADMINISTRADOR.Core.DepositoCXC Update(SuperADMINISTRADOR.Core.DepositoCXC entity)
		{
        	return _DAO.Update(entity);
		}

        public SuperADMINISTRADOR.Core.DepositoCXC UpdateSL(SuperADMINISTRADOR.Core.DepositoCXC entity)
        {
            return _DAO.Update(entity);
        }

   	    public void Delete(SuperADMINISTRADOR.Core.DepositoCXC entity)
		{
        	_DAO.MakeTransient(entity);
		}

        public SuperADMINISTRADOR.Core.DepositoCXC ObtenerDepositoCXCPorParametros(int idEmpresa, int idSucursal, DateTime fecha)
        {
            // SQL Server's convert style 112 renders FechaDeposito as yyyymmdd, which matches
            // fecha.ToString("yyyyMMdd"). The time of day is therefore ignored, and any deposit on
            // the same date matches.
            var obj = (SuperADMINISTRADOR.Core.DepositoCXC)_DAO.FindObjectByQuery(String.Format
                                        ("from DepositoCXC d where d.Empresa.Id = {0} and d.Sucursal.Id = {1} and convert(varchar, d.FechaDeposito, 112) = '{2}'",
                                        idEmpresa, idSucursal, fecha.ToString("yyyyMMdd")));

            return obj;
        }
        
        public SuperADMINISTRADOR.Core.DepositoCXC GuardarDeposito(string strJson)
        {
            // Empresa and Sucursal must be present in the JSON, because their Id is read next and
            // a null reference there throws.
            var obj = (SuperADMINISTRADOR.Core.DepositoCXC)JsonManager.ConvertJsonToObject(typeof(SuperADMINISTRADOR.Core.DepositoCXC), strJson);
            
            //veriricar se ya existe un registro de deposito para la fecha, sucursal y tipo de cuenta que se quiere guardar. Si existe ese registro se tiene que eliminar
            //el anterior y guardar el nuevo.
            long Id = ObtenerIdDepositoCXCPorParametros(obj.Empresa.Id, obj.Sucursal.Id, obj.FechaDeposito);

            if (Id > 0)
                _DAO.MakeTransient(new SuperADMINISTRADOR.Core.DepositoCXC() { Id = Id });

            // Zeroing the ids of the deposit and of each detail, and pointing each detail back at
            // obj, makes Save treat the whole graph as new rows. A null Detalle is skipped, and
            // only the header is saved.
            obj.Id = 0;

            if (obj.Detalle != null)
            {
                foreach (SuperADMINISTRADOR.Core.DepositoCXCDetalle deta in obj.Detalle)
	            {
		            deta.Id = 0;
                    deta.Deposito = obj;
	            }
            }

            return Save(obj);


        }

        private long ObtenerIdDepositoCXCPorParametros(int idEmpresa, int idSucursal, DateTime fecha)
        {
            // Only the Id is selected. Unboxing a null result to long? gives null, which becomes
            // 0, so GuardarDeposito's Id > 0 test means no deposit exists.
            var obj = (long?)_DAO.FindObjectByQuery(String.Format
                ("select d.Id from DepositoCXC d where d.Empresa.Id = {0} and d.Sucursal.Id = {1} and convert(varchar, d.FechaDeposito, 112) = '{2}'",
                idEmpresa, idSucursal, fecha.ToString("yyyyMMdd")));
            if (!obj.HasValue)
                return 0;
            return obj.Value;
        }
	#endregion

	}
}
