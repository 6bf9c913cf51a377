using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Web.Models;
using SuperADMINISTRADOR.Web.Services;
using SuperADMINISTRADOR.Core.IServices;
using VelleLio.Infraestructure;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Core;
using NHibernate;

using System.Data.SqlClient;
using SuperADMINISTRADOR.Core.Domain;
using NHibernate.Linq;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptDiarioVentasCotizaciones.
    /// </summary>
    public partial class rptDiarioVentasCotizaciones : ActiveReport
    {
        /// <summary>
        /// Sections and controls of the printed layout. None of them is assigned in this file, so
        /// renaming or removing one needs the matching change wherever the layout is built.
        /// </summary>
        private Detail detail;
        private GroupHeader groupEmpresa;
        private GroupFooter groupFooterEmpresa;
        private GroupHeader groupSucursal;
        private GroupFooter groupFooterSucursal;
        private GroupHeader groupDocumento;
        private GroupFooter groupFooterDocumento;
        private TextBox txtHeaderEmpresa;
        private TextBox txtEmpresa;
        private TextBox txtHeaderSucursal;
        private TextBox txtSucursal;
        private TextBox txtSerie;
        private Label lblTotalDocumento;
        private GroupHeader groupEtiquetas;
        private GroupFooter groupFooterGeneral;
        private Label label5;
        private TextBox textBox16;
        private TextBox txtNumeroDocumento;
        private TextBox txtSerieFolioEst;
        private TextBox textBox17;
        private TextBox textBox18;
        private TextBox txtClienteClave;
        private TextBox txtClienteNombre;
        private TextBox txtSubtotalEnc;
        private TextBox txtTotalEnc;
        private TextBox txtIVA;
        private TextBox textBox21;
        private TextBox lblClienteClave;
        private TextBox lblClienteNombre;
        private TextBox textBox22;
        private TextBox lblSubtotal;
        private TextBox lblIva;
        private TextBox lblTotal;
        private TextBox textBox7;
        private TextBox textBox31;
        private TextBox textBox41;
        private TextBox textBox8;
        private TextBox textBox37;
        private TextBox textBox38;
        private TextBox textBox39;
        private Label label1;
        private Label label2;
        private TextBox textBox40;
        private TextBox textBox2;
        private TextBox textBox1;
        private TextBox textBox42;
        private TextBox textBox43;
        private TextBox textBox44;
        private TextBox textBox10;
        private TextBox textBox45;
        private TextBox textBox51;
        private TextBox textBox52;
        private Label label7;
        private Label label6;
        /// <summary>
        /// Record-count boxes for the general, company, branch and document summary levels,
        /// matching the count summaries described for each grouping level.
        /// </summary>
        private TextBox txtRegistrosGen;
        private TextBox txtRegistrosEmp;
        private TextBox txtRegistrosSuc;
        private TextBox txtRegistrosDoc;
        private Label label8;
        private GroupHeader groupGeneral;
        private GroupFooter groupFooter1;
        private TextBox textBox19;
        private TextBox textBox20;
        private TextBox lblDocumento;
        private Label label11;
        private Label label10;
        private Label label9;
        private Label label12;
        private TextBox textBox54;
        private TextBox textBox55;
        private TextBox textBox56;
        private TextBox textBox58;
        private TextBox textBox70;
        private TextBox textBox77;
        private TextBox textBox78;
        private TextBox textBox79;
        private GroupHeader groupCliente;
        private TextBox textBox46;
        private TextBox textBox53;
        private TextBox textBox80;
        private TextBox textBox81;
        private GroupFooter groupFooterCliente;
        private Label label16;
        private TextBox textBox82;
        private TextBox textBox83;
        private TextBox textBox84;
        private TextBox textBox85;
        private TextBox textBox91;
        private Label label17;
        private TextBox textBox92;
        private Label label18;
        private Line linSubDoc;
        private Line linTotDoc;
        private Line linIvaDoc;
        private Line linSubCli;
        private Line linTotCli;
        private ReportHeader reportHeaderReport;
        private ReportFooter reportFooterGeneral;
        private TextBox textBox98;
        private TextBox textBox103;
        private TextBox textBox105;
        private TextBox textBox100;
        private TextBox textBox115;
        private TextBox textBox116;
        private TextBox textBox118;
        /// <summary>
        /// Grouping sections for credit or cash sale, salesperson, worker and issuing user. Each
        /// header is paired with its own footer so that every level can print its own subtotal, tax
        /// and total summary.
        /// </summary>
        private GroupHeader groupCrediContado;
        private TextBox txtCrediContado;
        private GroupFooter groupFooterCrediContado;
        private GroupHeader groupVendedor;
        private GroupFooter groupFooterVendedor;
        private GroupHeader groupTrabajador;
        private GroupFooter groupFooterTrabajador;
        private TextBox textBox119;
        private TextBox textBox120;
        private TextBox textBox129;
        private TextBox textBox130;
        private TextBox textBox121;
        private TextBox textBox122;
        private TextBox textBox127;
        private TextBox textBox128;
        private GroupHeader groupUsuarioElabora;
        private TextBox textBox123;
        private TextBox textBox124;
        private TextBox textBox125;
        private TextBox textBox126;
        private GroupFooter groupFooterUsuarioElabora;
        private Label label3;
        private TextBox textBox131;
        private TextBox textBox132;
        private TextBox textBox133;
        private TextBox textBox134;
        private TextBox textBox140;
        private Label label4;
        private TextBox textBox141;
        private Label label13;
        private Label label23;
        private TextBox textBox179;
        private TextBox textBox180;
        private TextBox textBox181;
        private TextBox textBox182;
        private TextBox textBox188;
        private Label label24;
        private TextBox textBox189;
        private Label label25;
        private Label label20;
        private TextBox textBox163;
        private TextBox textBox164;
        private TextBox textBox165;
        private TextBox textBox166;
        private TextBox textBox172;
        private Label label21;
        private TextBox textBox173;
        private Label label22;
        private Label label14;
        private TextBox textBox147;
        private TextBox textBox148;
        private TextBox textBox149;
        private TextBox textBox150;
        private TextBox textBox156;
        private Label label15;
        private TextBox textBox157;
        private Label label19;
        private TextBox textBox195;
        private TextBox textBox196;
        private TextBox textBox201;
        private TextBox textBox199;
        private TextBox textBox197;
        private TextBox textBox198;
        private TextBox textBox9;
        private TextBox textBox75;
        private TextBox textBox104;
        private TextBox textBox117;
        private TextBox textBox32;
        private TextBox textBox65;
        private TextBox textBox106;
        private TextBox textBox86;
        private TextBox textBox94;
        private Line linIvaCli;
        private TextBox textBox135;
        private TextBox textBox143;
        private TextBox textBox183;
        private TextBox textBox191;
        private TextBox textBox202;
        private TextBox textBox167;
        private TextBox textBox175;
        private TextBox textBox200;
        private TextBox textBox151;
        private TextBox textBox159;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox6;
        private TextBox textBox11;
        /// <summary>
        /// NHibernate session held for the life of this report instance. An ISession is not
        /// thread-safe, so one instance of the report should not be filled from several threads at
        /// once.
        /// </summary>
        ISession db;

        /// <summary>
        /// Dispose does not close db. The session's lifetime is left to whatever code supplies it,
        /// so it must be closed there after the report has run.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call, not from a finalizer. Only on
            // that path may managed members such as db or the layout controls be touched.
            if (disposing)
            {
            }
            // base.Dispose must run on both paths, or the ActiveReport base class keeps its own
            // resources. Any cleanup added above should stay before this call.
            base.Dispose(disposing);
        }
    }
}
