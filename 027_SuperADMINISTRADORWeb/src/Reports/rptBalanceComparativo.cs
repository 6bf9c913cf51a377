/*
 * Fills in a comparative balance report while it prints. The layout groups rows by company,
 * branch, rubro, subrubro and subsubrubro, and each Format handler here computes what its section
 * shows from the List<BalanceComparativoDTO> bound as DataSource. The constructor uses Orden to
 * decide whether the company and branch levels are grouped at all. Each detail row sums Importe01
 * and Importe02 for its account, splits the difference into origin or application by
 * CuentaContableNaturaleza, and adds that split to running totals for every level. Headers zero
 * their level's totals and footers print them, so the totals rely on header, detail and footer
 * formatting in that order.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using VelleLio.Base.Utils;

namespace SuperADMINISTRADOR.Web.Reports {
    public partial class rptBalanceComparativo : ActiveReport {
        private string _nombreEmpresa;
        /// <summary>
        /// Report options read throughout: Orden in the constructor, Balance1/Balance2 and their
        /// years for the column titles, and Contenido for the column layout in every section.
        /// </summary>
        private rptBalanceComparativoUI _parametros;
        /// <summary>
        /// Counts how many times the rubro header has formatted during the whole run. Nothing in
        /// this class resets it, so it keeps growing across companies and branches.
        /// </summary>
        private int _count;
        /// <summary>
        /// True when Orden is 1. In that case company and branch groups exist, and every DataSource
        /// filter also matches on SucursalId and EmpresaId.
        /// </summary>
        private bool _esEmpSuc;

        /// <summary>
        /// Running origin totals, one per grouping level, filled by detail_Format and zeroed by the
        /// matching group header. For example, _totalRubroOrigen holds the origin amounts of the
        /// accounts formatted since the current rubro header.
        /// </summary>
        private decimal _totalEmpresaOrigen;
        private decimal _totalSucursalOrigen;
        private decimal _totalRubroOrigen;
        private decimal _totalSubRubroOrigen;
        private decimal _totalSubSubRubroOrigen;

        /// <summary>
        /// Running application totals, kept exactly like the origin totals above. Each detail row
        /// adds its destino to all five of them.
        /// </summary>
        private decimal _totalEmpresaDestino;
        private decimal _totalSucursalDestino;
        private decimal _totalRubroDestino;
        private decimal _totalSubRubroDestino;
        private decimal _totalSubSubRubroDestino;
        
        /// <summary>
        /// Must run before the report is bound and run. It captures the options and switches the
        /// company and branch grouping on or off. The company name is only stored here.
        /// </summary>
        public rptBalanceComparativo(string nombreEmpresa, rptBalanceComparativoUI parametros) {
            InitializeComponent();

            _nombreEmpresa = nombreEmpresa;
            _parametros = parametros;
            _count = 0;

            _esEmpSuc = _parametros.Orden == 1;

            ghEmpresa.Visible = _esEmpSuc;
            gfEmpresa.Visible = _esEmpSuc;
            // An empty DataField means the header no longer breaks on EmpresaId. Without it, a
            // hidden company group would still split and reset totals whenever the id changed. The
            // branch group below is handled the same way.
            ghEmpresa.DataField = _esEmpSuc ? "EmpresaId" : "";
            
            ghSucursal.Visible = _esEmpSuc;
            gfSucursal.Visible = _esEmpSuc;
            ghSucursal.DataField = _esEmpSuc ? "SucursalId" : "";
        }

        /// <summary>
        /// Builds the four column titles. Columns 1 and 2 name the two compared balances, and
        /// columns 3 and 4 depend on Contenido.
        /// </summary>
        private void ghTitulos_Format(object sender, EventArgs e) {
            // A Balance value of 0 prints "Apertura". Any other value is passed to
            // Tools.ObtenerMesNombre, cut to its first three characters and joined with the year,
            // giving a title such as "Abc/2020" when the name starts with "Abc".
            txtTitulo01.Value = _parametros.Balance1 == 0 ? "Apertura" : string.Format("{0}/{1}", Tools.ObtenerMesNombre(_parametros.Balance1, false).Substring(0, 3), _parametros.Balance1Anio);
            txtTitulo02.Value = _parametros.Balance2 == 0 ? "Apertura" : string.Format("{0}/{1}", Tools.ObtenerMesNombre(_parametros.Balance2, false).Substring(0, 3), _parametros.Balance2Anio);
            
            // Any Contenido outside 1–4 leaves titles 3 and 4 as the designer set them, which is
            // null text. Visibility set here is never set back, which holds because Contenido is
            // fixed for the report.
            switch (_parametros.Contenido) {
                case 1: //Normal
                    txtTitulo03.Visible = false;
                    txtTitulo04.Visible = false;
                    break;
                case 2: //Diferencia
                    txtTitulo03.Value = "Diferencia";
                    break;
                case 3: //Origen / Aplicación
                    txtTitulo03.Value = "Origen";
                    txtTitulo04.Value = "Aplicación";
                    break;
                case 4: //Vertical Origen / Aplicación
                    // In the vertical layout, columns 1 and 2 hold origin and application instead
                    // of the two balances, as detail_Format does. The titles therefore get a
                    // second line below the period name.
                    txtTitulo01.Value = txtTitulo01.Value + "\r\nOrigen";
                    txtTitulo02.Value = txtTitulo02.Value + "\r\nAplicación";
                    txtTitulo03.Visible = false;
                    txtTitulo04.Visible = false;
                    break;
            }
        }

        /// <summary>
        /// Starts a new company by zeroing its running totals before its detail rows add to them.
        /// The branch header below does the same for its level.
        /// </summary>
        private void ghEmpresa_Format(object sender, EventArgs e) {
            _totalEmpresaOrigen = 0;
            _totalEmpresaDestino = 0;
        }

        private void ghSucursal_Format(object sender, EventArgs e) {
            _totalSucursalOrigen = 0;
            _totalSucursalDestino = 0;
        }

        /// <summary>
        /// Decides whether this rubro's heading and total print, and restarts the rubro totals.
        /// </summary>
        private void ghRubro_Format(object sender, EventArgs e) {
            // The heading prints only for the first three rubro groups of the run (_count 0, 1 or
            // 2) and only when RubroId is above 0. A null id converts to 0 and also hides it.
            ghRubro.Visible = _count <= 2 && Convert.ToInt32(txtRubroId.Value) > 0;
            // The rubro footer's visibility is set here, ahead of its own Format, and lasts until
            // the next rubro header. Only the first two rubro groups (_count 0 or 1) with a
            // positive id print a total.
            gfRubro.Visible = _count <= 1 && Convert.ToInt32(txtRubroId.Value) > 0;
            _totalRubroOrigen = 0;
            _totalRubroDestino = 0;
            // Incremented after the checks, so the first rubro header sees _count 0.
            _count++;
        }

        /// <summary>
        /// Rows whose SubRubroId is 0 or null print neither subrubro heading nor subrubro total,
        /// but their amounts still add to the totals. The subsubrubro header below applies the same
        /// rule to SubSubRubroId.
        /// </summary>
        private void ghSubRubro_Format(object sender, EventArgs e) {
            ghSubRubro.Visible = Convert.ToInt32(txtSubRubroId.Value) > 0;
            gfSubRubro.Visible = Convert.ToInt32(txtSubRubroId.Value) > 0;
            _totalSubRubroOrigen = 0;
            _totalSubRubroDestino = 0;
        }

        private void ghSubSubRubro_Format(object sender, EventArgs e) {
            ghSubSubRubro.Visible = Convert.ToInt32(txtSubSubRubroId.Value) > 0;
            gfSubSubRubro.Visible = Convert.ToInt32(txtSubSubRubroId.Value) > 0;
            _totalSubSubRubroOrigen = 0;
            _totalSubSubRubroDestino = 0;
        }

        /// <summary>
        /// Computes one account line and feeds every level's running origin and application totals.
        /// The current keys come from the hidden bound Id text boxes rather than from a row object.
        /// </summary>
        private void detail_Format(object sender, EventArgs e) {
            // Once the first detail row formats, the titles section is hidden, so it does not
            // print again later in the report.
            ghTitulos.Visible = false;
            // The cast throws if DataSource is anything other than a List<BalanceComparativoDTO>.
            // A null DataSource leaves the row's amount boxes with whatever they last held.
            var parts = (List<BalanceComparativoDTO>)DataSource;

            if (parts != null) {
                var reg = new List<BalanceComparativoDTO>();
                
                // Sums every DataSource row for this account within the same subsubrubro, subrubro
                // and rubro. When company and branch are grouped, the rows must also share
                // SucursalId and EmpresaId.
                if (_esEmpSuc) {
                    reg = parts.Where(f =>
                        f.CuentaContableId == Convert.ToInt32(txtCuentaContableId.Value) &&
                        f.SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value) &&
                        f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value) &&
                        f.RubroId == Convert.ToInt32(txtRubroId.Value) &&
                        f.SucursalId == Convert.ToInt32(txtSucursalId.Value) &&
                        f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList();
                } else {
                    // Without company and branch grouping, the same account is summed across all
                    // companies and branches.
                    reg = parts.Where(f =>
                        f.CuentaContableId == Convert.ToInt32(txtCuentaContableId.Value) &&
                        f.SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value) &&
                        f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value) &&
                        f.RubroId == Convert.ToInt32(txtRubroId.Value)).ToList();
                }
                
                // Sumar los importes1 y 2
                var importe1 = 0.00M;
                var importe2 = 0.00M;
                // The account's nature decides below which sign of the difference counts as
                // origin.
                var naturaleza = Convert.ToInt32(txtCuentaContableNaturaleza.Value);

                // Iterating as dynamic makes the additions resolve at run time. Importe01 and
                // Importe02 must therefore be numeric types that can be added to a decimal.
                foreach (dynamic d in reg) {
                    importe1 = importe1 + d.Importe01;
                    importe2 = importe2 + d.Importe02;
                }

                // Calcular diferencia
                var diferencia = importe1 - importe2;
                // At most one of origen and destino is non-zero, and both are 0 when the two
                // balances are equal.
                var origen = 0.00M;
                var destino = 0.00M;

                // Nature 1 treats a drop from balance 1 to balance 2 as origin. For example,
                // importe1 100 and importe2 150 give diferencia −50, so origen is 50 and destino
                // is 0. For any other nature the same numbers give origen 0 and destino 50.
                if (naturaleza == 1) {
                    origen = diferencia < 0.00M ? diferencia * -1 : 0.00M;
                    destino = diferencia > 0.00M ? diferencia : 0.00M;
                } else {
                    origen = diferencia > 0.00M ? diferencia : 0.00M;
                    destino = diferencia < 0.00M ? diferencia * -1 : 0.00M;
                }

                // The split is added to every level at once. This works because each header zeroes
                // only its own level, so a footer always reads the sum of the accounts inside its
                // group.
                _totalEmpresaOrigen += origen;
                _totalSucursalOrigen += origen;
                _totalRubroOrigen += origen;
                _totalSubRubroOrigen += origen;
                _totalSubSubRubroOrigen += origen;
                
                _totalEmpresaDestino += destino;
                _totalSucursalDestino += destino;
                _totalRubroDestino += destino;
                _totalSubRubroDestino += destino;
                _totalSubSubRubroDestino += destino;

                // Amounts are written as preformatted strings. A zero prints as a blank, and
                // below, negative values turn red.
                txtImporte01.Value = importe1 == 0.00M ? "" : importe1.ToString("#,##0.00");
                txtImporte02.Value = importe2 == 0.00M ? "" : importe2.ToString("#,##0.00");

                txtImporte01.ForeColor = importe1 < 0 ? Color.Red : Color.Black;
                txtImporte02.ForeColor = importe2 < 0 ? Color.Red : Color.Black;

                // Contenido picks the layout. 1 shows only the two balances. 2 adds the signed
                // difference. 3 adds origin and application as columns 3 and 4. 4 replaces the two
                // balances with origin and application.
                switch (_parametros.Contenido) {
                    case 1: //Normal
                        txtImporte03.Visible = false;
                        txtImporte04.Visible = false;
                        break;
                    case 2: //Diferencia
                        txtImporte03.Value = diferencia == 0.00M ? "" : diferencia.ToString("#,##0.00");
                        txtImporte03.ForeColor = diferencia < 0 ? Color.Red : Color.Black;
                        txtImporte04.Visible = false;
                        break;
                    case 3: //Origen / Aplicación
                        txtImporte03.Value = origen > 0.00M ? origen.ToString("#,##0.00") : "";
                        txtImporte04.Value = destino > 0.00M ? destino.ToString("#,##0.00") : "";
                        break;
                    // Columns 1 and 2 are overwritten here after being filled and coloured above.
                    // The red colour set for a negative balance can therefore remain on a positive
                    // origin or application figure.
                    case 4: //Vertical Origen / Aplicación
                        txtImporte01.Value = origen > 0.00M ? origen.ToString("#,##0.00") : "";
                        txtImporte02.Value = destino > 0.00M ? destino.ToString("#,##0.00") : "";
                        txtImporte03.Visible = false;
                        txtImporte04.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Prints the subsubrubro total. Columns 1 and 2 and the difference are recomputed by
        /// filtering DataSource for the whole group, while origin and application come from the
        /// running totals built by detail_Format.
        /// </summary>
        private void gfSubSubRubro_Format(object sender, EventArgs e) {
            var parts = (List<BalanceComparativoDTO>)DataSource;
            
            if (parts != null) {
                var reg = new List<BalanceComparativoDTO>();
                var naturaleza = Convert.ToInt32(txtCuentaContableNaturaleza.Value);
                
                // Same key matching as detail_Format without the account id, so every account in
                // this subsubrubro is included.
                if (_esEmpSuc) {
                    reg = parts.Where(f =>
                        f.SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value) &&
                        f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value) &&
                        f.RubroId == Convert.ToInt32(txtRubroId.Value) &&
                        f.SucursalId == Convert.ToInt32(txtSucursalId.Value) &&
                        f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList();
                } else {
                    reg = parts.Where(f =>
                        f.SubSubRubroId == Convert.ToInt32(txtSubSubRubroId.Value) &&
                        f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value) &&
                        f.RubroId == Convert.ToInt32(txtRubroId.Value)).ToList();
                }
                
                // Sumar los importes1 y 2
                var importe1 = 0.00M;
                var importe2 = 0.00M;
                
                // The sums cover all accounts in the group. Column 3 in the Diferencia layout is
                // therefore the net group difference.
                foreach (dynamic d in reg) {
                    importe1 = importe1 + d.Importe01;
                    importe2 = importe2 + d.Importe02;
                }

                var diferencia = importe1 - importe2;

                txtSubSubRubroImporte01.Value = importe1 == 0.00M ? "" : importe1.ToString("#,##0.00");
                txtSubSubRubroImporte02.Value = importe2 == 0.00M ? "" : importe2.ToString("#,##0.00");

                txtSubSubRubroImporte01.ForeColor = importe1 < 0 ? Color.Red : Color.Black;
                txtSubSubRubroImporte02.ForeColor = importe2 < 0 ? Color.Red : Color.Black;

                switch (_parametros.Contenido) {
                    case 1: //Normal
                        txtSubSubRubroImporte03.Visible = false;
                        LineaSubSubRubroImporte03.Visible = false;
                        txtSubSubRubroImporte04.Visible = false;
                        LineaSubSubRubroImporte04.Visible = false;
                        break;
                    case 2: //Diferencia
                        txtSubSubRubroImporte03.Value = diferencia == 0.00M ? "" : diferencia.ToString("#,##0.00");
                        txtSubSubRubroImporte03.ForeColor = diferencia < 0 ? Color.Red : Color.Black;
                        txtSubSubRubroImporte04.Visible = false;
                        LineaSubSubRubroImporte04.Visible = false;
                        break;
                    case 3: //Origen / Aplicación
                        // Origin and application use the running totals rather than the group
                        // difference, because each account was split by its own nature. For
                        // example, an account of nature 1 with difference −50 gives origin 50, and
                        // another-nature account with +30 gives origin 30. The group origin is 80,
                        // while the group difference is −20.
                        txtSubSubRubroImporte03.Value = _totalSubSubRubroOrigen > 0.00M ? _totalSubSubRubroOrigen.ToString("#,##0.00") : "";
                        txtSubSubRubroImporte04.Value = _totalSubSubRubroDestino > 0.00M ? _totalSubSubRubroDestino.ToString("#,##0.00") : "";
                        break;
                    case 4: //Vertical Origen / Aplicación
                        // In the vertical layout, columns 1 and 2 show the group's origin and
                        // application, matching the detail rows. Their rules stay visible while
                        // those of columns 3 and 4 are hidden.
                        txtSubSubRubroImporte01.Value = _totalSubSubRubroOrigen > 0.00M ? _totalSubSubRubroOrigen.ToString("#,##0.00") : "";
                        txtSubSubRubroImporte02.Value = _totalSubSubRubroDestino > 0.00M ? _totalSubSubRubroDestino.ToString("#,##0.00") : "";
                        txtSubSubRubroImporte03.Visible = false;
                        LineaSubSubRubroImporte03.Visible = false;
                        txtSubSubRubroImporte04.Visible = false;
                        LineaSubSubRubroImporte04.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Subrubro total, built like the subsubrubro footer but matching one key fewer, so all its
        /// subsubrubros and accounts are summed.
        /// </summary>
        private void gfSubRubro_Format(object sender, EventArgs e) {
            var parts = (List<BalanceComparativoDTO>)DataSource;

            if (parts != null) {
                var reg = new List<BalanceComparativoDTO>();
                var naturaleza = Convert.ToInt32(txtCuentaContableNaturaleza.Value);
                
                if (_esEmpSuc) {
                    reg = parts.Where(f =>
                        f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value) &&
                        f.RubroId == Convert.ToInt32(txtRubroId.Value) &&
                        f.SucursalId == Convert.ToInt32(txtSucursalId.Value) &&
                        f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList();
                } else {
                    reg = parts.Where(f =>
                        f.SubRubroId == Convert.ToInt32(txtSubRubroId.Value) &&
                        f.RubroId == Convert.ToInt32(txtRubroId.Value)).ToList();
                }
                
                // Sumar los importes1 y 2
                var importe1 = 0.00M;
                var importe2 = 0.00M;
                
                foreach (dynamic d in reg) {
                    importe1 = importe1 + d.Importe01;
                    importe2 = importe2 + d.Importe02;
                }

                var diferencia = importe1 - importe2;

                txtSubRubroImporte01.Value = importe1 == 0.00M ? "" : importe1.ToString("#,##0.00");
                txtSubRubroImporte02.Value = importe2 == 0.00M ? "" : importe2.ToString("#,##0.00");

                txtSubRubroImporte01.ForeColor = importe1 < 0 ? Color.Red : Color.Black;
                txtSubRubroImporte02.ForeColor = importe2 < 0 ? Color.Red : Color.Black;

                switch (_parametros.Contenido) {
                    case 1: //Normal
                        txtSubRubroImporte03.Visible = false;
                        txtSubRubroImporte04.Visible = false;
                        LineaSubRubroImporte03.Visible = false;
                        LineaSubRubroImporte04.Visible = false;
                        break;
                    case 2: //Diferencia
                        txtSubRubroImporte03.Value = diferencia == 0.00M ? "" : diferencia.ToString("#,##0.00");
                        txtSubRubroImporte03.ForeColor = diferencia < 0 ? Color.Red : Color.Black;
                        txtSubRubroImporte04.Visible = false;
                        LineaSubRubroImporte04.Visible = false;
                        break;
                    case 3: //Origen / Aplicación
                        txtSubRubroImporte03.Value = _totalSubRubroOrigen > 0.00M ? _totalSubRubroOrigen.ToString("#,##0.00") : "";
                        txtSubRubroImporte04.Value = _totalSubRubroDestino > 0.00M ? _totalSubRubroDestino.ToString("#,##0.00") : "";
                        break;
                    case 4: //Vertical Origen / Aplicación
                        txtSubRubroImporte01.Value = _totalSubRubroOrigen > 0.00M ? _totalSubRubroOrigen.ToString("#,##0.00") : "";
                        txtSubRubroImporte02.Value = _totalSubRubroDestino > 0.00M ? _totalSubRubroDestino.ToString("#,##0.00") : "";
                        txtSubRubroImporte03.Visible = false;
                        txtSubRubroImporte04.Visible = false;
                        LineaSubRubroImporte03.Visible = false;
                        LineaSubRubroImporte04.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Rubro total, built like the lower footers but matching only RubroId plus branch and
        /// company when grouped. Its section also has a second rule under each column, at 0.16
        /// inches below the first at 0.14.
        /// </summary>
        private void gfRubro_Format(object sender, EventArgs e) {
            var parts = (List<BalanceComparativoDTO>)DataSource;

            if (parts != null) {
                var reg = new List<BalanceComparativoDTO>();
                var naturaleza = Convert.ToInt32(txtCuentaContableNaturaleza.Value);

                if (_esEmpSuc) {
                    reg = parts.Where(f =>
                        f.RubroId == Convert.ToInt32(txtRubroId.Value) &&
                        f.SucursalId == Convert.ToInt32(txtSucursalId.Value) &&
                        f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList();
                } else {
                    // Without company and branch grouping, the rubro total spans every company and
                    // branch in DataSource.
                    reg = parts.Where(f =>
                        f.RubroId == Convert.ToInt32(txtRubroId.Value)).ToList();
                }
                
                // Sumar los importes1 y 2
                var importe1 = 0.00M;
                var importe2 = 0.00M;
                
                foreach (dynamic d in reg) {
                    importe1 = importe1 + d.Importe01;
                    importe2 = importe2 + d.Importe02;
                }

                var diferencia = importe1 - importe2;

                txtRubroImporte01.Value = importe1 == 0.00M ? "" : importe1.ToString("#,##0.00");
                txtRubroImporte02.Value = importe2 == 0.00M ? "" : importe2.ToString("#,##0.00");

                txtRubroImporte01.ForeColor = importe1 < 0 ? Color.Red : Color.Black;
                txtRubroImporte02.ForeColor = importe2 < 0 ? Color.Red : Color.Black;

                switch (_parametros.Contenido) {
                    case 1: //Normal
                        txtRubroImporte03.Visible = false;
                        txtRubroImporte04.Visible = false;
                        LineaRubroImporte03.Visible = false;
                        LineaRubroImporte04.Visible = false;
                        // Both rules of a hidden column are hidden, the lower one (13/14) as well
                        // as the upper one (03/04).
                        LineaRubroImporte13.Visible = false;
                        LineaRubroImporte14.Visible = false;
                        break;
                    case 2: //Diferencia
                        txtRubroImporte03.Value = diferencia == 0.00M ? "" : diferencia.ToString("#,##0.00");
                        txtRubroImporte03.ForeColor = diferencia < 0 ? Color.Red : Color.Black;
                        txtRubroImporte04.Visible = false;
                        LineaRubroImporte04.Visible = false;
                        LineaRubroImporte14.Visible = false;
                        break;
                    case 3: //Origen / Aplicación
                        txtRubroImporte03.Value = _totalRubroOrigen > 0.00M ? _totalRubroOrigen.ToString("#,##0.00") : "";
                        txtRubroImporte04.Value = _totalRubroDestino > 0.00M ? _totalRubroDestino.ToString("#,##0.00") : "";
                        break;
                    case 4: //Vertical Origen / Aplicación
                        txtRubroImporte01.Value = _totalRubroOrigen > 0.00M ? _totalRubroOrigen.ToString("#,##0.00") : "";
                        txtRubroImporte02.Value = _totalRubroDestino > 0.00M ? _totalRubroDestino.ToString("#,##0.00") : "";
                        txtRubroImporte03.Visible = false;
                        txtRubroImporte04.Visible = false;
                        LineaRubroImporte03.Visible = false;
                        LineaRubroImporte04.Visible = false;
                        LineaRubroImporte13.Visible = false;
                        LineaRubroImporte14.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Branch total. Its filter always matches SucursalId and EmpresaId, since this footer
        /// prints only when _esEmpSuc is true. Origin and application again come from the running
        /// totals.
        /// </summary>
        private void gfSucursal_Format(object sender, EventArgs e) {
            var parts = (List<BalanceComparativoDTO>)DataSource;

            if (parts != null) {
                var reg = new List<BalanceComparativoDTO>();
                var naturaleza = Convert.ToInt32(txtCuentaContableNaturaleza.Value);

                // Both ids must match, so only this branch's rows within the current company are
                // summed.
                reg = parts.Where(f =>
                    f.SucursalId == Convert.ToInt32(txtSucursalId.Value) &&
                    f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList();
                
                // Sumar los importes1 y 2
                var importe1 = 0.00M;
                var importe2 = 0.00M;
                
                foreach (dynamic d in reg) {
                    importe1 = importe1 + d.Importe01;
                    importe2 = importe2 + d.Importe02;
                }

                var diferencia = importe1 - importe2;

                txtSucursalImporte01.Value = importe1 == 0.00M ? "" : importe1.ToString("#,##0.00");
                txtSucursalImporte02.Value = importe2 == 0.00M ? "" : importe2.ToString("#,##0.00");

                switch (_parametros.Contenido) {
                    case 1: //Normal
                        txtSucursalImporte03.Visible = false;
                        txtSucursalImporte04.Visible = false;
                        LineaSucursalImporte03.Visible = false;
                        LineaSucursalImporte04.Visible = false;
                        break;
                    case 2: //Diferencia
                        txtSucursalImporte03.Value = diferencia == 0.00M ? "" : diferencia.ToString("#,##0.00");
                        txtSucursalImporte03.ForeColor = diferencia < 0 ? Color.Red : Color.Black;
                        txtSucursalImporte04.Visible = false;
                        LineaSucursalImporte04.Visible = false;
                        break;
                    case 3: //Origen / Aplicación
                        txtSucursalImporte03.Value = _totalSucursalOrigen > 0.00M ? _totalSucursalOrigen.ToString("#,##0.00") : "";
                        txtSucursalImporte04.Value = _totalSucursalDestino > 0.00M ? _totalSucursalDestino.ToString("#,##0.00") : "";
                        break;
                    case 4: //Vertical Origen / Aplicación
                        txtSucursalImporte01.Value = _totalSucursalOrigen > 0.00M ? _totalSucursalOrigen.ToString("#,##0.00") : "";
                        txtSucursalImporte02.Value = _totalSucursalDestino > 0.00M ? _totalSucursalDestino.ToString("#,##0.00") : "";
                        txtSucursalImporte03.Visible = false;
                        txtSucursalImporte04.Visible = false;
                        LineaSucursalImporte03.Visible = false;
                        LineaSucursalImporte04.Visible = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Company total, summing every DataSource row with the current EmpresaId. Its origin and
        /// application columns come from the company running totals, which are zeroed in
        /// ghEmpresa_Format.
        /// </summary>
        private void gfEmpresa_Format(object sender, EventArgs e) {
            var parts = (List<BalanceComparativoDTO>)DataSource;

            if (parts != null) {
                var reg = new List<BalanceComparativoDTO>();
                var naturaleza = Convert.ToInt32(txtCuentaContableNaturaleza.Value);

                // The id is read from the hidden txtEmpresaId box in the company header, which
                // carries the current group's EmpresaId.
                reg = parts.Where(f =>
                    f.EmpresaId == Convert.ToInt32(txtEmpresaId.Value)).ToList();
                
                // Sumar los importes1 y 2
                var importe1 = 0.00M;
                var importe2 = 0.00M;
                
                foreach (dynamic d in reg) {
                    importe1 = importe1 + d.Importe01;
                    importe2 = importe2 + d.Importe02;
                }

                var diferencia = importe1 - importe2;

                txtEmpresaImporte01.Value = importe1 == 0.00M ? "" : importe1.ToString("#,##0.00");
                txtEmpresaImporte02.Value = importe2 == 0.00M ? "" : importe2.ToString("#,##0.00");

                switch (_parametros.Contenido) {
                    case 1: //Normal
                        txtEmpresaImporte03.Visible = false;
                        txtEmpresaImporte04.Visible = false;
                        LineaEmpresaImporte03.Visible = false;
                        LineaEmpresaImporte04.Visible = false;
                        break;
                    case 2: //Diferencia
                        txtEmpresaImporte03.Value = diferencia == 0.00M ? "" : diferencia.ToString("#,##0.00");
                        txtEmpresaImporte03.ForeColor = diferencia < 0 ? Color.Red : Color.Black;
                        txtEmpresaImporte04.Visible = false;
                        LineaEmpresaImporte04.Visible = false;
                        break;
                    case 3: //Origen / Aplicación
                        txtEmpresaImporte03.Value = _totalEmpresaOrigen > 0.00M ? _totalEmpresaOrigen.ToString("#,##0.00") : "";
                        txtEmpresaImporte04.Value = _totalEmpresaDestino > 0.00M ? _totalEmpresaDestino.ToString("#,##0.00") : "";
                        break;
                    case 4: //Vertical Origen / Aplicación
                        txtEmpresaImporte01.Value = _totalEmpresaOrigen > 0.00M ? _totalEmpresaOrigen.ToString("#,##0.00") : "";
                        txtEmpresaImporte02.Value = _totalEmpresaDestino > 0.00M ? _totalEmpresaDestino.ToString("#,##0.00") : "";
                        txtEmpresaImporte03.Visible = false;
                        txtEmpresaImporte04.Visible = false;
                        LineaEmpresaImporte03.Visible = false;
                        LineaEmpresaImporte04.Visible = false;
                        break;
                }
            }
        }
    }
}
