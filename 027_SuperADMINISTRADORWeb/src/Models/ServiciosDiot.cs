using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The operations with third parties (DIOT, tblDiot). ServiciosMovimientoTesoreria asks Spring for it; no caller
    /// uses more than the generic operations yet.
    /// </summary>
    public class ServiciosDiot : ServiciosBarraBotones<Diot, int>, IServiciosDiot
    {
        public ServiciosDiot(IDiotDAO dao)
            : base(dao)
        {
        }

        // No caller of the members below.
        public IList<Diot> ObtenerMovimientosDiotMes(int idEmpresa, int mes, int anio, String where)
        {
            throw new NotImplementedException();
        }

        public void ObtenerMovimientosDiot(string parametrosSL)
        {
            throw new NotImplementedException();
        }

        public void GenerarFormaA29(Int32 idEmpresa, string fechaInicio, string fechaFin)
        {
            throw new NotImplementedException();
        }

        public void CambiarEstadoMovimientoDiot(int idDiot, int mes, int anio, bool noAplicado)
        {
            throw new NotImplementedException();
        }

        public void CambiarEstadoMovimientoDiotVarios(String ids, int mes, int anio, bool noAplicado)
        {
            throw new NotImplementedException();
        }
    }
}
