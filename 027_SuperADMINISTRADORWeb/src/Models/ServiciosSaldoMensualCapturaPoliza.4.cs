/*
 * Finds, in the session-held list of monthly balance entries, the first entry that matches an
 * account, the posting's year, company and branch, and the cost centre when one is given; it
 * returns null when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Web;
using SuperADMINISTRADOR.Web.Models;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {
        private SaldoMensualCapturaPoliza ObtenerMovimientoSession(CuentaContable _cuenta, dynamic _detalle, CentroCosto _centroCosto)
        {
            List<SaldoMensualCapturaPoliza> lista = new List<SaldoMensualCapturaPoliza>();
            // With no list under this session key, the empty list stays in use and the method
            // returns null.
            if (HttpContext.Current.Session["ListaSaldoMensualCapturaPoliza"] != null)
            {
                lista = (List<SaldoMensualCapturaPoliza>)HttpContext.Current.Session["ListaSaldoMensualCapturaPoliza"];
            }
            SaldoMensualCapturaPoliza retorno = null;
            // The sorted copy decides which entry wins when several match; OrderBy is stable, so
            // entries differing only by cost centre keep their session order.
            lista = lista.OrderBy(f => f.CuentaContable.Id).ThenBy(f => f.Anio).ThenBy(f => f.Empresa.Id).ThenBy(f => f.Sucursal.Id).ToList();
            
            for (int i = 0; i < lista.Count; i++)
            {
                SaldoMensualCapturaPoliza item = lista.ElementAt(i);
                if (_centroCosto != null)
                {
                    // `_detalle` is dynamic, so these members are resolved at run time.
                    if (item.CuentaContable.Id == _cuenta.Id && item.Anio == _detalle.CapturaPoliza.Fecha.Year && item.Empresa.Id == _detalle.CapturaPoliza.Empresa.Id && item.Sucursal.Id == _detalle.CapturaPoliza.Sucursal.Id && item.CentroCosto.Id == _centroCosto.Id)
                    {
                        retorno = item;
                        break;
                    }
                }
                else { 
                     // Without a cost centre, any cost centre matches, so the first entry in
                     // sorted order is returned.
                     if (item.CuentaContable.Id == _cuenta.Id && item.Anio == _detalle.CapturaPoliza.Fecha.Year && item.Empresa.Id == _detalle.CapturaPoliza.Empresa.Id && item.Sucursal.Id == _detalle.CapturaPoliza.Sucursal.Id)
                    {
                        retorno = item;
                        break;
                    }             
                }

            }
            return retorno;
        }
    }
}
