/*
 * Computes a net period result for balance-report parameters by fetching rows and subtracting the
 * nature-1 amounts from the nature-2 amounts.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using NHibernate;
using NHibernate.Criterion;

using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using log4net;
using System.Net.Mail;
using Microsoft.CSharp;

using NHibernate.Transform;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosSaldoMensualCapturaPoliza : ServiciosBarraBotones<SaldoMensualCapturaPoliza, int>, IServiciosSaldoMensualCapturaPoliza
    {
        private decimal ObtenerResultadoEjercicio(rptBalanceUI _parametros)
        {
            List<dynamic> _lista = this.ObtenerListaResultadoEjercicio(_parametros);
            // Rows of any other nature are ignored and an empty list yields 0; for example,
            // nature-2 amounts totaling 500 and nature-1 amounts totaling 300 give 200.
            decimal _totalResultadoEjercicio = _lista.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.ImporteActual) - _lista.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.ImporteActual);
            return _totalResultadoEjercicio;

        }
    }
}
