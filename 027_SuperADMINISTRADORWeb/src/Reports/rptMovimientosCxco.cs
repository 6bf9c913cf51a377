/*
 * Declares the fields of an ActiveReports report class: one Detail band, a report header and
 * footer, a set of GroupHeader and GroupFooter pairs, four SubReport slots, and many Label and
 * TextBox controls placed in those bands. ActiveReports prints the Detail band once per record,
 * each GroupHeader when its group starts and its matching GroupFooter when that group ends. The
 * class also keeps a few plain fields (a bool flag, a generic list and an untyped array) and
 * overrides Dispose only to hand cleanup to the base report.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptMovimientosCxco.
	/// </summary>
	public partial class rptMovimientosCxco : DataDynamics.ActiveReports.ActiveReport
	{
		#region Controls
		/// <summary>
		/// The Detail band is the section ActiveReports repeats once for each data record; the
		/// TextBox fields that follow are the per-record controls that sit in it.
		/// </summary>
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox txtCuenta;
		private DataDynamics.ActiveReports.TextBox txtCliente;
		private DataDynamics.ActiveReports.TextBox txtFecha;
		private DataDynamics.ActiveReports.TextBox txtConcepto;
		private DataDynamics.ActiveReports.TextBox txtDocumento;
		private DataDynamics.ActiveReports.TextBox txtImporte;
		private DataDynamics.ActiveReports.TextBox txtFPago;
		/// <summary>
		/// Each GroupHeader below has a GroupFooter declared next to it. ActiveReports nests groups
		/// in the order they are added to the report's sections, so moving one pair changes which
		/// totals sit inside which.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCuenta;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuenta;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		/// <summary>
		/// Labels only show fixed text; they cannot bind to a data field or compute a summary,
		/// unlike the TextBox fields around them.
		/// </summary>
		private DataDynamics.ActiveReports.Label lblTotalCta;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEncabezados;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEncabezados;
		/// <summary>
		/// This run of Label fields holds column captions, separate from the per-record TextBox
		/// controls that show the values.
		/// </summary>
		private DataDynamics.ActiveReports.Label lblEmp;
        private DataDynamics.ActiveReports.Label lblSuc;
        private DataDynamics.ActiveReports.Label lblCta;
        private DataDynamics.ActiveReports.Label lblCliente;
        private DataDynamics.ActiveReports.Label lblNombre;
        private DataDynamics.ActiveReports.Label lblFecha;
        private DataDynamics.ActiveReports.Label lblCon;
        private DataDynamics.ActiveReports.Label lblDocumento;
        private DataDynamics.ActiveReports.Label lblImporte;
        private DataDynamics.ActiveReports.Label lblFpago;
		/// <summary>
		/// A ReportHeader prints once before the first record and a ReportFooter once after the
		/// last, so controls placed in them appear a single time per run.
		/// </summary>
		private DataDynamics.ActiveReports.ReportHeader reportHeaderResumen;
		/// <summary>
		/// Declared public, unlike most sections here, so code outside this class can reach the
		/// footer and the controls it holds directly.
		/// </summary>
		public DataDynamics.ActiveReports.ReportFooter reportFooterResumen;
		private DataDynamics.ActiveReports.Label lblTotalGeneral;
		private DataDynamics.ActiveReports.TextBox txtTotalGeneralCargo;
		private DataDynamics.ActiveReports.TextBox txtTotalGeneralAbono;
		/// <summary>
		/// A public SubReport field lets outside code set which report and data it shows before
		/// this report runs; a SubReport draws nothing until it is given a report to show.
		/// </summary>
		public DataDynamics.ActiveReports.SubReport subRptResumenCuentas;
		/// <summary>
		/// A TextBox, not a Label, so it can take a DataField or a summary setting such as a
		/// running count or sum over the records.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTotalRegistros;
		private DataDynamics.ActiveReports.Label label21;
		public DataDynamics.ActiveReports.SubReport subRptResumenConceptos;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderPoliza;
		private DataDynamics.ActiveReports.GroupFooter groupFooterPoliza;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderFecha;
		private DataDynamics.ActiveReports.GroupFooter groupFooterFecha;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.Label lblTotalSuc;
		private DataDynamics.ActiveReports.Label lblTotalEmp;
		/// <summary>
		/// Declared as a TextBox even though its name starts with "lbl"; the field type, not the
		/// prefix, decides whether it can bind to data or compute a summary.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox lblTotalCtaCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalCtaAbonos;
		/// <summary>
		/// The four TextBox fields in this block, like the matching blocks for the other groups,
		/// are TextBox controls and so can each carry their own DataField and summary settings
		/// within one GroupFooter.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtTotalCtaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCtaCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalCtaNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCtaNumCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalEmpCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalEmpAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpNumCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalSucCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalSucAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalSucAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalSucCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalSucNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalSucNumCargos;
		/// <summary>
		/// The same block of one Label plus six TextBox fields repeats for several GroupFooter
		/// sections; a change to one block's layout does not carry over to the others.
		/// </summary>
		private DataDynamics.ActiveReports.Label lblTotalPoliza;
		private DataDynamics.ActiveReports.TextBox lblTotalPolizaCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalPolizaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalPolizaNumCargos;
		private DataDynamics.ActiveReports.Label lblTotalFecha;
		private DataDynamics.ActiveReports.TextBox lblTotalFechaCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalFechaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFechaNumCargos;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCliente;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
		private DataDynamics.ActiveReports.Label lblTotalCliente;
		private DataDynamics.ActiveReports.TextBox lblTotalClienteCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalClienteAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalClienteAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalClienteCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalClienteNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalClienteNumCargos;
		/// <summary>
		/// Another GroupHeader and GroupFooter pair, with its own Label and six TextBox fields
		/// declared right after it.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderDoctoAfecta;
		private DataDynamics.ActiveReports.GroupFooter groupFooterDoctoAfecta;
		private DataDynamics.ActiveReports.Label lblTotalDoctoAfecta;
		private DataDynamics.ActiveReports.TextBox lblTotalDoctoAfectaCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalDoctoAfectaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDoctoAfectaAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDoctoAfectaCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalDoctoAfectaNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDoctoAfectaNumCargos;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderConcepto;
		private DataDynamics.ActiveReports.GroupFooter groupFooterConcepto;
		private DataDynamics.ActiveReports.Label lblTotalConcepto;
		private DataDynamics.ActiveReports.TextBox lblTotalConceptoCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalConceptoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalConceptoNumCargos;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderDocumento;
		private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
		private DataDynamics.ActiveReports.Label lblTotalDocumento;
		private DataDynamics.ActiveReports.TextBox lblTotalDocumentoCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalDocumentoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalDocumentoNumCargos;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderFPago;
		private DataDynamics.ActiveReports.GroupFooter groupFooterFPago;
		private DataDynamics.ActiveReports.Label lblTotalFPago;
		private DataDynamics.ActiveReports.TextBox lblTotalFPagoCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalFPagoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFPagoAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFPagoCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalFPagoNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalFPagoNumCargos;
		/// <summary>
		/// A single per-record TextBox declared apart from the other detail controls at the top of
		/// the list.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtCargoAbono;
		/// <summary>
		/// One more GroupHeader and GroupFooter pair; no Label or TextBox fields are declared right
		/// after it.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderEspacioEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEspacioEmpresa;
		/// <summary>
		/// A pair with generic designer names; its TextBox fields are named by number only, so the
		/// declarations give no sign of what each shows.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox txtNombre;
		/// <summary>
		/// Numbered Label and TextBox fields; which band each sits in is not set by these
		/// declarations.
		/// </summary>
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox24;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.TextBox txtAfecta;
		private DataDynamics.ActiveReports.Label label6;
		private DataDynamics.ActiveReports.TextBox txtDocumentoOrigina;
		private DataDynamics.ActiveReports.Label label7;
		private DataDynamics.ActiveReports.TextBox txtMotivoCancelacion;
		/// <summary>
		/// Another GroupHeader and GroupFooter pair, followed by the same block of one Label and
		/// six TextBox fields.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupHeaderCobrador;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCobrador;
		private DataDynamics.ActiveReports.Label lblTotalCobrador;
		private DataDynamics.ActiveReports.TextBox lblTotalCobradorCargos;
		private DataDynamics.ActiveReports.TextBox lblTotalCobradorAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCobradorAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCobradorCargos;
		private DataDynamics.ActiveReports.TextBox txtTotalCobradorNumAbonos;
		private DataDynamics.ActiveReports.TextBox txtTotalCobradorNumCargos;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox textBox34;
		/// <summary>
		/// Public like the other two SubReport fields above, so outside code can fill it; the
		/// SubReport declared next is private.
		/// </summary>
		public DataDynamics.ActiveReports.SubReport subReportPagos;
		/// <summary>
		/// A private SubReport, so only code inside this class can set what it shows.
		/// </summary>
		private DataDynamics.ActiveReports.SubReport subRptAcumulados;
		private DataDynamics.ActiveReports.Label label8;
		/// <summary>
		/// Two TextBox fields declared last in the Controls region.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtChequera;
        private DataDynamics.ActiveReports.TextBox txtImporteChequera;
		#endregion
		
		#region Methods
		/// <summary>
		/// Overrides Dispose from the ActiveReports base class. It adds no cleanup of its own, so
		/// everything the report holds is released by base.Dispose.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The branch for a call from Dispose() rather than from a finalizer; nothing is
			// disposed here, so no managed field of this class is released early.
			if(disposing)
			{
			}
			// Called on both paths, with disposing true or false, so the base report always runs
			// its own cleanup.
			base.Dispose(disposing);
		}
		#endregion

		#region Properties

		/// <summary>
		/// A plain private field, not a property; as a bool it reads false until some code assigns
		/// it.
		/// </summary>
		private bool IsDetalle;
		#endregion
		/// <summary>
		/// One more TextBox control, declared outside the Controls region but of the same type as
		/// the fields there.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox textBox40;
        #region Ref
		/// <summary>
		/// A reference field typed as a generic list of Core.verificadorCXCAcumulado items; it is
		/// null until assigned, so any code that reads it must set it first.
		/// </summary>
		private System.Collections.Generic.IList<SuperADMINISTRADOR.Core.verificadorCXCAcumulado> _acumulados;
		/// <summary>
		/// Typed as System.Array, so element access gives object values that must be cast; like any
		/// reference field it starts as null.
		/// </summary>
		private System.Array stringSelecion;
		#endregion
	}
}
