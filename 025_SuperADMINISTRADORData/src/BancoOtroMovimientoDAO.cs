/*
 * DAO for BancoOtroMovimiento keyed by int; besides the inherited members, it can fetch every
 * movement recorded on one calendar day given as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using VelleLio.Infraestructure.Data;
using VelleLio.Infraestructure.Core.DataInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using SuperADMINISTRADOR.Core;
using System.Data;

namespace SuperADMINISTRADOR.Data
{
    public class BancoOtroMovimientoDAO : GenericNHibernateDAO<BancoOtroMovimiento, int>, IBancoOtroMovimientoDAO
    {
        public BancoOtroMovimientoDAO(string sf) : base(sf) { }

        public IList<BancoOtroMovimiento> BuscarMovimientosPorFecha(string fecha)
        {
            IList<BancoOtroMovimiento> resultado = new List<BancoOtroMovimiento>();

            // A null date becomes empty, and single quotes are doubled so the value cannot close
            // the literal early.
            string fechaSegura = (fecha ?? string.Empty).Replace("'", "''");
            // SQL Server style 112 renders Fecha as yyyymmdd, so fecha must be an eight-digit
            // year-month-day string; any time of day is ignored.
            resultado = (this.FindObjectsByQuery("from BancoOtroMovimiento where convert(varchar,Fecha,112) = '" + fechaSegura + "' ", 1)).Cast<BancoOtroMovimiento>().ToList();

            return resultado;
        }
    }
}
