#region Información de la clase
/*----------------------------------------------------------------------------------- 
 * Nombre de la clase: rptEstadoResultados
 * Descripción: Código que permite la visualización y exportación de la información 
 * de EstasdoResultados
-----------------------------------------------------------------------------------*/
#endregion

#region Using's
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Linq;
using System.Web;
using System.Data;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Web.Models;
#endregion

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultados : ActiveReport
    {
        #region Metodos

        #region private void groupHeader1_Format(object sender, EventArgs e)
        /// <summary>
        /// Format handler for the group header: from the report's data rows it works out the sales
        /// totals for the previous and current amount columns, stores them in _totalVentas and
        /// _totalVentasActual, and sets the period captions and column visibility.
        /// </summary>
        private void groupHeader1_Format(object sender, EventArgs e)
        {
            // A null DataSource leaves the cast null, so nothing below runs; a list of another
            // type makes the cast throw.
            var _matrix = (List<dynamic>)DataSource;
            var _data = new List<dynamic>();
            if (_matrix != null)
            {
                if (_matrix.Count > 0)
                {
                    decimal _porcentajeTotalVentas = 0M;
                    decimal _importeTotalVenta = 0M;
                    // When Orden is 1, only the sales rows for the company and branch shown in
                    // this group header are counted; otherwise every sales row counts.
                    if (_parametros.Orden == 1)
                    {
                        _data = _matrix.Where(f => Convert.ToBoolean(f.CuentaContableEsVenta) && f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value) && f.SucursalId == Convert.ToInt32(txtSucursalId.Value)).ToList();
                    }
                    else
                    {
                        _data = _matrix.Where(f => Convert.ToBoolean(f.CuentaContableEsVenta)).ToList();
                    }
                    // Sales total is the nature 2 sum minus the nature 1 sum, e.g. 1000 - 50 =
                    // 950; both locals are reused below for the ImporteActual column.
                    _porcentajeTotalVentas = _data.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.Importe);
                    _importeTotalVenta = _data.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.Importe);
                    _totalVentas = _importeTotalVenta - _porcentajeTotalVentas;
                    _porcentajeTotalVentas = _data.Where(f => f.CuentaContableNaturaleza == 1).Sum(f => (decimal)f.ImporteActual);
                    _importeTotalVenta = _data.Where(f => f.CuentaContableNaturaleza == 2).Sum(f => (decimal)f.ImporteActual);
                    _totalVentasActual = _importeTotalVenta - _porcentajeTotalVentas;
                    string _periodoInicio = VelleLio.Base.Utils.Tools.ObtenerMesNombre(_parametros.FechaInicio, false);
                    string _periodoFin = VelleLio.Base.Utils.Tools.ObtenerMesNombre(_parametros.FechaFin, false);
                    // Shows a single month name when start and end are equal, else a "start - end"
                    // range.
                    txtMesPeriodo.Value = _parametros.FechaInicio == _parametros.FechaFin ? string.Format("{0}", _periodoInicio) : string.Format("{0} - {1}", _periodoInicio, _periodoFin);
                    // The cumulative caption always starts at Enero and is just "Enero" only when
                    // both start and end are 1.
                    txtMesActual.Value = _parametros.FechaInicio == 1 && _parametros.FechaFin == 1 ? "Enero" : string.Format("{0} - {1}", "Enero", _periodoFin);
                }
                // Runs for an empty list too, as long as DataSource is not null.
                textBox30.Visible = !_parametros.NoMostrarPorcentajes;
                textBox31.Visible = !_parametros.NoMostrarPorcentajes;
                MostrarOcultarColumnas();
            }
        }
        #endregion

        #endregion
    }
}
