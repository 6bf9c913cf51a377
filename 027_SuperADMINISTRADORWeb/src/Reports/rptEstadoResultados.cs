/*
 * Lays out an income statement report in ActiveReports, optionally grouped by company and branch.
 * The constructor keeps the company name and parameters, then turns the company and branch group
 * levels on or off depending on whether the parameters' Orden is 1. It also shows the report
 * footer only when footer text exists, and calls MostrarOcultarColumnas last. During rendering,
 * the company header's format handler decides its visibility and page break, and the branch
 * handler then copies that visibility.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptEstadoResultados : ActiveReport
	{
        #region Variables

        private string _nombreEmpresa;
        private rptBalanceUI _parametros;
        private bool _saltoSubRubro;
        private decimal _totalVentas;
        private decimal _totalVentasActual;
        private bool _esEmpresaSucursal;
        private decimal SARubro;
        private decimal SASubRubro;
        private decimal SASubSubRubro;
        private decimal SAARubro;
        private decimal SAASubRubro;
        private decimal SAASubSubRubro;
        private bool _hayDetalle;

        private int _empAntR;
        private int _empAntSR;
        private int _empAntSSR;
        private bool _esPrimeraVez;
        #endregion

        #region Controles

        #endregion

        public rptEstadoResultados(string nombreEmpresa, rptBalanceUI parametros)
		{			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            // Only Orden equal to 1 turns on company and branch grouping; any other value hides
            // both group levels.
            _esEmpresaSucursal = parametros.Orden == 1;
            _saltoSubRubro = false;
            _totalVentas = 0;
            _totalVentasActual = 0;
            SARubro = 0;
            SASubRubro = 0;
            SASubSubRubro = 0;

            _empAntR = 0;
            _empAntSR = 0;
            _empAntSSR = 0;

            ghEmpresa.Visible = _esEmpresaSucursal;
            gfEmpresa.Visible = _esEmpresaSucursal;
            // An empty DataField leaves the header bound to no field, so no company break occurs.
            ghEmpresa.DataField = (_esEmpresaSucursal) ? "EmpresaId" : "";

            ghSucursal.Visible = _esEmpresaSucursal;
            gfSucursal.Visible = _esEmpresaSucursal;
            ghSucursal.DataField = (_esEmpresaSucursal) ? "SucursalId" : "";

            reportFooter1.Visible = !(string.IsNullOrEmpty(_parametros.PiePagina));

            MostrarOcultarColumnas();
		}

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            // The flag starts false, so the first format call hides the header and sets the flag;
            // every later call recomputes visibility.
            if (_esPrimeraVez)
            {
                // The cast assumes DataSource is a List<object>; any other non-null type throws
                // InvalidCastException.
                var dataSource = (List<object>)DataSource;
                if (dataSource != null)
                {
                    if (dataSource.Count > 0)
                    {
                        // Shown only with grouping on and a bound name different from the
                        // constructor's, for example hidden when both read the same company.
                        ghEmpresa.Visible = _esEmpresaSucursal && txtEmpresaNombre.Value.ToString() != _nombreEmpresa;

                        if (ghEmpresa.Visible)
                        {
                            if (_parametros.SaltoEmpresa)
                            {
                                // Nothing resets NewPage, so once set, later company groups also
                                // start a new page.
                                ghEmpresa.NewPage = NewPage.Before;
                            }
                        }
                    }
                }
            }
            else
            {
                _esPrimeraVez = true;
                ghEmpresa.Visible = false;
            }
            
            
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            // The branch header simply follows the company header's visibility.
            ghSucursal.Visible = ghEmpresa.Visible;

            if (ghEmpresa.Visible)
            {
                var dataSource = (List<object>)DataSource;
                if (dataSource != null)
                {
                    if (dataSource.Count > 0)
                    {
                        if (ghSucursal.Visible)
                        {
                            if (_parametros.SaltoSucursal)
                            {
                                ghSucursal.NewPage = NewPage.Before;
                            }
                        }
                    }
                }
            }
        }
	}
}
