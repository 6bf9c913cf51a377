namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptAsignacionXMLSPagar.
	/// </summary>
	public partial class rptAsignacionXMLSPagar : DataDynamics.ActiveReports.ActiveReport
	{
		/// <summary>
		/// These controls are private fields of a partial class, so every part of the class refers
		/// to them by name. A rename or removal has to be carried to each use in the class, or it
		/// no longer compiles.
		/// </summary>
		private DataDynamics.ActiveReports.PageHeader pageHeader;
		private DataDynamics.ActiveReports.Detail detail;
		private DataDynamics.ActiveReports.PageFooter pageFooter;
		/// <summary>
		/// In ActiveReports each GroupHeader is paired with a GroupFooter. The footer prints only
		/// after all detail records for the header's current group value, so per-group figures
		/// belong in the footer.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEtiquetas;
		/// <summary>
		/// This group, together with the user/cash register and concept groups below, makes up the
		/// report's breakdown. A group breaks correctly only when the bound rows arrive sorted by
		/// its grouping field.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderUsuarioCaja;
		private DataDynamics.ActiveReports.GroupFooter groupFooterUsuarioCaja;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtu3;
		private DataDynamics.ActiveReports.TextBox txtu1;
		private DataDynamics.ActiveReports.TextBox txtu2;
		private DataDynamics.ActiveReports.TextBox txtus3;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox txtSubtotalEmpresa;
		private DataDynamics.ActiveReports.TextBox txtIvaEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox27;
		private DataDynamics.ActiveReports.TextBox textBox28;
		private DataDynamics.ActiveReports.TextBox textBox29;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox15;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox33;
		private DataDynamics.ActiveReports.TextBox txto1;
		private DataDynamics.ActiveReports.TextBox txto3;
		private DataDynamics.ActiveReports.TextBox txto2;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.GroupHeader groupHeaderConcepto;
		private DataDynamics.ActiveReports.GroupFooter groupFooterConcepto;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox txttc2;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox txttc1;
		private DataDynamics.ActiveReports.TextBox txttc3;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox txtr1;
		private DataDynamics.ActiveReports.TextBox txtr3;
		private DataDynamics.ActiveReports.TextBox txtr2;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox txto4;
		private DataDynamics.ActiveReports.TextBox txtr4;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox txtTotalEmpresa;
		private DataDynamics.ActiveReports.TextBox txtu4;
		private DataDynamics.ActiveReports.TextBox txttc4;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox txtPorcReponerConcepto;
		private DataDynamics.ActiveReports.TextBox txtIvaConcepto;
		private DataDynamics.ActiveReports.TextBox txtSubtotalConcepto;
		private DataDynamics.ActiveReports.TextBox txtOTrosConcepto;
		private DataDynamics.ActiveReports.TextBox txtTotalConcepto;
		private DataDynamics.ActiveReports.TextBox textBox34;
		private DataDynamics.ActiveReports.TextBox textBox30;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox txtIvaUsuario;
		private DataDynamics.ActiveReports.TextBox txtSubtotalUsuario;
		private DataDynamics.ActiveReports.TextBox textBox25;
		private DataDynamics.ActiveReports.TextBox txtTotalUsuario;
		private DataDynamics.ActiveReports.TextBox textBox36;
		private DataDynamics.ActiveReports.TextBox txtPorcReponerUsuario;
		private DataDynamics.ActiveReports.TextBox txtDesglose;
		private DataDynamics.ActiveReports.TextBox txtAgrupadorConcepto;
		private DataDynamics.ActiveReports.TextBox txtTotalesOtros;
		private DataDynamics.ActiveReports.TextBox txtconceptootrosetiqueta;
		private DataDynamics.ActiveReports.TextBox txtusuariootrosetiqueta;
		private DataDynamics.ActiveReports.TextBox txtTotalesOtrosUsuario;
		private DataDynamics.ActiveReports.TextBox txtAgrupadorUsuario;
		private DataDynamics.ActiveReports.TextBox txtUnDesgloce;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox textBox35;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.TextBox txtPorcentajeIvaConcepto;
		private DataDynamics.ActiveReports.TextBox textBox48;
		private DataDynamics.ActiveReports.TextBox textBox49;
		private DataDynamics.ActiveReports.TextBox textBox50;
		private DataDynamics.ActiveReports.TextBox textBox52;
		private DataDynamics.ActiveReports.TextBox txtPorcentajeIvaUsuario;
		private DataDynamics.ActiveReports.TextBox textBox55;
		private DataDynamics.ActiveReports.TextBox textBox56;
		private DataDynamics.ActiveReports.TextBox textBox57;
		/// <summary>
		/// A SubReport control runs a separate report instance inside this one for the detail
		/// lines. It has its own data source, and none of the parent's groups or fields apply
		/// inside it.
		/// </summary>
		private DataDynamics.ActiveReports.SubReport subRptDetalle;
		private DataDynamics.ActiveReports.TextBox textBox58;
		private DataDynamics.ActiveReports.TextBox textBox59;
		private DataDynamics.ActiveReports.TextBox textBox60;
		private DataDynamics.ActiveReports.TextBox textBox61;
		private DataDynamics.ActiveReports.TextBox textBox62;
		private DataDynamics.ActiveReports.TextBox textBox63;
		private DataDynamics.ActiveReports.TextBox textBox47;
		private DataDynamics.ActiveReports.TextBox textBox53;
		private DataDynamics.ActiveReports.TextBox textBox64;
		private DataDynamics.ActiveReports.TextBox textBox65;
		private DataDynamics.ActiveReports.TextBox txtPorcentajeIvaEmpresa;
		private DataDynamics.ActiveReports.TextBox txte3;
		private DataDynamics.ActiveReports.TextBox txte2;
		private DataDynamics.ActiveReports.TextBox txte1;
		private DataDynamics.ActiveReports.TextBox txte4;
		private DataDynamics.ActiveReports.TextBox txtPorcReponerEmpresa;
		private DataDynamics.ActiveReports.TextBox txtempresaotrosetiqueta;
		private DataDynamics.ActiveReports.TextBox txtTotalesOtrosEmpresa;
		private DataDynamics.ActiveReports.TextBox txtAgrupadorEmpresa;
		private DataDynamics.ActiveReports.TextBox textBox75;
		private DataDynamics.ActiveReports.TextBox textBox77;
		private DataDynamics.ActiveReports.TextBox textBox78;
		private DataDynamics.ActiveReports.TextBox textBox79;
		private DataDynamics.ActiveReports.TextBox textBox80;
		private DataDynamics.ActiveReports.TextBox textBox24;
		/// <summary>
		/// This second SubReport holds the accumulated figures. Like the detail subreport, it needs
		/// its own report and data assigned before it renders, or it prints empty.
		/// </summary>
		private DataDynamics.ActiveReports.SubReport subRptAcumulados;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.Line line1;
		private DataDynamics.ActiveReports.TextBox textBox26;
		private DataDynamics.ActiveReports.TextBox textBox66;
		private DataDynamics.ActiveReports.TextBox textBox68;
		private DataDynamics.ActiveReports.TextBox textBox67;
		private DataDynamics.ActiveReports.TextBox textBox70;
		private DataDynamics.ActiveReports.TextBox textBox69;
		private DataDynamics.ActiveReports.TextBox textBox72;
		private DataDynamics.ActiveReports.TextBox textBox71;
		private DataDynamics.ActiveReports.TextBox textBox51;
		private int _tipo;
		
		/// <summary>
		/// This override follows the standard Dispose(bool) pattern, and the report's resources are
		/// released through it.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// When disposing is true, the call came from Dispose() and other managed objects may
			// still be released here. When it is false, the call came from the finalizer, and only
			// unmanaged state may be touched because referenced objects may already be finalized.
			if ( disposing )
			{
			}
			// The base call sits outside the if block so it runs on both paths. ActiveReport then
			// releases its own sections, controls and document on every disposal, and an override
			// that skipped this call would leave them held.
			base.Dispose(disposing);
		}
	}
}
