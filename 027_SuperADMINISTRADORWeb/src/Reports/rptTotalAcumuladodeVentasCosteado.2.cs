/*
 * Sets up a report built on ActiveReports. The constructor stores the session and reads option
 * strings from the extra-parameter array by fixed position. The branch group footer's format
 * handler then uses those options when the footer is laid out. The page-break options stay as
 * strings until the footer formats, so a value other than true or false makes bool.Parse throw
 * during rendering, not during construction.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptTotalAcumuladodeVentasCosteado : DataDynamics.ActiveReports.ActiveReport
    {
        private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        /// <summary>
        /// Starts as "true" and is set to "false" after the first branch footer formats, so only
        /// that first pass can meet the page-break condition.
        /// </summary>
        private string ImprimioFooter = "true";

        private int IdEmpresa = 0;
        private int claveSucursal = 0;
        private int claveEmpresa = 0;
        private int y = 0;

        private string porcentajeSenalar = string.Empty;
        private string ColorPorcentajeSenalar = string.Empty;

        private decimal SucursalCantidad = 0;
        private decimal SucursalCosto = 0;
        private decimal SucursalImporte = 0;
        private decimal SucursalUtilidad = 0;

        private decimal SucursalACantidad = 0;
        private decimal SucursalACosto = 0;
        private decimal SucursalAImporte = 0;
        private decimal SucursalAUtilidad = 0;

        private List<decimal> SucursalSCantidad = new List<decimal>();
        private List<decimal> SucursalSCosto = new List<decimal>();
        private List<decimal> SucursalSImporte = new List<decimal>();
        private List<decimal> SucursalSUtilidad = new List<decimal>();
        private List<int> IndexSucursal = new List<int>();

        private decimal EmpresaCantidad = 0;
        private decimal EmpresaCosto = 0;
        private decimal EmpresaImporte = 0;
        private decimal EmpresaUtilidad = 0;

        public rptTotalAcumuladodeVentasCosteado(string[] ParametrosExtras, NHibernate.ISession db, int IdEmpresa)
        {
            // The session is stored before InitializeComponent runs. The array must hold at least
            // eleven entries, because index 10 is always read.
            this.db = db;

            InitializeComponent();

            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            this.IdEmpresa = IdEmpresa;

            // Index 9 is read only when index 8 is non-empty; otherwise both the percentage and
            // its color stay empty.
            if (!string.IsNullOrEmpty(ParametrosExtras[8]))
            {
                porcentajeSenalar = ParametrosExtras[8];
                ColorPorcentajeSenalar = ParametrosExtras[9];
            }

            string segregarPorConcepto = string.Empty;
            if (!string.IsNullOrEmpty(ParametrosExtras[10]))
            {
                segregarPorConcepto = ParametrosExtras[10];
                // Example: "1,2" splits into two parts and turns on the concept header and footer,
                // while "1" alone leaves them off.
                if (segregarPorConcepto.Split(',').Length > 1)
                {
                    showConceptoHeaderFooter = true;
                }
            }
        }
        bool siHabiaConceptoentrada = false;

        bool showConceptoHeaderFooter = false;

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            txtTotalNuevoSucursal.Text = "Total Sucursal";
            txtSucursalTotalRegistros.Text = "Registros:";

            // Both flags must parse true. NewPage.After, once set here, is not reset by this
            // handler.
            if (bool.Parse(saltoHojaSucursal) && bool.Parse(ImprimioFooter))
                groupFooterSucursal.NewPage = NewPage.After;

            ImprimioFooter = "false";
        }
    }
}
