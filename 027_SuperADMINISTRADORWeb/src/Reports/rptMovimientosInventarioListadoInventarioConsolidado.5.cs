/*
 * Fits the consolidated inventory listing to the number of branches and suppresses the company
 * group band. ColumnasdeSucursales reads the branch count from the header-name collection on
 * entidadCuenta and hides surplus branch columns, while both company-group handlers collapse that
 * band.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioListadoInventarioConsolidado : DataDynamics.ActiveReports.ActiveReport
    {
        #region Administración de Columnas
        private void ColumnasdeSucursales()
        {
            // Resolved at run time through dynamic, so a missing NombreEncabezado or Count member
            // fails only when this runs.
            this._numerodeSucursales = (( dynamic )entidadCuenta).NombreEncabezado.Count;
            
            // The checks cascade: a count of 4 hides columns 5, 6 and 7, a count of 6 hides only
            // 7, and 7 or more hides none; columns 1–4 are never hidden here.
            if (_numerodeSucursales < 7)
            {
                txtCol7.Visible = textBox51.Visible = textBox26.Visible = txtExistenciaSubLinea7.Visible = txtExistenciaLinea7.Visible = txtExistenciaCuentaInventario7.Visible = txtExistenciaEmpresa7.Visible = false;                
            }
            if (_numerodeSucursales < 6)
            {
                txtCol6.Visible = textBox44.Visible = textBox25.Visible = txtExistenciaSubLinea6.Visible = txtExistenciaLinea6.Visible = txtExistenciaCuentaInventario6.Visible = txtExistenciaEmpresa6.Visible = false;                
            }
            if (_numerodeSucursales < 5)
            {
                txtCol5.Visible = textBox37.Visible = textBox24.Visible
                                                   = txtExistenciaSubLinea5.Visible
                                                   = txtExistenciaLinea5.Visible
                                                   = txtExistenciaCuentaInventario5.Visible
                                                   = txtExistenciaEmpresa5.Visible = false;                
            }
        }
        #endregion
        
        private void groupEmpresa_Format(object sender, System.EventArgs eArgs)
        {
            groupEmpresa.Height = 0;
            groupEmpresa.Visible = false;
            groupEmpresa.Visible = false;
            // Emptying DataField unbinds the key and name boxes from data fields.
            txtClaveEmpresa.DataField = "";
            txtNombreEmpresa.DataField = "";
        }

        private void groupEmpresa_BeforePrint(object sender, EventArgs e)
        {
            // Repeats the Format handler's collapse before the band prints.
            groupEmpresa.Height = 0;
            groupEmpresa.Visible = false;
            groupEmpresa.Visible = false;
            txtClaveEmpresa.DataField = "";
            txtNombreEmpresa.DataField = "";
        }  
    }
}
