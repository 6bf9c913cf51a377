/*
 * Configures and formats an ActiveReports report of receivable movements whose grouping levels,
 * caption and page breaks come from a pipe-separated selection string. The constructor splits that
 * string and stores the detail flag, company id, cancellation-reason flag and optional accumulated
 * rows. DataInitialize then turns on the group header and footer pairs for the chosen levels and
 * builds the caption expression shown in textBox1. As the report runs, each group footer Format
 * handler reads its level's cargo and abono counters, decides whether the footer is worth
 * printing, fills in the counts and resets the counters for the next group. A footer is also
 * suppressed when its total texts equal those of a visible inner footer, so the same totals are
 * not printed twice.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosCxco.
	/// </summary>
	public partial class rptMovimientosCxco : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// Caption expression for textBox1, assembled level by level in DataInitialize.
        /// </summary>
        private string dataFieldString = String.Empty;
        /// <summary>
        /// Flags set in DataInitialize for each enabled grouping level; the footer handlers print
        /// totals only for levels whose flag is true.
        /// </summary>
        private bool mosEmp = false, mosSuc = false, mosCuent = false, mosClien = false, mosCobr = false, mosPoli = false;
        private bool mosFecha = false, mosCon = false, mosDoc = false, mosDocAfecta = false, mosFormaPago = false;
        /// <summary>
        /// Cargo and abono row counts per grouping level; each footer Format handler reads its own
        /// pair and sets both back to 0 once it has formatted.
        /// </summary>
        int countCargoForma = 0, countAbonoForma = 0, countCargoEmp = 0, countAbonoEmp = 0, countCargoSuc = 0, countAbonoSuc = 0,
            countCargoCuen = 0, countAbonoCuen = 0, countCargoClien = 0, countAbonoClien = 0, countCargoCobr = 0, countAbonoCobr = 0,
            countCargoPoli = 0, countAbonoPoli = 0, countCargoFecha = 0, countAbonoFecha = 0, countCargoDocAfec = 0, countAbonoDocAfec = 0,
            countCargoCon = 0, countAbonoCon = 0, countCargoDoc = 0, countAbonoDoc = 0;
        private bool _mostrarMotivoCancelacion = false;
        /// <summary>
        /// agrupador keeps segment 0 of the selection, the grouping key.
        /// </summary>
        string cargoAbono = "", agrupador = "";
        int IdEmpresa = 0;
        
        /// <summary>
        /// Segment 0 of controlSeleccion is the grouping key, segments 1 and 2 turn the cuenta and
        /// empresa/sucursal levels off when they read NINGUNO, and segments 3 and 4 are parsed with
        /// bool.Parse as page-break flags. Split throws on a null controlSeleccion, and GetValue
        /// throws IndexOutOfRangeException later if fewer segments are given. IsDetalle holds the
        /// negation of _detalle.
        /// </summary>
        public rptMovimientosCxco(bool _detalle, string controlSeleccion, int IdEmpresa, bool mostrarMotivoCancelacion = false,IList<verificadorCXCAcumulado> acumulados=null)
		{
			IsDetalle = (!_detalle);
			stringSelecion = controlSeleccion.Split('|');
			InitializeComponent();
            _acumulados = acumulados;
            this.IdEmpresa = IdEmpresa;
            _mostrarMotivoCancelacion = mostrarMotivoCancelacion;
		}

        private int _i = 0;

		/// <summary>
		/// Fires before the data source is read, so the visibility and DataField settings made here
		/// hold for the whole run.
		/// </summary>
		private void rptMovimientosCxco_DataInitialize(object sender, EventArgs e)
		{
            bool _seleccionada = false;
			// When IsDetalle is true only the grand-total controls are hidden; when false the
			// whole detail band is hidden, leaving the group footers as the printed output.
			if (IsDetalle) 
			{
                lblTotalGeneral.Visible = false;
				txtTotalGeneralAbono.Visible = false;
				txtTotalGeneralCargo.Visible = false;
			}
			else 
			{
				detail.Visible = false;
			}
			// Empresa and sucursal are enabled together from segment 2, compared against NINGUNO
			// ignoring case. The expression opened here starts with = so ActiveReports evaluates
			// it, and ends with + so the next level's text can be appended.
			if (stringSelecion.GetValue(2).ToString().ToUpper() != "NINGUNO")
			{
				groupHeaderEmpresa.DataField = "EmpresaClave";
				groupHeaderSucursal.DataField = "SucursalClave";
                groupHeaderEmpresa.Visible = true;
                groupFooterEmpresa.Visible = true;
				groupFooterSucursal.Visible = true;
				groupHeaderSucursal.Visible = true;
				dataFieldString = "= \"Empresa: \" + EmpresaClave.ToString(\"000\") + \"  Sucursal:\" + SucursalClave.ToString(\"000\") + \"  \" + ";
				mosSuc = mosEmp = _seleccionada = true;
			}
			if (stringSelecion.GetValue(1).ToString().ToUpper() != "NINGUNO")
			{
				groupHeaderCuenta.DataField = "CuentaClave";
				groupHeaderCuenta.Visible = true;
				groupFooterCuenta.Visible = true;
                // Only the level that opens the expression writes the = prefix: after empresa the
                // cuenta text is appended to the open +, otherwise it starts its own expression
                // and also guards a null CuentaClave.
                if (_seleccionada)
				{
					dataFieldString += "\"Cuenta: \" + CuentaClave.ToString(\"0000\") + \"  \" + ";
				}
                else
				{
					dataFieldString += "=\"Cuenta: \" +(CuentaClave==null?\"\": CuentaClave.ToString(\"0000\")) + \"  \" + ";
				}
				mosCuent = _seleccionada = true;
			}
			else
			{
  				groupHeaderCuenta.DataField = "";
			}
			// With neither outer level on, the expression is only the = prefix and the switch
			// below supplies its whole body.
			if (!_seleccionada)
			{
				dataFieldString = "=  " ;
			}
			agrupador = (stringSelecion.GetValue(0).ToString());
			// The grouping key is matched exactly and case-sensitively. Example with empresa on
			// and key mc.Fecha: the final expression is = "Empresa: " +
			// EmpresaClave.ToString("000") + "  Sucursal:" + SucursalClave.ToString("000") + "  "
			// + "Fecha: " + Fecha.ToString("dd/MM/yyyy").
			switch (stringSelecion.GetValue(0).ToString())
			{
				case "mcd.DocuNumero":
				case "mc.Clave":
					// Both the document-number key and the póliza clave key group on mcClave.
					groupHeaderPoliza.DataField = "mcClave";
					groupFooterPoliza.Visible = true;
					groupHeaderPoliza.Visible = true;
					mosPoli = true;
					dataFieldString += "\"Póliza: \" + TipoPolizaClave+\" \" + mcClave ";
					break;
				case "c.Nombre":
				case "mcd.Cliente.Nombre":
					groupHeaderCliente.DataField = "ClienteNombre";
					groupHeaderCliente.Visible = true;
					groupFooterCliente.Visible = true;
					mosClien = true;
					dataFieldString += "\"Cliente: \" + ClienteClave.ToString(\"0000000\") + \" \" + ClienteNombre";
					break;
				case "mc.Fecha":
					// This key shows the póliza header and footer but sets no DataField on the
					// póliza header, unlike the mc.Fecha,mc.Clave case.
					groupHeaderFecha.DataField = "Fecha";
					groupHeaderFecha.Visible = true;
					groupFooterFecha.Visible = true;
					groupFooterPoliza.Visible = true;
					groupHeaderPoliza.Visible = true;
					mosPoli = mosFecha = true;
					dataFieldString += "\"Fecha: \" + Fecha.ToString(\"dd/MM/yyyy\")";
					break;
				case "mc.Fecha,mc.Clave":
					groupHeaderPoliza.DataField = "mcClave";
					groupHeaderFecha.DataField = "Fecha";
					groupHeaderFecha.Visible = true;
					groupFooterFecha.Visible = true;
					groupFooterPoliza.Visible = true;
					groupHeaderPoliza.Visible = true;
					mosPoli = mosFecha = true;
					dataFieldString += "\"Fecha: \" + Fecha.ToString(\"dd/MM/yyyy\") + \"     Póliza: \" + TipoPolizaClave+\" \" + mcClave";
					break;
				case "c.Clave,mc.Fecha":
					groupHeaderCliente.DataField = "ClienteClave";
					groupHeaderFecha.DataField = "Fecha";
					groupHeaderCliente.Visible = true;
					groupFooterCliente.Visible = true;
					groupHeaderFecha.Visible = true;
					groupFooterFecha.Visible = true;
					mosClien = mosFecha = true;
					dataFieldString += "\"Cliente: \" + ClienteClave.ToString(\"0000000\") + \" \" + ClienteNombre + \"  Fecha: \" + Fecha.ToString(\"dd/MM/yyyy\")";
					break;
				case "c.Clave,mcd.DocuAfectaSerie,mcd.DocuAfectaNumero,cca.Clave,mcd.DocuSerie,mcd.DocuNumero":
					groupHeaderDocumento.DataField = "DocuNumero";
					groupHeaderConcepto.DataField = "ConcClave";
					groupHeaderDoctoAfecta.DataField = "DocuAfectaNumero";
					groupHeaderCliente.DataField = "ClienteClave";
					groupHeaderDocumento.Visible = true;
					groupFooterDocumento.Visible = true;
					groupHeaderConcepto.Visible = true;
					groupFooterConcepto.Visible = true;
					groupFooterDoctoAfecta.Visible = true;
					groupHeaderDoctoAfecta.Visible = true;
					groupHeaderCliente.Visible = true;
					groupFooterCliente.Visible = true;
					mosClien = mosDoc = mosCon = mosDocAfecta = true;
					dataFieldString += "\"Cliente: \" + ClienteClave.ToString(\"0000000\")+\" \" + ClienteNombre + \"  DocuAfecta: \" + DocuAfectaNumero.ToString(\"0000\")  + \"  Documento: \" + DocuNumero.ToString(\"0000\") + \"  Concepto: \" + ConcClave.ToString(\"000\")  +";
					break;
				case "cca.Clave,mcd.DocuSerie,mcd.DocuNumero":
					groupHeaderConcepto.DataField = "ConcClave";
					groupHeaderDocumento.DataField = "DocuNumero";
					groupHeaderConcepto.Visible = true;
					groupFooterConcepto.Visible = true;
					groupHeaderDocumento.Visible = true;
					groupFooterDocumento.Visible = true;
					mosCon = mosDoc = mosDocAfecta = true;
					dataFieldString += "\"Concepto: \" + ConcClave.ToString(\"000\") + \"  Documento: \" + DocuNumero.ToString(\"0000\")";
					break;
				case "dmp.Clave":
					groupHeaderFPago.DataField = "MetodoPNombre";
					groupFooterFPago.Visible = true;
					groupHeaderFPago.Visible = true;
					mosFormaPago = true;
					dataFieldString += "\"Método de Pago: \" +MetodoPClave+ \" \"+ MetodoPNombre";
					break;
				case "cob.Clave":
					groupHeaderCobrador.DataField = "CobradorClave";
                    groupHeaderCobrador.Visible = true;
                    subReportPagos.Visible = true;
					// In detail mode the cobrador footer carries the totals; in summary mode that
					// footer is hidden and textBox31 to textBox34 are shown instead, next to the
					// payments subreport made visible for this key.
					if (IsDetalle)
					{
						groupFooterCobrador.Visible = true;
					}
					else
					{
						groupFooterCobrador.Visible = false;
						textBox33.Visible = true;
						textBox31.Visible = true;
						textBox34.Visible = true;
						textBox32.Visible = true;
					}
					mosCobr = true;
					// A null CobradorClave prints No Asignado in place of the padded number.
					dataFieldString += "\"Cobrador: \" + (CobradorClave==null?\"No Asignado\":CobradorClave.ToString(\"0000000\")) + \" \" + CobradorNombre ";
					break;
				
			}

            // textBox1 receives the expression built above, which ActiveReports evaluates against
            // the data fields as it reads them.
            textBox1.DataField = dataFieldString;
            // The accumulated-balances subreport is shown only when a list was passed to the
            // constructor, and it is bound to that list.
            if (_acumulados != null)
            {
                rptVerificadorCxcAcumulado _reporte = new rptVerificadorCxcAcumulado();
                _reporte.DataSource = _acumulados;
                subRptAcumulados.Visible = true;
                subRptAcumulados.Report = _reporte;
            }
		}

		/// <summary>
		/// Prints the empresa footer only when the level is on and the group held more than one row
		/// in total. For example, 1 cargo and 0 abonos give 1, so the footer is hidden, while 0
		/// cargos and 3 abonos show only the abono row.
		/// </summary>
		private void groupFooterEmpresa_Format(object sender, EventArgs e)
		{
			if (((countAbonoEmp + countCargoEmp) > 1) && mosEmp)
			{
				lblTotalEmp.Text = "Total Empresa:";
				txtTotalEmpNumAbonos.Text = countAbonoEmp.ToString();
				txtTotalEmpNumCargos.Text = countCargoEmp.ToString();
				// A side with no rows has its label, count and amount hidden.
				if (countCargoEmp == 0)
				{
					lblTotalEmpCargos.Visible = false;
					txtTotalEmpNumCargos.Visible = false;
					txtTotalEmpCargos.Visible = false;
				}
				else
				{
					lblTotalEmpCargos.Visible = true;
					txtTotalEmpNumCargos.Visible = true;
					txtTotalEmpCargos.Visible = true;
				}
				if (countAbonoEmp == 0)
				{
					lblTotalEmpAbonos.Visible = false;
					txtTotalEmpNumAbonos.Visible = false;
					txtTotalEmpAbonos.Visible = false;
				}
				else
				{
					lblTotalEmpAbonos.Visible = true;
					txtTotalEmpNumAbonos.Visible = true;
					txtTotalEmpAbonos.Visible = true;
					// With the cargo row hidden, the abono controls move to Y 0 so they sit at the
					// top of the footer rather than below an empty row.
					if (countCargoEmp == 0)
					{
						lblTotalEmpAbonos.Location = new System.Drawing.PointF(lblTotalEmpAbonos.Location.X, 0);
						txtTotalEmpNumAbonos.Location = new System.Drawing.PointF(txtTotalEmpNumAbonos.Location.X, 0);
						txtTotalEmpAbonos.Location = new System.Drawing.PointF(txtTotalEmpAbonos.Location.X, 0);
					}
				}
				// Each auth string joins the four total texts of one level as that level's footer
				// last left them.
				string authFech, authClien, authDocAfec, authDoc, authFPago, authConcep, authPoliza, authCuen, authSucur, authEmp;
				authFech = (txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text);
				authClien = (txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text);
				authDocAfec = (txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text);
				authDoc = (txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text);
				authFPago = (txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text);
				authConcep = (txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text);
				authPoliza = (txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text);
				authCuen = (txtTotalCtaAbonos.Text + txtTotalCtaCargos.Text + txtTotalCtaNumAbonos.Text + txtTotalCtaNumCargos.Text);
				authSucur = (txtTotalSucAbonos.Text + txtTotalSucCargos.Text + txtTotalSucNumAbonos.Text + txtTotalSucNumCargos.Text);
				authEmp = (txtTotalEmpAbonos.Text + txtTotalEmpCargos.Text + txtTotalEmpNumAbonos.Text + txtTotalEmpNumCargos.Text);
				// The footer stays visible only if, for every inner level whose footer is visible,
				// that level's texts differ from this one's. Equal texts mean the inner footer has
				// just printed the same totals; for example, a single cliente spanning the whole
				// empresa gives authEmp == authClien, so this footer is hidden.
				if ((!groupFooterFecha.Visible || !(authEmp == authFech)) && (!groupFooterDoctoAfecta.Visible || !(authEmp == authDocAfec)) && (!groupFooterDocumento.Visible || !(authEmp == authDoc)) && (!groupFooterFPago.Visible || !(authEmp == authFPago)) && (!groupFooterConcepto.Visible || !(authEmp == authConcep)) && (!groupFooterPoliza.Visible || !(authEmp == authPoliza)) && (!groupFooterCliente.Visible || !(authEmp == authClien)) && (!groupFooterCuenta.Visible || !(authEmp == authCuen)) && (!groupFooterSucursal.Visible || !(authEmp == authSucur)))
				{
					groupFooterEmpresa.Visible = true;
				}
				else
				{
					groupFooterEmpresa.Visible = false;
				}
                // Segment 4 of the selection requests a page break after each visible empresa
                // footer; bool.Parse throws FormatException unless the segment reads True or False
                // in any letter case.
                if (groupFooterEmpresa.Visible && bool.Parse(stringSelecion.GetValue(4).ToString()))
                {
                    groupFooterEmpresa.NewPage = NewPage.After;
                }
			}
			else
			{
				groupFooterEmpresa.Visible = false;
			}
			// Zeroed on every path so that the next empresa group counts from 0.
			countAbonoEmp = 0;
			countCargoEmp = 0;
		}

		/// <summary>
		/// Applies the empresa rule at the sucursal level, comparing against the levels inside
		/// sucursal; for cliente the test here reads the visibility of the cliente header, not of
		/// its footer.
		/// </summary>
		private void groupFooterSucursal_Format(object sender, EventArgs e)
		{
			if(((countAbonoSuc + countCargoSuc) > 1) && mosSuc)
			{
				lblTotalSuc.Text = "Total Sucursal:";
				txtTotalSucNumAbonos.Text = countAbonoSuc.ToString();
				txtTotalSucNumCargos.Text = countCargoSuc.ToString();
				if (countCargoSuc == 0)
				{
					lblTotalSucCargos.Visible = false;
					txtTotalSucNumCargos.Visible = false;
					txtTotalSucCargos.Visible = false;
				}
				else
				{
					lblTotalSucCargos.Visible = true;
					txtTotalSucNumCargos.Visible = true;
					txtTotalSucCargos.Visible = true;
				}
				if (countAbonoSuc == 0)
				{
					lblTotalSucAbonos.Visible = false;
					txtTotalSucNumAbonos.Visible = false;
					txtTotalSucAbonos.Visible = false;
				}
				else
				{
					lblTotalSucAbonos.Visible = true;
					txtTotalSucNumAbonos.Visible = true;
					txtTotalSucAbonos.Visible = true;
					// As at the empresa level, the abono row moves to the top when there is no
					// cargo row.
					if (countCargoSuc == 0)
					{
						lblTotalSucAbonos.Location = new System.Drawing.PointF(lblTotalSucAbonos.Location.X, 0);
						txtTotalSucNumAbonos.Location = new System.Drawing.PointF(txtTotalSucNumAbonos.Location.X, 0);
						txtTotalSucAbonos.Location = new System.Drawing.PointF(txtTotalSucAbonos.Location.X, 0);
					}
				}
				string authFech, authClien, authDocAfec, authDoc, authFPago, authConcep, authPoliza, authCuen, authSucur;
				authFech = (txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text);
				authClien = (txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text);
				authDocAfec = (txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text);
				authDoc = (txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text);
				authFPago = (txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text);
				authConcep = (txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text);
				authPoliza = (txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text);
				authCuen = (txtTotalCtaAbonos.Text + txtTotalCtaCargos.Text + txtTotalCtaNumAbonos.Text + txtTotalCtaNumCargos.Text);
				authSucur = (txtTotalSucAbonos.Text + txtTotalSucCargos.Text + txtTotalSucNumAbonos.Text + txtTotalSucNumCargos.Text);
				if ((!groupFooterFecha.Visible || !(authSucur == authFech)) && (!groupFooterDoctoAfecta.Visible || !(authSucur == authDocAfec)) && (!groupFooterDocumento.Visible || !(authSucur == authDoc)) && (!groupFooterFPago.Visible || !(authSucur == authFPago)) && (!groupFooterConcepto.Visible || !(authSucur == authConcep)) && (!groupFooterPoliza.Visible || !(authSucur == authPoliza)) && (!groupHeaderCliente.Visible || !(authSucur == authClien)) && (!groupFooterCuenta.Visible || !(authSucur == authCuen)))
				{
					groupFooterSucursal.Visible = true;
				}
				else
				{
					groupFooterSucursal.Visible = false;
				}
                // Sucursal shares segment 4 with empresa, so one flag breaks pages after both
                // levels.
                if (groupFooterSucursal.Visible && bool.Parse(stringSelecion.GetValue(4).ToString()))
                {
                    groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
                }
			}
			else
			{
				groupFooterSucursal.Visible = false;
                
			}
			countAbonoSuc = 0;
			countCargoSuc = 0;
		}

		/// <summary>
		/// Applies the same row-count and duplicate-text rules at the cuenta level, comparing only
		/// against the levels nested inside cuenta.
		/// </summary>
		private void groupFooterCuenta_Format(object sender, EventArgs e)
		{
			if (((countCargoCuen + countAbonoCuen) > 1) && mosCuent)
			{
				lblTotalCta.Text = "Total Cuenta:";
				lblTotalCta.Visible = true;
				txtTotalCtaNumAbonos.Text = (countAbonoCuen).ToString();
				txtTotalCtaNumCargos.Text = (countCargoCuen).ToString();				
				if (countCargoCuen == 0)
				{
					txtTotalCtaCargos.Visible = false;
					lblTotalCtaCargos.Visible = false;
					txtTotalCtaNumCargos.Visible = false;
				}
				else
				{
					txtTotalCtaCargos.Visible = true;
					lblTotalCtaCargos.Visible = true;
					txtTotalCtaNumCargos.Visible = true;
				}
				if (countAbonoCuen == 0)
				{
					txtTotalCtaAbonos.Visible = false;
					lblTotalCtaAbonos.Visible = false;
					txtTotalCtaNumAbonos.Visible = false;
				}
				else
				{
					txtTotalCtaAbonos.Visible = true;
					lblTotalCtaAbonos.Visible = true;
					txtTotalCtaNumAbonos.Visible = true;
					if (countCargoCuen == 0)
					{
						txtTotalCtaNumAbonos.Location = new System.Drawing.PointF(txtTotalCtaNumAbonos.Location.X, 0);
						lblTotalCtaAbonos.Location = new System.Drawing.PointF(lblTotalCtaAbonos.Location.X, 0);
						txtTotalCtaAbonos.Location = new System.Drawing.PointF(txtTotalCtaAbonos.Location.X, 0);
					}
				}
				string authFech, authClien, authDocAfec, authDoc, authFPago, authConcep, authPoliza, authCuen;
                authFech = (txtTotalFechaAbonos.Text + txtTotalFechaCargos.Text + txtTotalFechaNumAbonos.Text + txtTotalFechaNumCargos.Text);
				authClien = (txtTotalClienteAbonos.Text + txtTotalClienteCargos.Text + txtTotalClienteNumAbonos.Text + txtTotalClienteNumCargos.Text);
				authDocAfec = (txtTotalDoctoAfectaAbonos.Text + txtTotalDoctoAfectaCargos.Text + txtTotalDoctoAfectaNumAbonos.Text + txtTotalDoctoAfectaNumCargos.Text);
				authDoc = (txtTotalDocumentoAbonos.Text + txtTotalDocumentoCargos.Text + txtTotalDocumentoNumAbonos.Text + txtTotalDocumentoNumCargos.Text);
				authFPago = (txtTotalFPagoAbonos.Text + txtTotalFPagoCargos.Text + txtTotalFPagoNumAbonos.Text + txtTotalFPagoNumCargos.Text);
				authConcep = (txtTotalConceptoAbonos.Text + txtTotalConceptoCargos.Text + txtTotalConceptoNumAbonos.Text + txtTotalConceptoNumCargos.Text);
				authPoliza = (txtTotalPolizaAbonos.Text + txtTotalPolizaCargos.Text + txtTotalPolizaNumAbonos.Text + txtTotalPolizaNumCargos.Text);
				authCuen = (txtTotalCtaAbonos.Text + txtTotalCtaCargos.Text + txtTotalCtaNumAbonos.Text + txtTotalCtaNumCargos.Text);
				if ((!groupFooterFecha.Visible || !(authCuen == authFech)) && (!groupFooterDoctoAfecta.Visible || !(authCuen == authDocAfec)) && (!groupFooterDocumento.Visible || !(authCuen == authDoc)) && (!groupFooterFPago.Visible || !(authCuen == authFPago)) && (!groupFooterConcepto.Visible || !(authCuen == authConcep)) && (!groupFooterPoliza.Visible || !(authCuen == authPoliza)) && (!groupFooterCliente.Visible || !(authCuen == authClien)))
				{
					groupFooterCuenta.Visible = true;
				}
				else
				{
					groupFooterCuenta.Visible = false;
				}
                // This page break uses segment 3 and depends on mosCuent, not on whether the
                // footer ended up visible.
                if (mosCuent && bool.Parse(stringSelecion.GetValue(3).ToString()))
                {
                    groupFooterCuenta.NewPage = DataDynamics.ActiveReports.NewPage.After;
                }
			}
			else
			{
				groupFooterCuenta.Visible = false;
                // When the cuenta level is on but the group had at most one row, the footer is
                // still printed, as a band 0.1 high with every label and total hidden, so each
                // cuenta keeps a footer section without repeating a single row's figures.
                if (mosCuent)
                {
                    groupFooterCuenta.Visible = true;
                    groupFooterCuenta.Height = 0.1F;
                    lblTotalCta.Text = "Total Cuenta:";
                    lblTotalCta.Visible = false;
                    lblTotalCtaCargos.Visible = false;
                    txtTotalCtaNumCargos.Visible = false;
                    txtTotalCtaCargos.Visible = false;
                    lblTotalCtaAbonos.Visible = false;
                    txtTotalCtaNumAbonos.Visible = false;
                    txtTotalCtaAbonos.Visible = false;
                }
			}
			// Zeroed on every path so that the next cuenta starts from 0.
			countCargoCuen = 0;
			countAbonoCuen = 0;
		}
    }
}
