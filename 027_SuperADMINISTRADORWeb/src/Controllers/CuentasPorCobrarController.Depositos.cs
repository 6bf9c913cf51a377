// The deposits of a day's receipts (015 CuentasPorCobrar/PopupCapturaDepositos): saved (replacing the day's deposit of the
// company and branch) and read back, through ServiciosDepositoCXC; the deposits of a cash cut's income
// (PopupDepositosEfectuadosCorteCaja), through ServiciosDeposito.
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Base.ActionFilters;
using VelleLio.Base.View;

namespace SuperADMINISTRADOR.Web.Controllers
{
    public partial class CuentasPorCobrarController
    {
        private static IServiciosDepositoCXC ServiciosDepositoCXC()
        {
            return (IServiciosDepositoCXC)ContextRegistry.GetContext().GetObject("ServiciosDepositoCXC");
        }

        /// <summary>strJson is the screen's DepositoCXC with its lines; answers it saved, as JSON.</summary>
        [SessionPerRequestFilter]
        public ActionResult GrabarDepositosCXC(string strJson)
        {
            return new JsonDataResult(JsonManager.ConvertObjectToJSON(ServiciosDepositoCXC().GuardarDeposito(strJson)));
        }

        /// <summary>The deposit of the company and branch on the date as JSON; empty when there is none.</summary>
        [SessionPerRequestFilter]
        public ActionResult ObtenerDepositoCXCPorParametros(int idEmpresa, int idSucursal, string fecha)
        {
            DepositoCXC deposito = ServiciosDepositoCXC().ObtenerDepositoCXCPorParametros(idEmpresa, idSucursal, DateTime.Parse(fecha));
            return new JsonDataResult(deposito == null ? "" : JsonManager.ConvertObjectToJSON(deposito));
        }

        /// <summary>strJson is the popup's list of the cash cut's deposits: each is saved, the new ones added (Id 0).</summary>
        [SessionPerRequestFilter]
        public ActionResult GuardarActualizarDeposito(string strJson)
        {
            var servicios = (IServiciosDeposito)ContextRegistry.GetContext().GetObject("ServiciosDeposito");
            try
            {
                foreach (Deposito deposito in (List<Deposito>)JsonManager.ConvertJsonToObject(typeof(List<Deposito>), strJson))
                {
                    if (deposito.Id == 0)
                        servicios.Save(deposito);
                    else
                        servicios.Update(deposito);
                }
                return new JsonDataResult("{success:true}");
            }
            catch (Exception ex)
            {
                VelleLio.Base.Data.NHibernateHelper.Instance.RollbackTransactionOn(sm.currentDataBase);
                return new JsonDataResult("{success:false, message:'" + ex.Message.Replace("'", "") + "'}");
            }
        }
    }
}
