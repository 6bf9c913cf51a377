#region Headers

//{{DATADYNAMICS.ACTIVEREPORTS.NET}}
#endregion

#region Using directives

using SuperADMINISTRADOR.Core;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

#endregion


namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptDiarioVentasTotalesAnualizado.
	/// </summary>
	public partial class rptDiarioVentasTotalesAnualizado : DataDynamics.ActiveReports.ActiveReport
	{
		#region ActiveReport Designer generated code

		private DataDynamics.ActiveReports.Detail detail;
		/// <summary>
		/// GroupHeader is an ActiveReports section that starts a new group whenever the value of
		/// its DataField changes from one record to the next. Records must arrive sorted by that
		/// field, or one group splits into several.
		/// </summary>
		private DataDynamics.ActiveReports.GroupHeader groupEmpresa;
		/// <summary>
		/// GroupFooter is the closing section for a group header. It prints after the group's last
		/// record, which makes it the usual place for text boxes that total or count per group.
		/// </summary>
		private DataDynamics.ActiveReports.GroupFooter groupFooterEmpresa;
		private DataDynamics.ActiveReports.GroupHeader groupSucursal;
		private DataDynamics.ActiveReports.GroupFooter groupFooterSucursal;
		private DataDynamics.ActiveReports.GroupHeader groupDocumento;
		private DataDynamics.ActiveReports.GroupFooter groupFooterDocumento;
		/// <summary>
		/// An ActiveReports TextBox can be bound to a data field through DataField and can total,
		/// count or average its values. A Label only shows the fixed text set in its Text property.
		/// </summary>
		private DataDynamics.ActiveReports.TextBox txtHeaderEmpresa;
		private DataDynamics.ActiveReports.TextBox txtEmpresa;
		private DataDynamics.ActiveReports.TextBox txtHeaderSucursal;
		private DataDynamics.ActiveReports.TextBox txtSucursal;
		private DataDynamics.ActiveReports.TextBox txtSerie;
		private DataDynamics.ActiveReports.Label lblTotalDocumento;
		private DataDynamics.ActiveReports.GroupHeader groupEtiquetas;
		private DataDynamics.ActiveReports.TextBox textBox14;
		private DataDynamics.ActiveReports.TextBox textBox15;
		/// <summary>
		/// Line is a drawn shape that holds no data. Moving or resizing the controls around it can
		/// leave it out of place, because it does not follow them.
		/// </summary>
		private DataDynamics.ActiveReports.Line line7;
		private DataDynamics.ActiveReports.GroupFooter groupFooterGeneral;
		private DataDynamics.ActiveReports.Label label5;
		private DataDynamics.ActiveReports.TextBox textBox16;
		private DataDynamics.ActiveReports.TextBox txtNumeroDocumento;
		private DataDynamics.ActiveReports.TextBox txtSerieFolioEst;
		private DataDynamics.ActiveReports.TextBox textBox17;
		private DataDynamics.ActiveReports.TextBox textBox18;
		private DataDynamics.ActiveReports.TextBox txtClienteClave;
		private DataDynamics.ActiveReports.TextBox txtClienteNombre;
		private DataDynamics.ActiveReports.TextBox txtSubtotalEnc;
		private DataDynamics.ActiveReports.TextBox txtTotalEnc;
		private DataDynamics.ActiveReports.TextBox txtIVA;
		private DataDynamics.ActiveReports.TextBox textBox11;
		private DataDynamics.ActiveReports.TextBox textBox12;
		private DataDynamics.ActiveReports.TextBox textBox13;
		private DataDynamics.ActiveReports.TextBox textBox21;
		private DataDynamics.ActiveReports.TextBox lblClienteClave;
		private DataDynamics.ActiveReports.TextBox lblClienteNombre;
		private DataDynamics.ActiveReports.TextBox textBox22;
		private DataDynamics.ActiveReports.TextBox lblSubtotal;
		private DataDynamics.ActiveReports.TextBox lblIva;
		private DataDynamics.ActiveReports.TextBox lblTotal;
		private DataDynamics.ActiveReports.TextBox textBox7;
		private DataDynamics.ActiveReports.TextBox textBox9;
		private DataDynamics.ActiveReports.TextBox textBox31;
		private DataDynamics.ActiveReports.TextBox textBox41;
		private DataDynamics.ActiveReports.TextBox textBox8;
		private DataDynamics.ActiveReports.TextBox textBox32;
		private DataDynamics.ActiveReports.TextBox textBox37;
		private DataDynamics.ActiveReports.TextBox textBox38;
		private DataDynamics.ActiveReports.TextBox textBox39;
		private DataDynamics.ActiveReports.Label label1;
		private DataDynamics.ActiveReports.Label label2;
		private DataDynamics.ActiveReports.TextBox textBox40;
		private DataDynamics.ActiveReports.TextBox textBox2;
		private DataDynamics.ActiveReports.TextBox textBox1;
		private DataDynamics.ActiveReports.TextBox textBox42;
		private DataDynamics.ActiveReports.TextBox textBox43;
		private DataDynamics.ActiveReports.TextBox textBox44;
		private DataDynamics.ActiveReports.TextBox textBox10;
		private DataDynamics.ActiveReports.TextBox textBox45;
		private DataDynamics.ActiveReports.TextBox textBox51;
		private DataDynamics.ActiveReports.TextBox textBox52;
		private DataDynamics.ActiveReports.Label label7;
		private DataDynamics.ActiveReports.Label label6;
		private DataDynamics.ActiveReports.TextBox txtRegistrosGen;
		private DataDynamics.ActiveReports.TextBox txtRegistrosEmp;
		private DataDynamics.ActiveReports.TextBox txtRegistrosSuc;
		private DataDynamics.ActiveReports.TextBox txtRegistrosDoc;
		private DataDynamics.ActiveReports.Label label8;
		private DataDynamics.ActiveReports.GroupHeader groupGeneral;
		private DataDynamics.ActiveReports.GroupFooter groupFooter1;
		private DataDynamics.ActiveReports.TextBox textBox19;
		private DataDynamics.ActiveReports.TextBox textBox20;
		private DataDynamics.ActiveReports.TextBox lblDocumento;
		private DataDynamics.ActiveReports.Label label11;
		private DataDynamics.ActiveReports.Label label10;
		private DataDynamics.ActiveReports.Label label9;
		private DataDynamics.ActiveReports.Label label12;
		private DataDynamics.ActiveReports.TextBox textBox54;
		private DataDynamics.ActiveReports.TextBox textBox55;
		private DataDynamics.ActiveReports.TextBox textBox56;
		private DataDynamics.ActiveReports.TextBox textBox65;
		private DataDynamics.ActiveReports.TextBox textBox58;
		private DataDynamics.ActiveReports.TextBox textBox70;
		private DataDynamics.ActiveReports.TextBox textBox75;
		private DataDynamics.ActiveReports.TextBox textBox77;
		private DataDynamics.ActiveReports.TextBox textBox78;
		private DataDynamics.ActiveReports.TextBox textBox79;
		private DataDynamics.ActiveReports.GroupHeader groupCliente;
		private DataDynamics.ActiveReports.TextBox textBox46;
		private DataDynamics.ActiveReports.TextBox textBox53;
		private DataDynamics.ActiveReports.TextBox textBox80;
		private DataDynamics.ActiveReports.TextBox textBox81;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCliente;
		private DataDynamics.ActiveReports.Label label16;
		private DataDynamics.ActiveReports.TextBox textBox82;
		private DataDynamics.ActiveReports.TextBox textBox83;
		private DataDynamics.ActiveReports.TextBox textBox84;
		private DataDynamics.ActiveReports.TextBox textBox85;
		private DataDynamics.ActiveReports.TextBox textBox86;
		private DataDynamics.ActiveReports.TextBox textBox91;
		private DataDynamics.ActiveReports.Label label17;
		private DataDynamics.ActiveReports.TextBox textBox92;
		private DataDynamics.ActiveReports.Label label18;
		private DataDynamics.ActiveReports.TextBox textBox94;
		/// <summary>
		/// These Line shapes are ordinary fields, so report code can show or hide each one by
		/// setting its Visible property.
		/// </summary>
		private DataDynamics.ActiveReports.Line linSubDoc;
		private DataDynamics.ActiveReports.Line linTotDoc;
		private DataDynamics.ActiveReports.Line linIvaDoc;
		private DataDynamics.ActiveReports.Line linSubCli;
		private DataDynamics.ActiveReports.Line linIvaCli;
		private DataDynamics.ActiveReports.Line linTotCli;
		private DataDynamics.ActiveReports.TextBox txtVta;
		private DataDynamics.ActiveReports.TextBox txtNVta;
		private DataDynamics.ActiveReports.TextBox lblVta;
		private DataDynamics.ActiveReports.TextBox lblNVta;
		/// <summary>
		/// ReportHeader prints once, before the first record and before any group section.
		/// </summary>
		private DataDynamics.ActiveReports.ReportHeader reportHeaderReport;
		/// <summary>
		/// ReportFooter prints once, after the last record and after every group footer has closed.
		/// Summaries with a report-wide running scope therefore hold their final values here.
		/// </summary>
		private DataDynamics.ActiveReports.ReportFooter reportFooterGeneral;
		private DataDynamics.ActiveReports.Label label63;
		private DataDynamics.ActiveReports.Label label64;
		private DataDynamics.ActiveReports.TextBox textBox315;
		private DataDynamics.ActiveReports.TextBox textBox317;
		private DataDynamics.ActiveReports.TextBox textBox319;
		private DataDynamics.ActiveReports.TextBox textBox321;
		private DataDynamics.ActiveReports.TextBox textBox322;
		private DataDynamics.ActiveReports.TextBox textBox325;
		private DataDynamics.ActiveReports.Label label65;
		private DataDynamics.ActiveReports.Label label66;
		private DataDynamics.ActiveReports.TextBox textBox329;
		private DataDynamics.ActiveReports.TextBox textBox330;
		private DataDynamics.ActiveReports.TextBox textBox98;
		private DataDynamics.ActiveReports.TextBox textBox99;
		private DataDynamics.ActiveReports.TextBox textBox101;
		private DataDynamics.ActiveReports.TextBox textBox102;
		private DataDynamics.ActiveReports.TextBox textBox104;
		private DataDynamics.ActiveReports.TextBox textBox103;
		private DataDynamics.ActiveReports.TextBox textBox105;
		private DataDynamics.ActiveReports.TextBox textBox100;
		private DataDynamics.ActiveReports.TextBox textBox106;
		private DataDynamics.ActiveReports.TextBox textBox107;
		private DataDynamics.ActiveReports.TextBox textBox108;
		private DataDynamics.ActiveReports.TextBox textBox110;
		private DataDynamics.ActiveReports.TextBox textBox111;
		private DataDynamics.ActiveReports.TextBox textBox114;
		private DataDynamics.ActiveReports.TextBox textBox115;
		private DataDynamics.ActiveReports.TextBox textBox116;
		private DataDynamics.ActiveReports.TextBox textBox117;
		private DataDynamics.ActiveReports.TextBox textBox118;
		private DataDynamics.ActiveReports.GroupHeader groupCrediContado;
		private DataDynamics.ActiveReports.TextBox txtCrediContado;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCrediContado;
		private DataDynamics.ActiveReports.GroupHeader groupVendedor;
		private DataDynamics.ActiveReports.GroupFooter groupFooterVendedor;
		private DataDynamics.ActiveReports.GroupHeader groupTrabajador;
		private DataDynamics.ActiveReports.GroupFooter groupFooterTrabajador;
		private DataDynamics.ActiveReports.TextBox textBox119;
		private DataDynamics.ActiveReports.TextBox textBox120;
		private DataDynamics.ActiveReports.TextBox textBox129;
		private DataDynamics.ActiveReports.TextBox textBox130;
		private DataDynamics.ActiveReports.TextBox textBox121;
		private DataDynamics.ActiveReports.TextBox textBox122;
		private DataDynamics.ActiveReports.TextBox textBox127;
		private DataDynamics.ActiveReports.TextBox textBox128;
		private DataDynamics.ActiveReports.GroupHeader groupUsuarioElabora;
		private DataDynamics.ActiveReports.TextBox textBox123;
		private DataDynamics.ActiveReports.TextBox textBox124;
		private DataDynamics.ActiveReports.TextBox textBox125;
		private DataDynamics.ActiveReports.TextBox textBox126;
		private DataDynamics.ActiveReports.GroupFooter groupFooterUsuarioElabora;
		private DataDynamics.ActiveReports.Label label3;
		private DataDynamics.ActiveReports.TextBox textBox131;
		private DataDynamics.ActiveReports.TextBox textBox132;
		private DataDynamics.ActiveReports.TextBox textBox133;
		private DataDynamics.ActiveReports.TextBox textBox134;
		private DataDynamics.ActiveReports.TextBox textBox135;
		private DataDynamics.ActiveReports.TextBox textBox140;
		private DataDynamics.ActiveReports.Label label4;
		private DataDynamics.ActiveReports.TextBox textBox141;
		private DataDynamics.ActiveReports.Label label13;
		private DataDynamics.ActiveReports.TextBox textBox143;
		private DataDynamics.ActiveReports.Label label23;
		private DataDynamics.ActiveReports.TextBox textBox179;
		private DataDynamics.ActiveReports.TextBox textBox180;
		private DataDynamics.ActiveReports.TextBox textBox181;
		private DataDynamics.ActiveReports.TextBox textBox182;
		private DataDynamics.ActiveReports.TextBox textBox183;
		private DataDynamics.ActiveReports.TextBox textBox188;
		private DataDynamics.ActiveReports.Label label24;
		private DataDynamics.ActiveReports.TextBox textBox189;
		private DataDynamics.ActiveReports.Label label25;
		private DataDynamics.ActiveReports.TextBox textBox191;
		private DataDynamics.ActiveReports.Label label20;
		private DataDynamics.ActiveReports.TextBox textBox163;
		private DataDynamics.ActiveReports.TextBox textBox164;
		private DataDynamics.ActiveReports.TextBox textBox165;
		private DataDynamics.ActiveReports.TextBox textBox166;
		private DataDynamics.ActiveReports.TextBox textBox167;
		private DataDynamics.ActiveReports.TextBox textBox172;
		private DataDynamics.ActiveReports.Label label21;
		private DataDynamics.ActiveReports.TextBox textBox173;
		private DataDynamics.ActiveReports.Label label22;
		private DataDynamics.ActiveReports.TextBox textBox175;
		private DataDynamics.ActiveReports.Label label14;
		private DataDynamics.ActiveReports.TextBox textBox147;
		private DataDynamics.ActiveReports.TextBox textBox148;
		private DataDynamics.ActiveReports.TextBox textBox149;
		private DataDynamics.ActiveReports.TextBox textBox150;
		private DataDynamics.ActiveReports.TextBox textBox151;
		private DataDynamics.ActiveReports.TextBox textBox156;
		private DataDynamics.ActiveReports.Label label15;
		private DataDynamics.ActiveReports.TextBox textBox157;
		private DataDynamics.ActiveReports.Label label19;
		private DataDynamics.ActiveReports.TextBox textBox159;
		private DataDynamics.ActiveReports.TextBox textBox195;
		private DataDynamics.ActiveReports.TextBox textBox196;
		private DataDynamics.ActiveReports.TextBox textBox201;
		private DataDynamics.ActiveReports.TextBox textBox202;
		private DataDynamics.ActiveReports.TextBox textBox199;
		private DataDynamics.ActiveReports.TextBox textBox200;
		private DataDynamics.ActiveReports.TextBox textBox197;
		private DataDynamics.ActiveReports.TextBox textBox198;
		private DataDynamics.ActiveReports.TextBox textBox203;
		private DataDynamics.ActiveReports.TextBox textBox204;
		private DataDynamics.ActiveReports.TextBox textBox205;
		private DataDynamics.ActiveReports.TextBox textBox206;
		private DataDynamics.ActiveReports.TextBox textBox207;
		private DataDynamics.ActiveReports.TextBox textBox208;
		private DataDynamics.ActiveReports.Label label26;
		private DataDynamics.ActiveReports.Label label27;
		private DataDynamics.ActiveReports.TextBox textBox209;
		private DataDynamics.ActiveReports.TextBox textBox210;
		private DataDynamics.ActiveReports.TextBox textBox211;
		private DataDynamics.ActiveReports.TextBox textBox212;
		private DataDynamics.ActiveReports.TextBox textBox213;
		private DataDynamics.ActiveReports.TextBox textBox214;
		private DataDynamics.ActiveReports.Label label28;
		private DataDynamics.ActiveReports.Label label29;
		private DataDynamics.ActiveReports.TextBox textBox215;
		private DataDynamics.ActiveReports.TextBox textBox216;
		private DataDynamics.ActiveReports.TextBox textBox217;
		private DataDynamics.ActiveReports.TextBox textBox218;
		private DataDynamics.ActiveReports.TextBox textBox219;
		private DataDynamics.ActiveReports.TextBox textBox220;
		private DataDynamics.ActiveReports.Label label30;
		private DataDynamics.ActiveReports.Label label31;
		private DataDynamics.ActiveReports.TextBox textBox221;
		private DataDynamics.ActiveReports.TextBox textBox222;
		private DataDynamics.ActiveReports.TextBox textBox223;
		private DataDynamics.ActiveReports.TextBox textBox224;
		private DataDynamics.ActiveReports.TextBox textBox225;
		private DataDynamics.ActiveReports.TextBox textBox226;
		private DataDynamics.ActiveReports.Label label32;
		private DataDynamics.ActiveReports.Label label33;
		private DataDynamics.ActiveReports.TextBox textBox227;
		private DataDynamics.ActiveReports.TextBox textBox228;
		private DataDynamics.ActiveReports.TextBox textBox229;
		private DataDynamics.ActiveReports.TextBox textBox230;
		private DataDynamics.ActiveReports.TextBox textBox231;
		private DataDynamics.ActiveReports.TextBox textBox232;
		private DataDynamics.ActiveReports.Label label34;
		private DataDynamics.ActiveReports.Label label35;
		private DataDynamics.ActiveReports.TextBox textBox233;
		private DataDynamics.ActiveReports.TextBox textBox234;
		private DataDynamics.ActiveReports.TextBox textBox235;
		private DataDynamics.ActiveReports.TextBox textBox236;
		private DataDynamics.ActiveReports.TextBox textBox237;
		private DataDynamics.ActiveReports.TextBox textBox238;
		private DataDynamics.ActiveReports.Label label36;
		private DataDynamics.ActiveReports.Label label37;
		private DataDynamics.ActiveReports.TextBox textBox239;
		private DataDynamics.ActiveReports.TextBox textBox240;
		private DataDynamics.ActiveReports.TextBox textBox241;
		private DataDynamics.ActiveReports.TextBox textBox242;
		private DataDynamics.ActiveReports.TextBox textBox243;
		private DataDynamics.ActiveReports.TextBox textBox244;
		private DataDynamics.ActiveReports.TextBox textBox245;
		private DataDynamics.ActiveReports.TextBox textBox246;
		private DataDynamics.ActiveReports.TextBox textBox247;
		private DataDynamics.ActiveReports.Label label38;
		private DataDynamics.ActiveReports.TextBox textBox248;
		private DataDynamics.ActiveReports.TextBox textBox249;
		private DataDynamics.ActiveReports.TextBox textBox250;
		private DataDynamics.ActiveReports.Label label39;
		private DataDynamics.ActiveReports.Label label40;
		private DataDynamics.ActiveReports.Label label41;
		private DataDynamics.ActiveReports.TextBox textBox251;
		private DataDynamics.ActiveReports.TextBox textBox252;
		private DataDynamics.ActiveReports.TextBox textBox253;
		private DataDynamics.ActiveReports.Label label42;
		private DataDynamics.ActiveReports.GroupHeader groupHeader1;
		private DataDynamics.ActiveReports.GroupFooter groupFooter2;
		private DataDynamics.ActiveReports.GroupHeader groupHeader2;
		private DataDynamics.ActiveReports.GroupFooter groupFooter3;
		private DataDynamics.ActiveReports.TextBox textBox277;
		private DataDynamics.ActiveReports.TextBox textBox276;
		private DataDynamics.ActiveReports.TextBox textBox278;
		private DataDynamics.ActiveReports.Label label45;
		private DataDynamics.ActiveReports.TextBox textBox279;
		private DataDynamics.ActiveReports.TextBox textBox280;
		private DataDynamics.ActiveReports.TextBox textBox281;
		private DataDynamics.ActiveReports.GroupHeader groupGrupoTipoFamiliaCliente;
		private DataDynamics.ActiveReports.TextBox textBox305;
		private DataDynamics.ActiveReports.TextBox textBox306;
		private DataDynamics.ActiveReports.TextBox textBox307;
		private DataDynamics.ActiveReports.TextBox textBox308;
		private DataDynamics.ActiveReports.GroupFooter groupFooterGrupoTipoFamiliaCliente;
		private DataDynamics.ActiveReports.Label label46;
		private DataDynamics.ActiveReports.TextBox textBox282;
		private DataDynamics.ActiveReports.TextBox textBox283;
		private DataDynamics.ActiveReports.TextBox textBox284;
		private DataDynamics.ActiveReports.TextBox textBox285;
		private DataDynamics.ActiveReports.TextBox textBox286;
		private DataDynamics.ActiveReports.TextBox textBox291;
		private DataDynamics.ActiveReports.TextBox textBox292;
		private DataDynamics.ActiveReports.Label label47;
		private DataDynamics.ActiveReports.TextBox textBox294;
		private DataDynamics.ActiveReports.TextBox textBox309;
		private DataDynamics.ActiveReports.TextBox textBox310;
		private DataDynamics.ActiveReports.TextBox textBox320;
		private DataDynamics.ActiveReports.TextBox textBox324;
		private DataDynamics.ActiveReports.TextBox textBox328;
		private DataDynamics.ActiveReports.TextBox textBox335;
		private DataDynamics.ActiveReports.TextBox textBox336;
		private DataDynamics.ActiveReports.TextBox textBox337;
		private DataDynamics.ActiveReports.TextBox textBox338;
		private DataDynamics.ActiveReports.TextBox textBox339;
		private DataDynamics.ActiveReports.TextBox textBox340;
		private DataDynamics.ActiveReports.TextBox textBox341;
		private DataDynamics.ActiveReports.TextBox textBox342;
		private DataDynamics.ActiveReports.TextBox textBox343;
		private DataDynamics.ActiveReports.TextBox textBox344;
		private DataDynamics.ActiveReports.TextBox textBox345;
		private DataDynamics.ActiveReports.Label label48;
		private DataDynamics.ActiveReports.Label label49;
		private DataDynamics.ActiveReports.Label label50;
		private DataDynamics.ActiveReports.TextBox textBox369;
		private DataDynamics.ActiveReports.TextBox textBox368;
		private DataDynamics.ActiveReports.Label label54;
		private DataDynamics.ActiveReports.Label label55;
		private DataDynamics.ActiveReports.TextBox textBox370;
		private DataDynamics.ActiveReports.TextBox textBox371;
		private DataDynamics.ActiveReports.TextBox textBox372;
		private DataDynamics.ActiveReports.TextBox textBox373;
		private DataDynamics.ActiveReports.TextBox textBox374;
		private DataDynamics.ActiveReports.TextBox textBox375;
		private DataDynamics.ActiveReports.TextBox textBox376;
		private DataDynamics.ActiveReports.TextBox textBox377;
		private DataDynamics.ActiveReports.TextBox textBox378;
		private DataDynamics.ActiveReports.TextBox textBox379;
		private DataDynamics.ActiveReports.TextBox textBox382;
		private DataDynamics.ActiveReports.TextBox textBox383;
		private DataDynamics.ActiveReports.TextBox textBox384;
		private DataDynamics.ActiveReports.TextBox textBox385;
		private DataDynamics.ActiveReports.TextBox textBox390;
		private DataDynamics.ActiveReports.TextBox textBox391;
		private DataDynamics.ActiveReports.TextBox textBox388;
		private DataDynamics.ActiveReports.TextBox textBox389;
		private DataDynamics.ActiveReports.TextBox textBox392;
		private DataDynamics.ActiveReports.TextBox textBox393;
		private DataDynamics.ActiveReports.GroupHeader groupCuentaVenta;
		private DataDynamics.ActiveReports.TextBox textBox364;
		private DataDynamics.ActiveReports.TextBox textBox365;
		private DataDynamics.ActiveReports.TextBox textBox366;
		private DataDynamics.ActiveReports.TextBox textBox367;
		private DataDynamics.ActiveReports.GroupFooter groupFooterCuentaVenta;
		private DataDynamics.ActiveReports.Label label51;
		private DataDynamics.ActiveReports.TextBox textBox346;
		private DataDynamics.ActiveReports.TextBox textBox347;
		private DataDynamics.ActiveReports.TextBox textBox348;
		private DataDynamics.ActiveReports.TextBox textBox349;
		private DataDynamics.ActiveReports.TextBox textBox350;
		private DataDynamics.ActiveReports.TextBox textBox355;
		private DataDynamics.ActiveReports.Label label52;
		private DataDynamics.ActiveReports.TextBox textBox356;
		private DataDynamics.ActiveReports.Label label53;
		private DataDynamics.ActiveReports.TextBox textBox358;
		private DataDynamics.ActiveReports.TextBox textBox362;
		private DataDynamics.ActiveReports.TextBox textBox363;
		private DataDynamics.ActiveReports.TextBox textBox386;
		private DataDynamics.ActiveReports.TextBox textBox387;
		private DataDynamics.ActiveReports.GroupHeader groupGrupoFamiliaCliente;
		private DataDynamics.ActiveReports.TextBox textBox254;
		private DataDynamics.ActiveReports.TextBox textBox255;
		private DataDynamics.ActiveReports.TextBox textBox256;
		private DataDynamics.ActiveReports.TextBox textBox257;
		private DataDynamics.ActiveReports.TextBox textBox261;
		private DataDynamics.ActiveReports.TextBox textBox262;
		private DataDynamics.ActiveReports.TextBox textBox267;
		private DataDynamics.ActiveReports.TextBox textBox275;
		private DataDynamics.ActiveReports.GroupFooter groupFooterGrupoFamiliaCliente;
		private DataDynamics.ActiveReports.Label label43;
		private DataDynamics.ActiveReports.TextBox textBox258;
		private DataDynamics.ActiveReports.TextBox textBox259;
		private DataDynamics.ActiveReports.TextBox textBox260;
		private DataDynamics.ActiveReports.TextBox textBox268;
		private DataDynamics.ActiveReports.Label label44;
		private DataDynamics.ActiveReports.TextBox textBox270;
		private DataDynamics.ActiveReports.TextBox textBox274;
		private DataDynamics.ActiveReports.TextBox textBox298;
		private DataDynamics.ActiveReports.TextBox textBox299;
		private DataDynamics.ActiveReports.TextBox textBox304;
		private DataDynamics.ActiveReports.TextBox textBox316;
		private DataDynamics.ActiveReports.TextBox textBox380;
		private DataDynamics.ActiveReports.TextBox textBox381;
		/// <summary>
		/// A SubReport control renders a separate ActiveReport instance assigned to its Report
		/// property. Nothing prints for it until that property is set, and the inner report runs
		/// again each time its host section is printed.
		/// </summary>
		private DataDynamics.ActiveReports.SubReport subRptPeriodo;
		private DataDynamics.ActiveReports.SubReport subReport1;
		private DataDynamics.ActiveReports.TextBox textBox3;
		private DataDynamics.ActiveReports.TextBox textBox4;
		private DataDynamics.ActiveReports.TextBox textBox5;
		private DataDynamics.ActiveReports.TextBox textBox23;
		private DataDynamics.ActiveReports.TextBox textBox6;
		private DataDynamics.ActiveReports.TextBox textBox24;

		#endregion
        /// <summary>
        /// NHibernate session field. Dispose below does not close or dispose it, so whoever
        /// supplies the session also controls when it ends.
        /// </summary>
        private NHibernate.ISession db;
        /// <summary>
        /// Dispose override required by the ActiveReport base class. The disposing flag is true
        /// when called from Dispose() and false when called from a finalizer.
        /// </summary>
        protected override void Dispose(bool disposing) 
		{
			// Managed-resource cleanup would go inside this branch. No report-owned object is
			// released here, so disposal relies entirely on the base call.
			if( disposing )
			{
			}
			// The base call must run whether disposing is true or false, so the ActiveReport can
			// release its sections, controls and generated document. Skipping it would keep those
			// objects alive until the garbage collector finalizes them.
			base.Dispose(disposing);
		}
    }
}
