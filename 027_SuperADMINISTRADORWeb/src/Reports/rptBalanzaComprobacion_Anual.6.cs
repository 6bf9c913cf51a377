/*
 * Lays out a yearly trial-balance report whose company and branch groups appear only when the
 * parameters' Orden equals 1, and formats each detail row as it prints. The constructor fixes the
 * mode flags that every Format handler reads. The group handlers add page breaks before company or
 * branch headers, and detail_Format styles rows in the analytic-relations mode. detail_Format
 * keeps _nivelAnterior and _restablecerNivel from one row to the next, so how a row looks depends
 * on the row printed before it.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptBalanzaComprobacion_Anual : DataDynamics.ActiveReports.ActiveReport
    {
        public rptBalanzaComprobacion_Anual(string nombreEmpresa, dynamic parametros)
        {
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _esEmpresaSucursal = parametros.Orden == 1;
            // Analytic-relations mode is chosen only when the parameter object's runtime type is
            // exactly rptRelacionesAnaliticasUI; a subclass does not match.
            _esRelacionesAnaliticas = parametros.GetType() == typeof(rptRelacionesAnaliticasUI);
            ghEmpresa.Visible = _esEmpresaSucursal;
            gfEmpresa.Visible = _esEmpresaSucursal;
            // An empty DataField leaves the group with no grouping field when company and branch
            // grouping is off.
            ghEmpresa.DataField = _esEmpresaSucursal ? "EmpresaId" : "";
            ghSucursal.Visible = _esEmpresaSucursal;
            gfSucursal.Visible = _esEmpresaSucursal;
            ghSucursal.DataField = _esEmpresaSucursal ? "SucursalId" : "";
            _restablecerNivel = false;
            // Starting at 3 means a first row of level 2 counts as a step up (2 < 3) and is
            // emphasised.
            _nivelAnterior = 3;
        }

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            var lista = (List<BalanzaComprobacionReporte>)this.DataSource;
            if (lista != null)
            {
                // Even in grouped mode, the company header is hidden when its name equals the
                // company name passed to the constructor.
                ghEmpresa.Visible = _esEmpresaSucursal && txtEmpresaNombre.Value.ToString() != _nombreEmpresa;
                if (ghEmpresa.Visible)
                {
                    if (_parametros.SaltoEmpresa)
                    {
                        // Once set, NewPage stays Before for later company headers, since nothing
                        // in this handler sets it back.
                        ghEmpresa.NewPage = NewPage.Before;
                    }
                }
            }
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            var lista = (List<BalanzaComprobacionReporte>)this.DataSource;
            if (lista != null)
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

        private void detail_Format(object sender, EventArgs e)
        {
           
            groupHeader1.Visible = false; //Ocultar cabecera para ocultar línea negritas
            var lista = (List<BalanzaComprobacionReporte>)this.DataSource;
            if (lista != null)
            {
                var nivel = Convert.ToInt32(txtCuentaContableNivel.Value);
                // Level 1 rows start a new page only in analytic mode with SaltoCuentaMayor on.
                // Every other row is set back to None because the setting carries over between
                // rows.
                if (nivel == 1 && _esRelacionesAnaliticas && _parametros.SaltoCuentaMayor)
                {
                    detail.NewPage = NewPage.Before;
                }
                else
                {
                    detail.NewPage = NewPage.None;
                }
                foreach(var element in detail.Controls)
                {
                    if(element.GetType() == typeof(TextBox))
                    {
                        var textbox = (TextBox)element;

                        // A row is bold when it is level 1 or its level is lower than the previous
                        // row's. For example, a level 2 row after a level 4 row is bold, while a
                        // level 4 row after a level 2 row stays regular.
                        textbox.Font = (textbox.Name.Contains("txt") || textbox.Name.Contains("tl_")) && _esRelacionesAnaliticas && (nivel == 1 || nivel > 1 && nivel < _nivelAnterior) ? new Font("Arial", 7, FontStyle.Bold) : new Font("Arial", 7, FontStyle.Regular);

                        if(_esRelacionesAnaliticas && (textbox.Name.Contains("txt") || textbox.Name.Contains("tl_")))
                        {
                            if(nivel == 1 || nivel > 1 && nivel < _nivelAnterior)
                            {
                                // Emphasised text moves down 0.15 from wherever it currently sits.
                                textbox.Location = new PointF(textbox.Location.X, textbox.Location.Y + 0.15f);
                            }
                        }

                        ColorearNegativo(textbox);
                    }
                }
                // This runs before the increase below, so an emphasised row of level 2 or more
                // that follows another emphasised row ends with no net change in height.
                if(_esRelacionesAnaliticas && nivel != 1 && _restablecerNivel)
                {
                    detail.Height -= 0.015f; //Si la altura del detalle se incrementó antes y el nivel actual no es el 1, restablecerla
                    _restablecerNivel = false;
                }
                if(_esRelacionesAnaliticas && (nivel == 1 || nivel > 1 && nivel < _nivelAnterior))
                {
                    detail.Height += 0.015f; //Si el nivel actual es el 1 o superior a 1 y menor al anterior, incrementar la altura del detalle
                    _restablecerNivel = true;
                }
                // The level-1 line is shown only in analytic mode.
                lnNivel1.Visible = _esRelacionesAnaliticas && Convert.ToInt32(txtCuentaContableNivel.Value) == 1;
                // The level is stored last so the comparisons above use the previous row's level.
                _nivelAnterior = nivel;
            }
        }
    }
}
