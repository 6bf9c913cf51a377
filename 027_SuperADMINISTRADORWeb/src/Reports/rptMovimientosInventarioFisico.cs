/*
 * Builds an ActiveReports report whose options come from a pipe-separated selection string, which
 * the constructor parses before InitializeComponent sets up the designer controls.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using NHibernate.Criterion;
using NHibernate;
using DataDynamics.ActiveReports.DataSources;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptMovimientosInventarioFisico : DataDynamics.ActiveReports.ActiveReport
	{
        bool _redondear = false;
		#region Member Variables
		private string seleccion;
		private bool IsDetalle;
		private string[] parametros;
        /// <summary>
        /// Defaults to two decimals and keeps that value when the selection has no eighth part.
        /// </summary>
        private int _numeroDecimalesFormato = 2;
        int xx = 0;
        bool _minFooterCuenta = false;
        bool _aplicadoFolio = false;
        bool _minFooterEmpresa = false;
		List<MovimientoInventarioFisicoDetalleNoCapturados> invDetalle;
        private string _ordenamiento = string.Empty;
        int idEmpresa = 0;
		#endregion

		#region Report Controls
		#endregion

		#region initialize
        public rptMovimientosInventarioFisico(bool _detalle, string controlSeleccion, int idEmpresa = 0)
		{
            this.idEmpresa = idEmpresa;
			this.IsDetalle = _detalle;
			this.seleccion=controlSeleccion;
			// A null or empty selection skips parsing, so ordering stays empty, rounding stays off
			// and decimals stay at two.
			if(!string.IsNullOrEmpty(seleccion)) {
						
				this.parametros=seleccion.Split('|');
                this._ordenamiento = this.parametros.GetValue(0).ToString();

                // Part 6 must exist and read True or False, so a non-empty selection needs at
                // least seven parts; for example, "A|b|c|d|e|f|True|3" gives ordering A, rounding
                // on and three decimals.
                _redondear = bool.Parse(this.parametros[6]);

                if (this.parametros.Length >= 8)
                {
                    _numeroDecimalesFormato = Int32.Parse(this.parametros[7]);
                }
            
			}
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		#endregion
        
	}
}
