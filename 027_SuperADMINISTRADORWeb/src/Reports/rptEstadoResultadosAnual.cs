/*
 * Declares the fields of an ActiveReports report (the class derives from ActiveReport) and its
 * Dispose override. The fields cover one detail section, a report header and footer, and six group
 * header and footer pairs: Titulos, Empresa, Sucursal, Rubro, SubRubro and SubSubRubro. The detail
 * row and each of the Empresa, Sucursal, Rubro and SubRubro levels get a run of amount text boxes
 * numbered 01 to 12 plus an ImporteActual box. SubSubRubro gets the same run, and a separate
 * Resultado run has the same shape. Private state at the end holds a company name, a rptBalanceUI
 * object, a counter, a flag and three decimal lists.
 */
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptEstadoResultadosAnual : ActiveReport
    {
        /// <summary>
        /// Detail is the only section whose amount boxes (txtImporte01 to txtImporte12 and
        /// txtImporteActual) carry no level name, and it also holds txtCuentaContableId.
        /// </summary>
        private Detail detail;
        private ReportHeader reportHeader1;
        private ReportFooter reportFooter1;
        /// <summary>
        /// Every GroupHeader here is declared beside a GroupFooter with the same suffix, such as
        /// ghTitulos with gfTitulos, giving six pairs. Field declaration order by itself does not
        /// decide how the groups nest.
        /// </summary>
        private GroupHeader ghTitulos;
        private GroupFooter gfTitulos;
        private GroupHeader ghEmpresa;
        private GroupFooter gfEmpresa;
        private GroupHeader ghSucursal;
        private GroupFooter gfSucursal;
        private GroupHeader ghRubro;
        private GroupFooter gfRubro;
        private GroupHeader ghSubRubro;
        private GroupFooter gfSubRubro;
        private GroupHeader ghSubSubRubro;
        private GroupFooter gfSubSubRubro;
        private TextBox textBox1;
        private TextBox textBox2;
        private TextBox textBox3;
        private TextBox textBox4;
        private TextBox textBox5;
        private TextBox textBox6;
        private TextBox textBox7;
        private TextBox textBox8;
        private TextBox textBox9;
        private TextBox textBox10;
        private TextBox textBox11;
        private TextBox textBox12;
        private TextBox textBox13;
        private TextBox textBox14;
        private TextBox textBox15;
        /// <summary>
        /// Each level from Empresa down to SubSubRubro has one Id box declared next to a plain
        /// numbered box: textBox15 with txtEmpresaId, textBox16 with txtSucursalId, and on through
        /// textBox19 with txtSubSubRubroId.
        /// </summary>
        private TextBox txtEmpresaId;
        private TextBox textBox16;
        private TextBox txtSucursalId;
        private TextBox textBox17;
        private TextBox txtRubroId;
        private TextBox textBox18;
        private TextBox txtSubRubroId;
        private TextBox textBox19;
        private TextBox txtSubSubRubroId;
        /// <summary>
        /// The detail amounts are declared from 12 down to 01. The number in each name, not the
        /// declaration order, tells the boxes apart.
        /// </summary>
        private TextBox txtImporte12;
        private TextBox txtImporte11;
        private TextBox txtImporte10;
        private TextBox txtImporte09;
        private TextBox txtImporte08;
        private TextBox txtImporte07;
        private TextBox txtImporte06;
        private TextBox txtImporte05;
        private TextBox txtImporte04;
        private TextBox txtImporte03;
        private TextBox txtImporte02;
        private TextBox txtImporte01;
        private TextBox textBox31;
        private TextBox txtCuentaContableId;
        private TextBox txtImporteActual;
        /// <summary>
        /// The Empresa run sets the pattern that the Sucursal, Rubro, SubRubro and SubSubRubro runs
        /// repeat: 01, then 11 down to 02, then 12, one unnamed text box, and the ImporteActual
        /// box. That makes fourteen text boxes per level.
        /// </summary>
        private TextBox txtEmpresaImporte01;
        private TextBox txtEmpresaImporte11;
        private TextBox txtEmpresaImporte10;
        private TextBox txtEmpresaImporte09;
        private TextBox txtEmpresaImporte08;
        private TextBox txtEmpresaImporte07;
        private TextBox txtEmpresaImporte06;
        private TextBox txtEmpresaImporte05;
        private TextBox txtEmpresaImporte04;
        private TextBox txtEmpresaImporte03;
        private TextBox txtEmpresaImporte02;
        private TextBox txtEmpresaImporte12;
        private TextBox textBox78;
        private TextBox txtEmpresaImporteActual;
        private TextBox txtSucursalImporte01;
        private TextBox txtSucursalImporte11;
        private TextBox txtSucursalImporte10;
        private TextBox txtSucursalImporte09;
        private TextBox txtSucursalImporte08;
        private TextBox txtSucursalImporte07;
        private TextBox txtSucursalImporte06;
        private TextBox txtSucursalImporte05;
        private TextBox txtSucursalImporte04;
        private TextBox txtSucursalImporte03;
        private TextBox txtSucursalImporte02;
        private TextBox txtSucursalImporte12;
        private TextBox textBox64;
        private TextBox txtSucursalImporteActual;
        private TextBox txtRubroImporte01;
        private TextBox txtRubroImporte11;
        private TextBox txtRubroImporte10;
        private TextBox txtRubroImporte09;
        private TextBox txtRubroImporte08;
        private TextBox txtRubroImporte07;
        private TextBox txtRubroImporte06;
        private TextBox txtRubroImporte05;
        private TextBox txtRubroImporte04;
        private TextBox txtRubroImporte03;
        private TextBox txtRubroImporte02;
        private TextBox txtRubroImporte12;
        private TextBox textBox50;
        private TextBox txtRubroImporteActual;
        private TextBox txtSubRubroImporte01;
        private TextBox txtSubRubroImporte11;
        private TextBox txtSubRubroImporte10;
        private TextBox txtSubRubroImporte09;
        private TextBox txtSubRubroImporte08;
        private TextBox txtSubRubroImporte07;
        private TextBox txtSubRubroImporte06;
        private TextBox txtSubRubroImporte05;
        private TextBox txtSubRubroImporte04;
        private TextBox txtSubRubroImporte03;
        private TextBox txtSubRubroImporte02;
        private TextBox txtSubRubroImporte12;
        private TextBox textBox36;
        private TextBox txtSubRubroImporteActual;
        private TextBox txtSubSubRubroImporte01;
        private TextBox txtSubSubRubroImporte11;
        private TextBox txtSubSubRubroImporte10;
        private TextBox txtSubSubRubroImporte09;
        private TextBox txtSubSubRubroImporte08;
        private TextBox txtSubSubRubroImporte07;
        private TextBox txtSubSubRubroImporte06;
        private TextBox txtSubSubRubroImporte05;
        private TextBox txtSubSubRubroImporte04;
        private TextBox txtSubSubRubroImporte03;
        private TextBox txtSubSubRubroImporte02;
        private TextBox txtSubSubRubroImporte12;
        /// <summary>
        /// In the SubSubRubro run, line49 sits between the unnamed box and
        /// txtSubSubRubroImporteActual. It is the only Line declared among the text boxes.
        /// </summary>
        private TextBox textBox21;
        private Line line49;
        private TextBox txtSubSubRubroImporteActual;
        /// <summary>
        /// The Resultado amounts are declared in order from 01 to 12, with textBox20 placed right
        /// after 01. No group header or footer field carries the Resultado name.
        /// </summary>
        private TextBox txtResultadoImporte01;
        private TextBox textBox20;
        private TextBox txtResultadoImporte02;
        private TextBox txtResultadoImporte03;
        private TextBox txtResultadoImporte04;
        private TextBox txtResultadoImporte05;
        private TextBox txtResultadoImporte06;
        private TextBox txtResultadoImporte07;
        private TextBox txtResultadoImporte08;
        private TextBox txtResultadoImporte09;
        private TextBox txtResultadoImporte10;
        private TextBox txtResultadoImporte11;
        private TextBox txtResultadoImporte12;
        private TextBox txtResultadoImporteActual;
        /// <summary>
        /// Lines are declared in runs. line79 to line91, line53 to line65, line26 to line38, line13
        /// to line25 and line92 to line104 hold thirteen each. line39 to line52 also holds thirteen
        /// because line49 is left out, and line1 to line12 holds twelve. Thirteen is the same count
        /// as the twelve numbered amounts plus one ImporteActual box.
        /// </summary>
        private Line line79;
        private Line line80;
        private Line line81;
        private Line line82;
        private Line line83;
        private Line line84;
        private Line line85;
        private Line line86;
        private Line line87;
        private Line line88;
        private Line line89;
        private Line line90;
        private Line line91;
        private Line line53;
        private Line line54;
        private Line line55;
        private Line line56;
        private Line line57;
        private Line line58;
        private Line line59;
        private Line line60;
        private Line line61;
        private Line line62;
        private Line line63;
        private Line line64;
        private Line line65;
        private Line line39;
        private Line line40;
        private Line line41;
        private Line line42;
        private Line line43;
        private Line line44;
        private Line line45;
        private Line line46;
        private Line line47;
        private Line line48;
        private Line line50;
        private Line line51;
        private Line line52;
        private Line line26;
        private Line line27;
        private Line line28;
        private Line line29;
        private Line line30;
        private Line line31;
        private Line line32;
        private Line line33;
        private Line line34;
        private Line line35;
        private Line line36;
        private Line line37;
        private Line line38;
        private Line line13;
        private Line line14;
        private Line line15;
        private Line line16;
        private Line line17;
        private Line line18;
        private Line line19;
        private Line line20;
        private Line line21;
        private Line line22;
        private Line line23;
        private Line line24;
        private Line line25;
        private Line line1;
        private Line line2;
        private Line line3;
        private Line line4;
        private Line line5;
        private Line line6;
        private Line line7;
        private Line line8;
        private Line line9;
        private Line line10;
        private Line line11;
        private Line line12;
        private Line line92;
        private Line line93;
        private Line line94;
        private Line line95;
        private Line line96;
        private Line line97;
        private Line line98;
        private Line line99;
        private Line line100;
        private Line line101;
        private Line line102;
        private Line line103;
        private Line line104;

        /// <summary>
        /// _nombreEmpresa and _parametros have no initializer, so both start as null. Any code that
        /// reads them must run after they are assigned.
        /// </summary>
        private string _nombreEmpresa;
        private rptBalanceUI _parametros;
        /// <summary>
        /// _count has no initializer, so it starts at the int default of 0.
        /// </summary>
        private int _count;
        /// <summary>
        /// The explicit false matches the bool default, so this initializer changes nothing at
        /// runtime.
        /// </summary>
        private bool _esEmpSuc= false;
        /// <summary>
        /// These three lists have no access modifier, which makes them private. With no initializer
        /// they are null until assigned, so calling Add or indexing them first throws a
        /// NullReferenceException.
        /// </summary>
        List<decimal> _listSaldoAlMomentoRubro;
        List<decimal> _listSaldoAlMomentoSubRubro;
        List<decimal> _listSaldoAlMomentoSubSubRubro;
        
        
        /// <summary>
        /// This follows the standard dispose pattern: disposing is true when the call comes through
        /// Dispose() and false otherwise. The managed-cleanup branch below is empty, so all release
        /// work is left to base.Dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
            }
            // The base call sits outside the if so that ActiveReport gets to release its own
            // resources whether disposing is true or false. Moving it inside the branch would skip
            // that cleanup whenever disposing is false.
            base.Dispose(disposing);
        }
    }
}
