/// Microsoft Visual C# Created Report

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptBalanceAnual.
	/// </summary>
    public partial class rptBalanceAnual : DataDynamics.ActiveReports.ActiveReport
	{
        /// <summary>
        /// The fields from here down are the sections and controls that this report is laid out
        /// from, declared as ActiveReports types. Because the class is partial, any other part of
        /// it that refers to a field by name must change along with a rename here, or the class
        /// will not compile.
        /// </summary>
        private DataDynamics.ActiveReports.Detail detail;
        /// <summary>
        /// ghTitulos and gfTitulos are one group header and footer pair. The class declares six
        /// such pairs: Titulos, Empresa, Sucursal, Rubro, SubRubro and SubSubRubro. Field order in
        /// a C# class does not by itself set the order or nesting of sections, so reordering these
        /// declarations changes nothing in the printed layout.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader ghTitulos;
        private DataDynamics.ActiveReports.GroupFooter gfTitulos;
        /// <summary>
        /// The Empresa pair is followed by the Sucursal pair. Each has its own txt…Id box and its
        /// own set of twelve txt…Importe boxes declared further down, so a change to one level
        /// usually needs the same change at the others.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.GroupFooter gfEmpresa;
        private DataDynamics.ActiveReports.GroupHeader ghSucursal;
        private DataDynamics.ActiveReports.GroupFooter gfSucursal;
        /// <summary>
        /// In ActiveReports a report header prints once at the start of a run and a report footer
        /// once at the end, unlike the group sections, which repeat for each group.
        /// </summary>
        private DataDynamics.ActiveReports.ReportHeader reportHeader1;
        private DataDynamics.ActiveReports.ReportFooter reportFooter1;
        /// <summary>
        /// textBox1 to textBox13 have generic numbered names that say nothing about their content.
        /// Identify each one by the section it belongs to before editing it.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox1;
        private DataDynamics.ActiveReports.TextBox textBox2;
        private DataDynamics.ActiveReports.TextBox textBox3;
        private DataDynamics.ActiveReports.TextBox textBox4;
        private DataDynamics.ActiveReports.TextBox textBox5;
        private DataDynamics.ActiveReports.TextBox textBox6;
        private DataDynamics.ActiveReports.TextBox textBox7;
        private DataDynamics.ActiveReports.TextBox textBox8;
        private DataDynamics.ActiveReports.TextBox textBox9;
        private DataDynamics.ActiveReports.TextBox textBox10;
        private DataDynamics.ActiveReports.TextBox textBox11;
        private DataDynamics.ActiveReports.TextBox textBox12;
        private DataDynamics.ActiveReports.TextBox textBox13;
        /// <summary>
        /// The Rubro, SubRubro and SubSubRubro pairs complete the six group levels. Each level has
        /// a matching txt…Id box and a matching txt…Importe01–12 set.
        /// </summary>
        private DataDynamics.ActiveReports.GroupHeader ghRubro;
        private DataDynamics.ActiveReports.GroupFooter gfRubro;
        private DataDynamics.ActiveReports.GroupHeader ghSubRubro;
        private DataDynamics.ActiveReports.GroupFooter gfSubRubro;
        private DataDynamics.ActiveReports.GroupHeader ghSubSubRubro;
        private DataDynamics.ActiveReports.GroupFooter gfSubSubRubro;
        /// <summary>
        /// Each of textBox14 to textBox18 is declared just before one of the five Id boxes:
        /// Empresa, Sucursal, Rubro, SubRubro and SubSubRubro. Only the Id boxes have meaningful
        /// names.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox14;
        private DataDynamics.ActiveReports.TextBox txtEmpresaId;
        private DataDynamics.ActiveReports.TextBox textBox15;
        private DataDynamics.ActiveReports.TextBox txtSucursalId;
        private DataDynamics.ActiveReports.TextBox textBox16;
        private DataDynamics.ActiveReports.TextBox txtRubroId;
        private DataDynamics.ActiveReports.TextBox textBox17;
        private DataDynamics.ActiveReports.TextBox txtSubRubroId;
        private DataDynamics.ActiveReports.TextBox textBox18;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroId;
        /// <summary>
        /// The detail amount boxes use two-digit suffixes and are declared from 12 down to 01. If a
        /// name is ever built from an index, it needs zero padding: index 3 gives txtImporte03, not
        /// txtImporte3.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtImporte12;
        private DataDynamics.ActiveReports.TextBox txtImporte11;
        private DataDynamics.ActiveReports.TextBox txtImporte10;
        private DataDynamics.ActiveReports.TextBox txtImporte09;
        private DataDynamics.ActiveReports.TextBox txtImporte08;
        private DataDynamics.ActiveReports.TextBox txtImporte07;
        private DataDynamics.ActiveReports.TextBox txtImporte06;
        private DataDynamics.ActiveReports.TextBox txtImporte05;
        private DataDynamics.ActiveReports.TextBox txtImporte04;
        private DataDynamics.ActiveReports.TextBox txtImporte03;
        private DataDynamics.ActiveReports.TextBox txtImporte02;
        private DataDynamics.ActiveReports.TextBox txtImporte01;
        /// <summary>
        /// textBox31 sits between the detail amount set and the SubSubRubro amount set.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox31;
        /// <summary>
        /// The SubSubRubro amounts are declared in the order 01, 11 down to 02, then 12. The
        /// Empresa, Sucursal, Rubro, SubRubro and PC sets below use the same order, so declaration
        /// position cannot be used to find a given suffix.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte01;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte11;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte10;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte09;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte08;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte07;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte06;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte05;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte04;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte03;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte02;
        private DataDynamics.ActiveReports.TextBox txtSubSubRubroImporte12;
        /// <summary>
        /// txtEmpresaImporte01–12 is one of seven sets of twelve numbered boxes: txtImporte,
        /// SubSubRubro, Empresa, Sucursal, Rubro, SubRubro and PC. Adding or removing a column
        /// means touching all seven sets.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte01;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte11;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte10;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte09;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte08;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte07;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte06;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte05;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte04;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte03;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte02;
        private DataDynamics.ActiveReports.TextBox txtEmpresaImporte12;
        /// <summary>
        /// The Sucursal amount set uses the same twelve suffixes, 01 through 12, as every other
        /// level.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte01;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte11;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte10;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte09;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte08;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte07;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte06;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte05;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte04;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte03;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte02;
        private DataDynamics.ActiveReports.TextBox txtSucursalImporte12;
        /// <summary>
        /// The Rubro amount set also has exactly twelve boxes, 01 through 12.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtRubroImporte01;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte11;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte10;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte09;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte08;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte07;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte06;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte05;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte04;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte03;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte02;
        private DataDynamics.ActiveReports.TextBox txtRubroImporte12;
        /// <summary>
        /// The SubRubro amount set is the last group-level set of twelve amount boxes.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte01;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte11;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte10;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte09;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte08;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte07;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte06;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte05;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte04;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte03;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte02;
        private DataDynamics.ActiveReports.TextBox txtSubRubroImporte12;
        /// <summary>
        /// textBox23 to textBox19 are declared in descending order. Nothing in their names ties
        /// them to a section or a column.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox23;
        private DataDynamics.ActiveReports.TextBox textBox22;
        private DataDynamics.ActiveReports.TextBox textBox21;
        private DataDynamics.ActiveReports.TextBox textBox20;
        private DataDynamics.ActiveReports.TextBox textBox19;
        /// <summary>
        /// The line fields, line1 to line96 declared in scrambled order, are drawn rules that carry
        /// no data. Removing or renaming one affects only the printed appearance, provided every
        /// reference to it in the class is changed too.
        /// </summary>
        private DataDynamics.ActiveReports.Line line48;
        private DataDynamics.ActiveReports.Line line38;
        private DataDynamics.ActiveReports.Line line39;
        private DataDynamics.ActiveReports.Line line40;
        private DataDynamics.ActiveReports.Line line41;
        private DataDynamics.ActiveReports.Line line42;
        private DataDynamics.ActiveReports.Line line43;
        private DataDynamics.ActiveReports.Line line44;
        private DataDynamics.ActiveReports.Line line45;
        private DataDynamics.ActiveReports.Line line46;
        private DataDynamics.ActiveReports.Line line47;
        private DataDynamics.ActiveReports.Line line37;
        private DataDynamics.ActiveReports.Line line36;
        private DataDynamics.ActiveReports.Line line26;
        private DataDynamics.ActiveReports.Line line27;
        private DataDynamics.ActiveReports.Line line28;
        private DataDynamics.ActiveReports.Line line29;
        private DataDynamics.ActiveReports.Line line30;
        private DataDynamics.ActiveReports.Line line31;
        private DataDynamics.ActiveReports.Line line32;
        private DataDynamics.ActiveReports.Line line33;
        private DataDynamics.ActiveReports.Line line34;
        private DataDynamics.ActiveReports.Line line35;
        /// <summary>
        /// line24 and line25 precede the block line14–line23, another sign that declaration order
        /// does not follow numbering.
        /// </summary>
        private DataDynamics.ActiveReports.Line line25;
        private DataDynamics.ActiveReports.Line line24;
        private DataDynamics.ActiveReports.Line line14;
        private DataDynamics.ActiveReports.Line line15;
        private DataDynamics.ActiveReports.Line line16;
        private DataDynamics.ActiveReports.Line line17;
        private DataDynamics.ActiveReports.Line line18;
        private DataDynamics.ActiveReports.Line line19;
        private DataDynamics.ActiveReports.Line line20;
        private DataDynamics.ActiveReports.Line line21;
        private DataDynamics.ActiveReports.Line line22;
        private DataDynamics.ActiveReports.Line line23;
        /// <summary>
        /// line13 and line1–line12 continue the run of rule fields. Numbers 1 through 96 each
        /// appear exactly once.
        /// </summary>
        private DataDynamics.ActiveReports.Line line13;
        private DataDynamics.ActiveReports.Line line1;
        private DataDynamics.ActiveReports.Line line2;
        private DataDynamics.ActiveReports.Line line3;
        private DataDynamics.ActiveReports.Line line4;
        private DataDynamics.ActiveReports.Line line5;
        private DataDynamics.ActiveReports.Line line6;
        private DataDynamics.ActiveReports.Line line7;
        private DataDynamics.ActiveReports.Line line8;
        private DataDynamics.ActiveReports.Line line9;
        private DataDynamics.ActiveReports.Line line10;
        private DataDynamics.ActiveReports.Line line11;
        private DataDynamics.ActiveReports.Line line12;
        /// <summary>
        /// line49 to line60 form a consecutive block of twelve, matching the twelve numbered amount
        /// columns in count.
        /// </summary>
        private DataDynamics.ActiveReports.Line line49;
        private DataDynamics.ActiveReports.Line line50;
        private DataDynamics.ActiveReports.Line line51;
        private DataDynamics.ActiveReports.Line line52;
        private DataDynamics.ActiveReports.Line line53;
        private DataDynamics.ActiveReports.Line line54;
        private DataDynamics.ActiveReports.Line line55;
        private DataDynamics.ActiveReports.Line line56;
        private DataDynamics.ActiveReports.Line line57;
        private DataDynamics.ActiveReports.Line line58;
        private DataDynamics.ActiveReports.Line line59;
        private DataDynamics.ActiveReports.Line line60;
        /// <summary>
        /// txtCuentaContableId is a data box declared in the middle of the line fields. Its
        /// position here says nothing about which section holds it.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtCuentaContableId;
        /// <summary>
        /// line61 to line72 are another block of twelve consecutive rules.
        /// </summary>
        private DataDynamics.ActiveReports.Line line61;
        private DataDynamics.ActiveReports.Line line62;
        private DataDynamics.ActiveReports.Line line63;
        private DataDynamics.ActiveReports.Line line64;
        private DataDynamics.ActiveReports.Line line65;
        private DataDynamics.ActiveReports.Line line66;
        private DataDynamics.ActiveReports.Line line67;
        private DataDynamics.ActiveReports.Line line68;
        private DataDynamics.ActiveReports.Line line69;
        private DataDynamics.ActiveReports.Line line70;
        private DataDynamics.ActiveReports.Line line71;
        private DataDynamics.ActiveReports.Line line72;
        /// <summary>
        /// txtPC01–12 is the seventh set of twelve numbered boxes. It uses the same irregular
        /// declaration order as the amount sets above.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtPC01;
        private DataDynamics.ActiveReports.TextBox txtPC11;
        private DataDynamics.ActiveReports.TextBox txtPC10;
        private DataDynamics.ActiveReports.TextBox txtPC09;
        private DataDynamics.ActiveReports.TextBox txtPC08;
        private DataDynamics.ActiveReports.TextBox txtPC07;
        private DataDynamics.ActiveReports.TextBox txtPC06;
        private DataDynamics.ActiveReports.TextBox txtPC05;
        private DataDynamics.ActiveReports.TextBox txtPC04;
        private DataDynamics.ActiveReports.TextBox txtPC03;
        private DataDynamics.ActiveReports.TextBox txtPC02;
        private DataDynamics.ActiveReports.TextBox txtPC12;
        /// <summary>
        /// textBox37 is the only generic textbox declared after the PC set.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox textBox37;
        /// <summary>
        /// line73 to line96 are the last twenty-four rules, twice the width of the twelve-column
        /// blocks.
        /// </summary>
        private DataDynamics.ActiveReports.Line line73;
        private DataDynamics.ActiveReports.Line line74;
        private DataDynamics.ActiveReports.Line line75;
        private DataDynamics.ActiveReports.Line line76;
        private DataDynamics.ActiveReports.Line line77;
        private DataDynamics.ActiveReports.Line line78;
        private DataDynamics.ActiveReports.Line line79;
        private DataDynamics.ActiveReports.Line line80;
        private DataDynamics.ActiveReports.Line line81;
        private DataDynamics.ActiveReports.Line line82;
        private DataDynamics.ActiveReports.Line line83;
        private DataDynamics.ActiveReports.Line line84;
        private DataDynamics.ActiveReports.Line line85;
        private DataDynamics.ActiveReports.Line line86;
        private DataDynamics.ActiveReports.Line line87;
        private DataDynamics.ActiveReports.Line line88;
        private DataDynamics.ActiveReports.Line line89;
        private DataDynamics.ActiveReports.Line line90;
        private DataDynamics.ActiveReports.Line line91;
        private DataDynamics.ActiveReports.Line line92;
        private DataDynamics.ActiveReports.Line line93;
        private DataDynamics.ActiveReports.Line line94;
        private DataDynamics.ActiveReports.Line line95;
        private DataDynamics.ActiveReports.Line line96;
        /// <summary>
        /// txtNaturaleza is the last control field. It has no number suffix, so it is a single box,
        /// not one of the twelve-column sets.
        /// </summary>
        private DataDynamics.ActiveReports.TextBox txtNaturaleza;

        /// <summary>
        /// Starting at string.Empty instead of null means code can concatenate this value or read
        /// its Length before anything assigns a name, without throwing. The result is then just an
        /// empty string.
        /// </summary>
        private string _nombreEmpresa = string.Empty;

        /// <summary>
        /// _parametros has no access modifier, so it is private. It has no initializer, so it holds
        /// its type's default value until something assigns it.
        /// </summary>
        SuperADMINISTRADOR.Core.rptBalanceUI _parametros;
        /// <summary>
        /// _count is private and starts at 0 because fields of type int default to zero.
        /// </summary>
        int _count;
        /// <summary>
        /// _esEmpSuc is private and starts as false, the default for bool, until it is assigned.
        /// </summary>
        bool _esEmpSuc;

        /// <summary>
        /// Dispose para el componente.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when Dispose is called explicitly and false when it runs from a
            // finalizer. Resources this class owns belong inside this block. The block is empty,
            // so this class releases nothing of its own here.
            if (disposing)
            {
            }
            // The base call sits outside the if, so the ActiveReport base cleanup runs on both the
            // explicit and the finalizer path. Moving it inside the block would skip that cleanup
            // whenever disposing is false.
            base.Dispose(disposing);
        }
    }
}
