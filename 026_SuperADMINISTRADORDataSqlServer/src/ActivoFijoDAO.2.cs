using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Data.SqlServer
{
    /// <summary>
    /// The depreciation schedule of IActivoFijoDAO: the fixed assets, as mapped entities of the current
    /// database, in force at the end of the month asked for, by company, branch and print line.
    /// </summary>
    public partial class ActivoFijoDAO
    {
        private List<ActivoFijo> BuscarActivos(string where, string filtroFechas)
        {
            string hql = "from ActivoFijo as af " + where + filtroFechas + " order by af.Empresa.Clave asc, af.Sucursal.Clave asc, af.LineaImpresion asc";
            return FindObjectsByQuery(hql, 1).Cast<ActivoFijo>().ToList();
        }

        private static string Filtro(rptCedulaDepreciacionUI _parametros)
        {
            return (_parametros.StrWhere.Trim() != "" ? _parametros.StrWhere + " and " : " where ") + "1=1 ";
        }

        private static DateTime FechaValida(rptCedulaDepreciacionUI _parametros)
        {
            return new DateTime(_parametros.Anio, _parametros.FechaInicio, DateTime.DaysInMonth(_parametros.Anio, _parametros.FechaInicio));
        }

        /// <summary>
        /// The assets acquired by the end of the month and not written off before it.
        /// </summary>
        public List<ActivoFijo> ObtenerCedulaDepreciacion(rptCedulaDepreciacionUI _parametros)
        {
            string fecha = FechaValida(_parametros).ToString("yyyyMMdd");
            return BuscarActivos(Filtro(_parametros), string.Format("and convert(varchar,af.FechaAdquisicion,112) <= '{0}' and (convert(varchar,af.FechaBaja,112) >= '{0}' or af.FechaBaja is null) ", fecha));
        }

        /// <summary>
        /// The same assets as ObtenerCedulaDepreciacion (the caller's light report reads fewer of
        /// their fields).
        /// </summary>
        public List<ActivoFijo> ObtenerCedulaDepreciacionLight(rptCedulaDepreciacionUI _parametros)
        {
            return ObtenerCedulaDepreciacion(_parametros);
        }

        public List<ActivoFijo> ObtenerActivosFijosLight()
        {
            return BuscarActivos("", "");
        }
    }
}
