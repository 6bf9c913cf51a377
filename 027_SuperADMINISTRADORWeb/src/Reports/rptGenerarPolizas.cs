/*
 * Lays out a journal-entry report over a list of Core.GenerarPoliza rows and keeps its own record
 * counters beside the layout's built-in sums. The constructor picks detail or summary mode from
 * the extra parameters. FetchData walks the list by index i and counts how often the company,
 * branch and account keys change. Each detail Format adds one to four counters, and each group
 * footer prints its own counter and then resets it. Slot 0 is account, 1 is branch, 2 is company
 * and 3 is the whole report.
 */
using System;
using System.Collections.Generic;
 
namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptGenerarPolizas : DataDynamics.ActiveReports.ActiveReport
	{
        private NHibernate.ISession db;
        /// <summary>
        /// Slot order is account, branch, company, report; detail_Format increments every slot and
        /// each footer zeroes only its own.
        /// </summary>
        int[] contRegistros = new int[4];
        decimal[] TotalCargo = new decimal[4];
        decimal[] TotalAbono = new decimal[4];
        int claveTotalSucursal = 0;
        bool entro = false;
        /// <summary>
        /// Position of the next row FetchData reads; the report footer also prints it as the number
        /// of rows read.
        /// </summary>
        int i = 0;
        int claveEmpresa = 0;
        int claveSucursal = 0;
        string claveCuenta = "";
        int conTotalCuen=0;
        int conTotalSuc = 0;
        int conTotalEmp = 0;
        int conTotalPoliza = 0;
        int idEmpresa = 0;

        public rptGenerarPolizas(NHibernate.ISession db, int idEmpresa, string ParametrosExtras)
        {
            this.db = db;
            InitializeComponent();

            this.idEmpresa = idEmpresa;
            // ParametrosExtras needs at least four '|' separated parts, or arr[3] throws; for
            // example "a|b|c|2" selects summary mode.
            string[] arr = ParametrosExtras.Split('|');

            // Summary mode hides detail rows and the account footer and reveals the account
            // header's hidden fields, so each account prints as one line.
            if (arr[3] == "2")
            {
                detail.Visible = false;
                groupFooterCuenta.Visible = false;
                txtEmpresaTotal.Visible = true;
                txtSucursalTotal.Visible = true;
                txtAsientoContableTotal.Visible = true;
                txtSubAsientoTotal.Visible = true;
                txtCentrosTotal.Visible = true;
                txtConceptoTotal.Visible = true;
                txtCargoTotal.Visible = true;
                txtAbonoTotal.Visible = true;
            }
        }

        private void rptGenerarPolizas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            int numreg = 0;
            // DataSource must be an IList<Core.GenerarPoliza>; any other type makes this cast
            // throw.
            numreg = ((IList<Core.GenerarPoliza>)this.DataSource).Count;
            conTotalPoliza = numreg;
            if (i < numreg)
            {
                txtCargo.Text = "";
                txtAbono.Text = "";

                dynamic rowTemp = ((IList<Core.GenerarPoliza>)this.DataSource)[i];
                // The company header is hidden while the row belongs to the company passed to the
                // constructor.
                if (idEmpresa == rowTemp.IdEmpresa)
                    groupHeaderEmpresa.Visible = false;
                else
                    groupHeaderEmpresa.Visible = true;

                // The first row seeds all three keys and counts each as one group.
                if (!entro)
                {
                    claveEmpresa = rowTemp.EmpresaClave;
                    conTotalEmp++;
                    claveSucursal = rowTemp.SucursalClave;
                    conTotalSuc++;
                    claveCuenta = rowTemp.CodigoContable;
                    conTotalCuen++;
                    entro = true;
                }

                // This counts changes between consecutive rows, not distinct keys; branch keys
                // 1,1,2,1 give conTotalSuc 3.
                if (rowTemp.EmpresaClave != claveEmpresa)
                {
                    claveEmpresa = rowTemp.EmpresaClave;
                    conTotalEmp++;
                }

                if (rowTemp.SucursalClave != claveSucursal)
                {
                    claveTotalSucursal = claveSucursal;
                    claveSucursal = rowTemp.SucursalClave;
                    conTotalSuc++;
                }

                if (rowTemp.CodigoContable != claveCuenta)
                {
                    claveCuenta = rowTemp.CodigoContable;
                    conTotalCuen++;
                }

                textBox5.Text = "";

                i++;
            }
        }

        private void detail_Format(object sender, EventArgs e)
        {
            // Counts only when the list has rows, so an empty source leaves every slot at zero.
            if (conTotalPoliza > 0)
            {
                for (int i = 0; i < 4; i++)
                {
                    contRegistros[i]++;
                }
            }
        }

        private void groupFooterCuenta_Format(object sender, EventArgs e)
        {
            // Reads slot 0 before clearing it, so the next account starts counting from zero.
            txtcontCuenta.Text = contRegistros[0].ToString();
            TotalCargo[0] = 0;
            TotalAbono[0] = 0;
            contRegistros[0] = 0;
        }

        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            txtTotaClaveEmpSuc.Text = textBox28.Text;
            txtTotaClaveSuc.Text = textBox38.Text;
            // A count below two means only one branch has been seen so far, so its header and
            // footer are hidden.
            if (conTotalSuc < 2)
            {
                groupFooterSucursal.Visible = false;
                groupHeaderSucursal.Visible = false;
            }
            txtContSucursal.Text = contRegistros[1].ToString();
            TotalCargo[1] = 0;
            TotalAbono[1] = 0;
            contRegistros[1] = 0;
        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            txtTotaClaveEmp.Text = textBox28.Text;
            // Same rule as for branches: with a single company, the company header and footer are
            // hidden.
            if (conTotalEmp < 2)
            {
                groupFooterEmpresa.Visible = false;
                groupHeaderEmpresa.Visible = false;
            }
            txtContEmpresa.Text = contRegistros[2].ToString();
            TotalCargo[2] = 0;
            TotalAbono[2] = 0;
            contRegistros[2] = 0;
        }

        private void groupFooterPoliza_Format(object sender, EventArgs e)
        {
            // Prints i, the rows fetched, rather than slot 3; slot 3 is never read or reset.
            txtContPoliza.Text = i.ToString();
            TotalCargo[3] = 0;
            TotalAbono[3] = 0;
        }

        private void rptGenerarPolizas_ReportStart(object sender, EventArgs e)
        {

        }
    }
}
