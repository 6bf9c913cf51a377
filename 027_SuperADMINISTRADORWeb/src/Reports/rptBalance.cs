/*
 * Lays out a balance sheet in ActiveReports from five account lists of dynamic rows: Activo,
 * Pasivo, Capital, CODeudoras and COAcreedoras. The constructor stores the lists. It also uses
 * parametros.Orden to decide whether the company and branch group sections are shown. While the
 * report renders, the group Format handlers run. ghAPC_Format filters the lists to the current
 * company and branch, totals them and gives each list to its own rptBalanceColumna subreport.
 * gfEmpresa_Format fills the footer from PiePagina HTML.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptBalance : ActiveReport
    {
        private String _nombreEmpresa;
        private Core.rptBalanceUI _parametros;
        private List<dynamic> _listActivo;
        private List<dynamic> _listPasivo;
        private List<dynamic> _listCapital;
        private List<dynamic> _listCODeudoras;
        private List<dynamic> _listCOAcreedoras;
        /// <summary>
        /// True only when parametros.Orden is 1; it turns on the company and branch sections and
        /// the per-group filtering in ghAPC_Format.
        /// </summary>
        private bool _esEmpresaSucursal;
        /// <summary>
        /// Starts false, so the first ghEmpresa_Format call hides the header and sets it; later
        /// calls take the other branch.
        /// </summary>
        private bool _primeraVezEmpresa;

        public rptBalance(String nombreEmpresa, Core.rptBalanceUI parametros, 
            List<dynamic> ListActivo, List<dynamic> ListPasivo, List<dynamic> ListCapital, 
            List<dynamic> ListCODeudoras, List<dynamic> ListCOAcreedoras)
        {
            InitializeComponent();
            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _listActivo = ListActivo;
            _listPasivo = ListPasivo;
            _listCapital = ListCapital;
            _listCODeudoras = ListCODeudoras;
            _listCOAcreedoras = ListCOAcreedoras;
            // Both CODeudoras and COAcreedoras lists must be non-null here, because Count is read
            // on each.
            this.ghCuentasOrden.Visible = _listCODeudoras.Count + _listCOAcreedoras.Count > 0;

            _esEmpresaSucursal = parametros.Orden == 1;
            this.ghEmpresa.Visible = _esEmpresaSucursal;
            this.gfEmpresa.Visible = _esEmpresaSucursal;
            // With an empty DataField, ghEmpresa has no field to break on.
            this.ghEmpresa.DataField = _esEmpresaSucursal ? "EmpresaId" : "";
            this.ghSucursal.Visible = _esEmpresaSucursal;
            this.gfSucursal.Visible = _esEmpresaSucursal;
            this.ghSucursal.DataField = _esEmpresaSucursal ? "SucursalId" : "";

            // Overrides the visibility set above: the company footer shows whenever a footer text
            // is configured, whatever Orden is.
            this.gfEmpresa.Visible = !String.IsNullOrEmpty(_parametros.PiePagina);
            // The branch footer ends up hidden in every case, whatever was set for it above.
            this.gfSucursal.Visible = false;
        }


        private void ghEmpresa_Format(object sender, EventArgs e)
        {
            if (_primeraVezEmpresa)
            {
                // DataSource is expected to be a List<object>; when it is null, the header keeps
                // the visibility it already has.
                var lista = (List<object>)this.DataSource;
                if (lista != null)
                {
                    // Hides the header for rows of the company already named by _nombreEmpresa.
                    // For example, with _nombreEmpresa "A", rows bound to "A" get no header and
                    // rows bound to "B" get one.
                    this.ghEmpresa.Visible = _esEmpresaSucursal && txtEmpresaNombre.Value.ToString() != _nombreEmpresa;
                    if (this.ghEmpresa.Visible)
                    {
                        if (_parametros.SaltoEmpresa)
                            this.ghEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.After;
                    }
                }
            }
            else
            {
                _primeraVezEmpresa = true;
                this.ghEmpresa.Visible = false;
            }
        }

        private void ghSucursal_Format(object sender, EventArgs e)
        {
            // The branch header follows the company header, so a hidden company header also hides
            // its branch header.
            this.ghSucursal.Visible = this.ghEmpresa.Visible;
            if (this.ghEmpresa.Visible)
            {
                var lista = (List<object>)this.DataSource;
                if (lista != null)
                {
                    this.ghSucursal.Visible = _esEmpresaSucursal;
                    if (this.ghSucursal.Visible)
                    {
                        if (_parametros.SaltoSucursal)
                            this.ghSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
                    }
                }
            }
        }

        private void ghAPC_Format(object sender, EventArgs e)
        {
            List<dynamic> listActivo = _listActivo;
            List<dynamic> listPasivo = _listPasivo;
            List<dynamic> listCapital = _listCapital;
            List<dynamic> listCODeudoras = _listCODeudoras;
            List<dynamic> listCOAcreedoras = _listCOAcreedoras;

            // Hides the percentage labels and their underlines together when NoMostrarPorcentajes
            // is set.
            this.textBox12.Visible = !_parametros.NoMostrarPorcentajes;
            this.textBox14.Visible = !_parametros.NoMostrarPorcentajes;
            this.line13.Visible = !_parametros.NoMostrarPorcentajes;
            this.line14.Visible = !_parametros.NoMostrarPorcentajes;
            this.line4.Visible = !_parametros.NoMostrarPorcentajes;
            this.line2.Visible = !_parametros.NoMostrarPorcentajes;

            if (_esEmpresaSucursal)
            {
                // Reads the current group's ids from the hidden boxes bound to EmpresaId and
                // SucursalId. Each row must expose EmpresaId and SucursalId that compare with int.
                int _idEmpresa = Convert.ToInt32(txtEmpresaId.Value);
                int _idSucursal = Convert.ToInt32(txtSucursalId.Value);
                listActivo = _listActivo.Where(f => f.EmpresaId == _idEmpresa && f.SucursalId == _idSucursal).ToList<object>();
                listPasivo = _listPasivo.Where(f => f.EmpresaId == _idEmpresa && f.SucursalId == _idSucursal).ToList<object>();
                listCapital = _listCapital.Where(f => f.EmpresaId == _idEmpresa && f.SucursalId == _idSucursal).ToList<object>();
                listCODeudoras = _listCODeudoras.Where(f => f.EmpresaId == _idEmpresa && f.SucursalId == _idSucursal).ToList<object>();
                listCOAcreedoras = _listCOAcreedoras.Where(f => f.EmpresaId == _idEmpresa && f.SucursalId == _idSucursal).ToList<object>();
            }

            // If a list is empty, the title box keeps its designer text and the total keeps
            // whatever value it had before.
            if (listActivo.Count > 0)
            {
                txtTituloActivo.Value = String.Format("{0}", listActivo[0].RubroNombre);
                txtTotalActivo.Value = listActivo.Select(f => (decimal)f.Importe).Sum();
            }
            // Built from the box's current Text. For example, RubroNombre "ACTIVO" gives "Total
            // ACTIVO:".
            txtTituloTotalActivo.Value = String.Format("Total {0}:", txtTituloActivo.Text);

            if (listPasivo.Count > 0 && listCapital.Count > 0)
                txtTituloPasivoCapital.Value = String.Format("{0} Y {1}", listPasivo[0].RubroNombre, listCapital[0].RubroNombre);
            txtTituloTotalPasivoCapital.Value = String.Format("Total {0}:", txtTituloPasivoCapital.Text);

            // Reset to zero first so that neither list is required. For example, Pasivo rows of
            // 300 and Capital rows of 200 give 500.
            this.txtTotalPasivoCapital.Value = Convert.ToDecimal("0");
            if (listPasivo.Count > 0)
                this.txtTotalPasivoCapital.Value = listPasivo.Select(f => (decimal)f.Importe).Sum();
            if (listCapital.Count > 0)
                this.txtTotalPasivoCapital.Value = (decimal)this.txtTotalPasivoCapital.Value + 
                    listCapital.Select(f => (decimal)f.Importe).Sum();

            if (this.txtTotalActivo.Value != null)
            {
                // Passes the column total and the parameters on; the third argument is false only
                // for the assets column.
                rptBalanceColumna rptPdf = new rptBalanceColumna((decimal)this.txtTotalActivo.Value, _parametros, false) as rptBalanceColumna;
                rptPdf.DataSource = listActivo;
                this.subActivo.Report = rptPdf;
            }

            // When grouping is off, listPasivo is the same object as _listPasivo, so the capital
            // rows are appended to the stored list itself.
            listPasivo.AddRange(listCapital);
            if (this.txtTotalPasivoCapital.Value != null)
            {
                rptBalanceColumna rptPdf = new rptBalanceColumna((decimal)this.txtTotalPasivoCapital.Value, _parametros, true) as rptBalanceColumna;
                rptPdf.DataSource = listPasivo;
                this.subPasivo.Report = rptPdf;
            }

            // Each CODeudoras and COAcreedoras subreport is set only when its list has rows, and
            // it gets its own sum.
            if (listCODeudoras != null) 
                if (listCODeudoras.Count > 0)
                {
                    rptBalanceColumna rptPdf = new rptBalanceColumna(listCODeudoras.Select(f => (decimal)f.Importe).Sum(), _parametros, true) as rptBalanceColumna;
                    rptPdf.DataSource = listCODeudoras;
                    this.subCODeudoras.Report = rptPdf;
                }
            if (listCOAcreedoras != null) 
                if (listCOAcreedoras.Count > 0)
                {
                    rptBalanceColumna rptPdf = new rptBalanceColumna(listCOAcreedoras.Select(f => (decimal)f.Importe).Sum(), _parametros, true) as rptBalanceColumna;
                    rptPdf.DataSource = listCOAcreedoras;
                    this.subCOAcreedoras.Report = rptPdf;
                }
           }


        private void detail_Format(object sender, EventArgs e)
        {

        }

        private void gfEmpresa_Format(object sender, EventArgs e)
        {
            if (!String.IsNullOrEmpty(_parametros.PiePagina))
            {
                String cadena = _parametros.PiePagina;
                // Shifts every quoted number from 6 to 99 down by five, for example '12' becomes
                // '7'. The ascending order matters: each result is below i and was already passed,
                // so no value is shifted twice.
                for (int i = 6; i < 100; i++) 
                {
                    cadena = cadena.Replace("'" + i.ToString() + "'", "'" + (i - 5).ToString() + "'");
                }
                // Turns the escaped <br> tags back into real line breaks before the HTML is given
                // to the rich text box.
                cadena = cadena.Replace("&lt;br&gt;", "<br>");
                rbPiePagina.Html = cadena;
            }
        }
    }
}
