using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure.Data;

namespace SuperADMINISTRADOR.Data
{
    public partial class VentaDAO : GenericNHibernateDAO<Venta, long>, IVentaDAO
    {
        /// <summary>
        /// Member of 024's IVentaDAO. Nothing calls it (the daily sales report reads
        /// ObtenerInformesVentasDiarias), and its query is in none of the VentaDAO pieces.
        /// </summary>
        public IList<object> ObtenerVentasDiarias(string fInicio, string fFin, string where, string orderBy, IVentaPagoDAO vpDAO,
               string where2, int contenido = 1, string ordenado = "", bool subTotalconDescueto = false,
               bool usarColumnaDescuento = false, bool usarNCenPositivo = false, string ordenEmpSuc = "",
               string tercerOrd = "", bool monedaNacional = false, bool bonifArtDetalle = false, bool sinAcumulados = false, bool sinAnticipos = false, bool soloAnticipos = false, DateTime? fecha33 = null, int estadoSat = 0)
        {
            throw new NotImplementedException("VentaDAO.ObtenerVentasDiarias: no caller; its query is not in the sources");
        }
    }
}
