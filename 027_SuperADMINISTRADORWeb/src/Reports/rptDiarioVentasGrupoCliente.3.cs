/*
 * Sets up a grouped ActiveReports daily sales report from a parameters object and restarts its
 * running totals at each group break. The constructor stores the parameters and company name and
 * zeroes the counters. It also derives two flags: Orden equal to 1 shows and binds the company and
 * branch groups, and Contenido equal to 15 turns on the detail-level groups. When the data source
 * is a list, each group header's Format handler clears the subtotal, IVA, total, discount and
 * count fields for its own level. The company and branch handlers can also request a page break
 * before their group.
 */
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System;
using System.Collections.Generic;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptDiarioVentasGrupoCliente : ActiveReport
    {
        public rptDiarioVentasGrupoCliente(rptDiariodeVentasUI rptParametros, string EmpresaNombre)
        {
            // InitializeComponent has to run first, because it creates the section fields that are
            // configured below.
            InitializeComponent();

            _rptParametros = rptParametros;
            _empresaNombre = EmpresaNombre;
            _countEmpresaComprobantes = 0;
            _countSucursalComprobantes = 0;
            _countTipoComprobanteComprobantes = 0;
            _countGrupoTipoComprobantes = 0;
            _countGrupoComprobantes = 0;
            _countComprobantes = 0;
            _mostrarEmpresaSucursal = _rptParametros.Orden == 1;
            _esDetalle = _rptParametros.Contenido == 15;

            ghEmpresa.Visible = _mostrarEmpresaSucursal;
            gfEmpresa.Visible = _mostrarEmpresaSucursal;
            // When the flag is false, the header gets an empty DataField instead of EmpresaId, so
            // it does not group on the company.
            ghEmpresa.DataField = _mostrarEmpresaSucursal ? "EmpresaId" : "";
            ghSucursal.Visible = _mostrarEmpresaSucursal;
            gfSucursal.Visible = _mostrarEmpresaSucursal;
            ghSucursal.DataField = _mostrarEmpresaSucursal ? "SucursalId" : "";

            ghGrupo.Visible = _esDetalle;
            gfGrupo.Height = _esDetalle ? 0.3f : 0.16f;
            ghComprobante.Visible = _esDetalle;
            // In detail mode this header is made visible with zero height; otherwise it is hidden
            // and keeps a height of 0.16.
            ghComprobante.Height = _esDetalle ? 0 : 0.16f;
            ghFecha.Visible = _esDetalle;
            gfFecha.Visible = _esDetalle;
            ghFecha.DataField = _esDetalle ? "HoraEmision" : "";

            // Detail mode binds an expression, so a GrupoNombre of "A" prints "Total A." aligned
            // right. Otherwise the bare name prints aligned left.
            txtGrupo30.DataField = _esDetalle ? "=\"Total \" + GrupoNombre + \".\"" : "GrupoNombre";
            txtGrupo30.Alignment = _esDetalle ? TextAlignment.Right : TextAlignment.Left;
        }

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            IList<object> Recordset = (IList<object>)this.DataSource;

            if (Recordset != null)
            {

                _totalEmpresaSubtotal = 0;
                _totalEmpresaIVA = 0;
                _totalEmpresaTotal = 0;
                _totalEmpresaDescuento = 0;
                _countEmpresaComprobantes = 0;

                if (_mostrarEmpresaSucursal)
                {
                    // The header is hidden when its company name matches the name passed to the
                    // constructor and shown for any other company. This is re-evaluated on every
                    // format, so it can change from one group to the next.
                    if (txtEmpresaNombre.Value.ToString() == _empresaNombre)
                    {
                        this.ghEmpresa.Visible = false;
                    }
                    else
                    {
                        this.ghEmpresa.Visible = true;
                    }
                }

                if (_rptParametros.SaltoEmpresa)
                {
                    // This handler only sets NewPage when the flag is on and never clears it.
                    this.ghEmpresa.NewPage = NewPage.Before;
                }
            }
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            IList<object> Recordset = (IList<object>)this.DataSource;

            if (Recordset != null)
            {

                if (_rptParametros.SaltoSucursal)
                {
                    this.ghSucursal.NewPage = NewPage.Before;
                }

                _totalSucursalSubtotal = 0;
                _totalSucursalIVA = 0;
                _totalSucursalTotal = 0;
                _totalSucursalDescuento = 0;
                _countSucursalComprobantes = 0;
            }
        }

        private void ghTipoComprobante_Format(object sender, EventArgs e)
        {
            IList<object> Recordset = (IList<object>)this.DataSource;
            if (Recordset != null)
            {
                // The receipt-type level gets the same reset as the company and branch levels, so
                // its sums start again at each new group.
                this._totalTipoComprobanteSubtotal = 0;
                this._totalTipoComprobanteIVA = 0;
                this._totalTipoComprobanteTotal = 0;
                this._totalTipoComprobanteDescuento = 0;
                this._countTipoComprobanteComprobantes = 0;
            }
        }
    }
}
