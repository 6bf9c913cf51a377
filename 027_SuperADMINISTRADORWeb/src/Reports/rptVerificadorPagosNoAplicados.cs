/*
 * Renders the unapplied-payments check report and computes its closing totals in code. The detail
 * rows come from the report's DataSource, read as a list of dynamic rows. A list of unidentified
 * deposits, passed to the constructor, is added to the bank totals. detail_Format walks the rows
 * in order with a shared counter, so it can show the per-client total only on each client's last
 * row. groupFooterEtiquetas_Format runs once, at the end, and scans the whole list to fill the
 * per-bank, shortfall, grand-total and advance-payment figures.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using VelleLio.Base;
using Spring.Context;
using Spring.Context.Support;
using VelleLio.Infraestructure;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorPagosNoAplicados.
    /// </summary>
    public partial class rptVerificadorPagosNoAplicados : ActiveReport
    {

        /// <summary>
        /// Cached on the first detail row so that detail_Format can look ahead to the next row.
        /// </summary>
        private IList<dynamic> lista = null;
        /// <summary>
        /// May be null; every use in the totals footer is guarded by a null check.
        /// </summary>
        private IList<DepositoNoIdentificado> _noIdentificados = null;
        /// <summary>
        /// i is the index of the detail row being formatted, and totalRegistros is the row count
        /// read together with lista.
        /// </summary>
        private int i = 0, totalRegistros = 0;

        /// <summary>
        /// Constructor para utilizar "no identificados"
        /// </summary>
        /// <param name="noIdentificados"></param>
        public rptVerificadorPagosNoAplicados(IList<SuperADMINISTRADOR.Core.DepositoNoIdentificado> noIdentificados)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _noIdentificados = noIdentificados;

        }

        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            // Hides the company footer when its subtotal text matches the branch subtotal text, as
            // when a company has a single branch, so the same figure is not printed twice.
            groupFooterEmpresa.Visible = (textBox45.Text == textBox38.Text) ? false : true;
        }

        private void groupFooterEtiquetas_Format(object sender, EventArgs e)
        {
            // si la posición de los totales, está muy a la mitad, se hace un salto de página
            if (textBox19.Location.Y >= 9)
            {
                groupEtiquetas.NewPage = NewPage.Before;
            }

            // This local shadows the lista field and reads the data source fresh.
            IList<dynamic> lista = (IList<dynamic>)this.DataSource;

            IList<string> conceptos = new List<string>();

            // Collects each distinct ChequeraNombre in the order it first appears, so the concept
            // lines and the amount lines stay in the same order.
            foreach (var obj in lista)
            {
                string concepto = obj.ChequeraNombre.ToString();
                if (!conceptos.Contains(concepto))
                {
                    conceptos.Add(concepto);
                }
            }

            foreach (string c in conceptos)
            {
                decimal importe = 0;
                // Concepts and amounts are appended as matching newline-separated lines in two
                // side-by-side text boxes, so line n of one belongs with line n of the other.
                txtConceptos.Text += c + "\n";
                foreach (var obj in lista)
                {
                    if (obj.ChequeraNombre.ToString() == c)
                    {
                        if (obj.EsAnticipoOtroDia == false)
                        {
                            // Formatting to seven decimals and parsing back turns the dynamic
                            // member into a decimal. Advances from other days are left out of the
                            // bank figures.
                            importe += decimal.Parse(obj.AbonoSinFaltante.ToString("0.0000000"));
                        }
                    }
                }
                txtImportes.Text += importe.ToString("#,##0.00") + "\n";
            }
            // The shortfall is summed only when at least one row is a shortfall row. Only positive
            // DiferenciaAjusteFaltante values from same-day rows count, and a zero result hides
            // both the amount and its label.
            if (lista.Where(P => P.AplicaDiferenciaFaltante).Count() > 0)
            {
                decimal faltantesh = 0;

                foreach (var obj in lista)
                {
                    if (obj.DiferenciaAjusteFaltante > 0)
                    {
                        if (obj.EsAnticipoOtroDia == false)
                        {
                            faltantesh += decimal.Parse(obj.DiferenciaAjusteFaltante.ToString("0.0000000"));
                        }
                    }                    
                }

                txtFaltantes.Text = faltantesh.ToString("#,##0.00");

                if (faltantesh == 0)
                {
                    txtFaltantes.Visible = false;
                    lblFaltante.Visible = false;
                }
            }
            // The list is emptied so it can be reused for the unidentified deposits' bank names,
            // which are grouped by Banco.Nombre and tagged in the concept line.
            conceptos.Clear();

            // si hay deposito no identificado, lo agregamos...
            if (_noIdentificados != null)
            {
                foreach (var obj in _noIdentificados)
                {
                    string concepto = obj.Banco.Nombre;
                    if (!conceptos.Contains(concepto))
                    {
                        conceptos.Add(concepto);
                    }
                }
                foreach (string c in conceptos)
                {
                    decimal importe = 0;
                    txtConceptos.Text += c + " ***NO IDENTIFICADO***\n";
                    foreach (var obj in _noIdentificados)
                    {
                        if (obj.Banco.Nombre == c)
                        {
                            importe += obj.Importe;
                        }
                    }
                    txtImportes.Text += importe.ToString("#,##0.00") + "\n";
                }
            
            }
            


            // The grand total sums Abono over rows that are neither other-day advances nor
            // shortfall rows, then adds every unidentified deposit. For example, Abonos of 100
            // (normal), 50 (shortfall) and 30 (other day), plus a 20 deposit, give 120.
            decimal total = 0;
            foreach (var objs in lista)
            {
                if (objs.EsAnticipoOtroDia == false)
                {
                    if (objs.AplicaDiferenciaFaltante == false)
                    {
                        total += decimal.Parse(objs.Abono.ToString("0.0000000"));
                    }
                }
                
            }
            // si hay no idnetificado se suma
            if (_noIdentificados != null)
            {
                total += _noIdentificados.Sum(P => P.Importe);
            }
            txtFinal.Text = total.ToString("#,##0.00");

            // Anticipos del día
            decimal anticiposDelDia = 0;
            foreach (var obj in lista)
            {
                // Same-day advances need both flags: AplicaParaPagoAnticipado set and
                // EsAnticipoOtroDia false.
                if (obj.AplicaParaPagoAnticipado)
                {
                    if (obj.EsAnticipoOtroDia == false)
                    {
                        anticiposDelDia += decimal.Parse(obj.Abono.ToString("0.0000000"));
                    }
                }
            }
            txtAnticiposDelDia.Text = anticiposDelDia.ToString("#,##0.00");
            if (anticiposDelDia == 0)
            {
                txtAnticiposDelDia.Visible = lblAnticiposDelDia.Visible = false;
            }
            // Anticipos de otros días
            decimal anticiposOtrosDias = 0;
            foreach ( var obj in lista)
            {
                // Any row flagged EsAnticipoOtroDia counts here, whether or not it is marked as an
                // advance.
                if (obj.EsAnticipoOtroDia == true)
                {
                    anticiposOtrosDias += decimal.Parse(obj.Abono.ToString("0.0000000"));
                }
            }
            txtAnticiposOtrosDias.Text = anticiposOtrosDias.ToString("#,##0.00");
            if (anticiposOtrosDias == 0)
            {
                txtAnticiposOtrosDias.Visible = lblAnticiposOtrosDias.Visible = false;
            }
        }


        /// <summary>
        /// This handler and the three that follow are attached to section events in
        /// InitializeComponent but leave those sections unchanged.
        /// </summary>
        private void groupFooterFormaPago_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterFormaPago_BeforePrint(object sender, EventArgs e)
        {

        }

        private void groupFooterBanco_Format(object sender, EventArgs e)
        {

        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {

        }

        private void detail_Format(object sender, EventArgs e)
        {
            if (lista == null)
            {
                lista = (IList<dynamic>)this.DataSource;
                totalRegistros = lista.Count;
            }
            // Shows the client subtotal only where the next row has a different ClienteNombre, or
            // on the last row. For clients A, A, B, it is hidden on row 0 and shown on rows 1 and
            // 2.
            if (i + 1 < totalRegistros)
            {
                if (lista[i + 1].ClienteNombre == lista[i].ClienteNombre)
                {
                    textBox13.Visible = false;
                }
                else
                {
                    textBox13.Visible = true;
                }
            }
            else
            {
                textBox13.Visible = true;
            }

            // The counter advances once per formatted detail row, which keeps i matched to the
            // DataSource order.
            i++;
            return;
        }

        private void rptVerificadorPagosNoAplicados_ReportStart(object sender, EventArgs e)
        {
        }

    }
}
