/*
 * Lays out an ActiveReports balance report with one row per data record: a name, two yearly
 * columns and up to twelve monthly columns. The constructor reads the year and month from the
 * supplied balance and writes the column headings. It narrows the printable width so that only the
 * columns up to that month print, and for months 1 and 2 it hides extra heading cells and shortens
 * the rules. While rendering, detail_Format restyles each row from its Tipo value and applies the
 * same month 1 and 2 hiding to the data cells. Both depend on the control positions set in
 * InitializeComponent.
 */
using System;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

namespace SuperADMINISTRADOR.Web.Reports
{
	/// <summary>
	/// Summary description for rptBalanceComparativoAnual.
	/// </summary>
	public class rptBalanceComparativoAnual : DataDynamics.ActiveReports.ActiveReport
	{
        #region Privadas
        private SuperADMINISTRADOR.Core.BalanceComparativoAnual _balance;
        /// <summary>
        /// First day of the balance's Anio and MesInicio. Its month decides how many month columns
        /// print, its year drives every heading, and detail_Format reads it again for each row.
        /// </summary>
        private DateTime _fFin;
        #endregion

        #region Constructor
        public rptBalanceComparativoAnual(SuperADMINISTRADOR.Core.BalanceComparativoAnual balance)
		{
			// Must run first, because every statement below writes to controls that
			// InitializeComponent creates.
			InitializeComponent();

            _balance = balance;
            // DateTime throws ArgumentOutOfRangeException if MesInicio is outside 1 to 12, so the
            // code after this line can rely on a valid month.
            _fFin = new DateTime(_balance.Anio, _balance.MesInicio, 1);

            #region Header
            txtTitulo02.Text = balance.NombreReporte;

            // The two comparison columns are the years before Anio: with Anio = N, año0 is N−2 and
            // año1 is N−1.
            int año0, año1;
            año0 = _fFin.Year - 2;
            año1 = _fFin.Year - 1;
            
            // Columna1 selects the heading form: 2 shows the bare year, and 1 puts the first three
            // letters of the month name before it. For example, MesInicio 3 gives "MAR-" followed
            // by año0. Any other value leaves the designer text.
            if (_balance.Columna1 == 2)
                txtTituloAnio01.Value = año0.ToString();
            else if (_balance.Columna1 == 1)
                txtTituloAnio01.Value = string.Format("{0}-{1}",NombreMes(_balance.MesInicio).Substring(0, 3), año0);
            if (_balance.Columna2 == 2)
                txtTituloAnio02.Value = año1.ToString();
            else if (_balance.Columna2 == 1)
                txtTituloAnio02.Value = string.Format("{0}-{1}", NombreMes(_balance.MesInicio).Substring(0,3), año1);

            // Two-digit year of _fFin, so each monthly heading reads as "Ene-" or similar followed
            // by those two digits.
            string añop = _fFin.ToString("yy");

            txtTituloMes01.Value = "Ene-" + añop;
            txtTituloMes02.Value = "Feb-" + añop;
            txtTituloMes03.Value = "Mar-" + añop;
            txtTituloMes04.Value = "Abr-" + añop;
            txtTituloMes05.Value = "May-" + añop;
            txtTituloMes06.Value = "Jun-" + añop;
            txtTituloMes07.Value = "Jul-" + añop;
            txtTituloMes08.Value = "Ago-" + añop;
            txtTituloMes09.Value = "Sep-" + añop;
            txtTituloMes10.Value = "Oct-" + añop;
            txtTituloMes11.Value = "Nov-" + añop;
            txtTituloMes12.Value = "Dic-" + añop;

            
            float PrintWidth = 0f;
            float txtWidth = 0f;
            // Each width ends just past the last month column that prints. Columns start 1.12
            // apart and are 1.1 wide, so month 4 ends at 8.039 + 1.1 ≈ 9.14, giving 9.15, and
            // month 12 ends near 18.08, giving 18.12. Months 1 to 3 share 8.02, the end of the
            // March column. Because the month is always 1 to 12, PrintWidth never stays 0.
            switch (_fFin.Month)
            {
                case 1:
                case 2:
                case 3:
                    PrintWidth = 8.02f;
                    txtWidth = 7.98f;
                    break;
                case 4:
                    PrintWidth = 9.15f;
                    txtWidth = 9.1f;
                    break;
                case 5:
                    PrintWidth = 10.25f;
                    txtWidth = 10.22f;
                    break;
                case 6:
                    PrintWidth = 11.39f;
                    txtWidth = 11.34f;
                    break;
                case 7:
                    PrintWidth = 12.5f;
                    txtWidth = 12.46f;
                    break;
                case 8:
                    PrintWidth = 13.62f;
                    txtWidth = 13.58f;
                    break;
                case 9:
                    PrintWidth = 14.73f;
                    txtWidth = 14.7f;
                    break;
                case 10:
                    PrintWidth = 15.87f;
                    txtWidth = 15.82f;
                    break;
                case 11:
                    PrintWidth = 16.98f;
                    txtWidth = 16.94f;
                    break;
                case 12:
                    PrintWidth = 18.12f;
                    txtWidth = 18.06f;
                    break;
            }

            this.PrintWidth = PrintWidth;

            // The centered titles get a width just under PrintWidth, so they center over the
            // printed area rather than the full designer width.
            this.txtTitulo01.Width = txtWidth;
            this.txtTitulo02.Width = txtWidth;
            
            //Mes final fin de año
            if (_fFin.Month == 1 || _fFin.Month == 2)
            {
                // For months 1 and 2 the March slot stays inside PrintWidth but is blanked, and
                // February shows only when the month is 2.
                txtTituloMes02.Visible = (_fFin.Month == 2);
                txtTituloMes03.Visible = false;

                //Linea 1
                this.lnT1.X2 = (_fFin.Month == 1) ? (float)5.760f : (float)6.880f;
                // 5.76 and 6.88 sit at the right edges of the M01 column (4.679 + 1.1) and the M02
                // column (5.799 + 1.1), so the rules stop at the last visible column.
                this.lnT2.X2 = (_fFin.Month == 1) ? (float)5.760f : (float)6.880f;

                //detail
                this.lnD1.X2 = (_fFin.Month == 1) ? (float)5.760f : (float)6.880f;
                this.lnD2.X2 = (_fFin.Month == 1) ? (float)5.760f : (float)6.880f;
            }
            #endregion
        }

        #endregion

        #region Eventos
        /// <summary>
        /// Runs for each detail row before it renders. Tipo 1 marks a title row: every txt box
        /// except txtNombre is hidden, and the name is bold. Tipo 2 marks a message row: all values
        /// stay visible and bold, framed by the lines above and below. Convert.ToInt32 turns a null
        /// Tipo into 0, which gives a normal row, and throws on non-numeric text.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            bool tituloGrande = (System.Convert.ToInt32(txtTipo.Value) == 1);
            bool mensaje = (System.Convert.ToInt32(txtTipo.Value) == 2);
            bool negritas = tituloGrande || mensaje;

            string sNegritas = "font-weight: bold;";

            this.lnD1.Visible = mensaje;
            this.lnD2.Visible = mensaje;

            // The same controls are reused for every row, so normal rows must strip the bold
            // prefix again. Replace removes every copy, including repeats added by consecutive
            // bold rows.
            foreach (DataDynamics.ActiveReports.ARControl c in detail.Controls)
            {
                if (c.Name.StartsWith("txt"))
                {
                    if (negritas)
                    {
                        ((TextBox)c).Style = sNegritas + ((TextBox)c).Style;
                    }
                    else
                    {
                        ((TextBox)c).Style = ((TextBox)c).Style.Replace(sNegritas, "");
                    }
                    ((TextBox)c).Visible = !tituloGrande;
                    // Keeps the name visible on title rows, where the line above hides every other
                    // txt box.
                    txtNombre.Visible = true;
                }
            }

            //Mes final fin de año
            if (_fFin.Month == 1 || _fFin.Month == 2)
            {
                // Must follow the loop, which has just set these cells' visibility from Tipo.
                // Re-hiding them here keeps the data cells in line with the headings hidden in the
                // constructor.
                txtM02.Visible = (_fFin.Month == 2);
                txtM03.Visible = false;
            }
        }

        private void ghEmpresa_Format(object sender, EventArgs e)
        {
        }
        #endregion

        #region Metodos
        /// <summary>
        /// Maps 1 to 12 to uppercase Spanish month names and returns an empty string for anything
        /// else. The constructor only passes a month that DateTime has already validated, and the
        /// shortest name here has four letters, so Substring(0, 3) always has enough characters.
        /// </summary>
        private string NombreMes(int numeroMes)
        {
            string nombreMes = "";
            switch (numeroMes)
            {
                case 1:
                    nombreMes = "ENERO";
                    break;
                case 2:
                    nombreMes = "FEBRERO";
                    break;
                case 3:
                    nombreMes = "MARZO";
                    break;
                case 4:
                    nombreMes = "ABRIL";
                    break;
                case 5:
                    nombreMes = "MAYO";
                    break;
                case 6:
                    nombreMes = "JUNIO";
                    break;
                case 7:
                    nombreMes = "JULIO";
                    break;
                case 8:
                    nombreMes = "AGOSTO";
                    break;
                case 9:
                    nombreMes = "SEPTIEMBRE";
                    break;
                case 10:
                    nombreMes = "OCTUBRE";
                    break;
                case 11:
                    nombreMes = "NOVIEMBRE";
                    break;
                case 12:
                    nombreMes = "DICIEMBRE";
                    break;
            }
            return nombreMes;
        }
        #endregion

        #region ActiveReports Designer generated code

        /// <summary>
        /// Releases nothing of its own and passes the call to the base report.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
			}
			base.Dispose(disposing);
		}

        private DataDynamics.ActiveReports.Detail detail;
        private DataDynamics.ActiveReports.TextBox txtTituloMes11;
        private DataDynamics.ActiveReports.TextBox txtTituloMes02;
        private DataDynamics.ActiveReports.TextBox txtTituloMes03;
        private DataDynamics.ActiveReports.TextBox TextBox16;
        private DataDynamics.ActiveReports.TextBox txtTituloAnio02;
        private DataDynamics.ActiveReports.TextBox txtTituloMes05;
        private DataDynamics.ActiveReports.TextBox txtTituloMes01;
        private DataDynamics.ActiveReports.TextBox txtTituloMes09;
        private DataDynamics.ActiveReports.TextBox txtTituloMes08;
        private DataDynamics.ActiveReports.TextBox txtTituloMes10;
        private DataDynamics.ActiveReports.Line lnT2;
        private DataDynamics.ActiveReports.TextBox txtTituloMes04;
        private DataDynamics.ActiveReports.Line lnT1;
        private DataDynamics.ActiveReports.TextBox txtTituloMes06;
        private DataDynamics.ActiveReports.TextBox txtTituloAnio01;
        private DataDynamics.ActiveReports.TextBox txtTituloMes07;
        private DataDynamics.ActiveReports.TextBox txtTituloMes12;
        private DataDynamics.ActiveReports.Line Line2;
        private DataDynamics.ActiveReports.TextBox txtM04;

        private DataDynamics.ActiveReports.TextBox txtTipo;
        private DataDynamics.ActiveReports.TextBox txtM03;
        private DataDynamics.ActiveReports.Line lnD2;
        private DataDynamics.ActiveReports.TextBox txtM07;
        private DataDynamics.ActiveReports.TextBox txtNombre;
        private DataDynamics.ActiveReports.TextBox txtM02;
        private DataDynamics.ActiveReports.TextBox txtM06;
        private DataDynamics.ActiveReports.TextBox txtM08;
        private DataDynamics.ActiveReports.Line lnD1;
        private DataDynamics.ActiveReports.TextBox txtM05;
        private DataDynamics.ActiveReports.TextBox txtM11;
        private DataDynamics.ActiveReports.TextBox txtCol02;
        private DataDynamics.ActiveReports.TextBox txtCol03;
        private DataDynamics.ActiveReports.TextBox txtM10;
        private DataDynamics.ActiveReports.TextBox txtM09;
        private DataDynamics.ActiveReports.TextBox txtCol01;
        private DataDynamics.ActiveReports.TextBox txtM12;
        private DataDynamics.ActiveReports.GroupHeader ghEmpresa;
        private DataDynamics.ActiveReports.TextBox txtTitulo01;
        private DataDynamics.ActiveReports.TextBox txtTitulo02;
        private GroupFooter groupFooter1;

        /// <summary>
        /// Builds the layout in three sections. The group header repeats on each page and holds the
        /// titles and headings. The detail band holds one row of controls bound by DataField to
        /// Nombre, Tipo, Anio1, Anio2 and M01 to M12; txtCol03 carries M01 under the Ene heading.
        /// The footer is empty. The value columns' Left positions step by 1.12, and the
        /// constructor's PrintWidth table and line end points depend on them, so moving a column
        /// means updating those numbers too.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(rptBalanceComparativoAnual));
            this.detail = new DataDynamics.ActiveReports.Detail();
            this.txtM12 = new DataDynamics.ActiveReports.TextBox();
            this.txtM04 = new DataDynamics.ActiveReports.TextBox();
            this.txtTipo = new DataDynamics.ActiveReports.TextBox();
            this.txtM03 = new DataDynamics.ActiveReports.TextBox();
            this.txtM07 = new DataDynamics.ActiveReports.TextBox();
            this.txtNombre = new DataDynamics.ActiveReports.TextBox();
            this.txtM02 = new DataDynamics.ActiveReports.TextBox();
            this.txtM06 = new DataDynamics.ActiveReports.TextBox();
            this.txtM08 = new DataDynamics.ActiveReports.TextBox();
            this.txtM05 = new DataDynamics.ActiveReports.TextBox();
            this.txtM11 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol02 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol03 = new DataDynamics.ActiveReports.TextBox();
            this.txtM10 = new DataDynamics.ActiveReports.TextBox();
            this.txtM09 = new DataDynamics.ActiveReports.TextBox();
            this.txtCol01 = new DataDynamics.ActiveReports.TextBox();
            this.lnD2 = new DataDynamics.ActiveReports.Line();
            this.lnD1 = new DataDynamics.ActiveReports.Line();
            this.TextBox16 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes06 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes07 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes08 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes09 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes10 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes12 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes11 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes02 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes03 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloAnio02 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes05 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes01 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloMes04 = new DataDynamics.ActiveReports.TextBox();
            this.txtTituloAnio01 = new DataDynamics.ActiveReports.TextBox();
            this.Line2 = new DataDynamics.ActiveReports.Line();
            this.lnT2 = new DataDynamics.ActiveReports.Line();
            this.lnT1 = new DataDynamics.ActiveReports.Line();
            this.ghEmpresa = new DataDynamics.ActiveReports.GroupHeader();
            this.groupFooter1 = new DataDynamics.ActiveReports.GroupFooter();
            this.txtTitulo01 = new DataDynamics.ActiveReports.TextBox();
            this.txtTitulo02 = new DataDynamics.ActiveReports.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.txtM12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes06)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes07)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes08)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes09)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes03)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloAnio02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes05)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes04)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloAnio01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo01)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo02)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // detail
            // 
            this.detail.ColumnSpacing = 0F;
            this.detail.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtM12,
            this.txtM04,
            this.txtTipo,
            this.txtM03,
            this.txtM07,
            this.txtNombre,
            this.txtM02,
            this.txtM06,
            this.txtM08,
            this.txtM05,
            this.txtM11,
            this.txtCol02,
            this.txtCol03,
            this.txtM10,
            this.txtM09,
            this.txtCol01,
            this.lnD2,
            this.lnD1});
            this.detail.Height = 0.2F;
            this.detail.Name = "detail";
            this.detail.Format += new System.EventHandler(this.detail_Format);
            // 
            // txtM12
            // 
            this.txtM12.DataField = "M12";
            this.txtM12.Height = 0.2F;
            this.txtM12.Left = 16.979F;
            this.txtM12.Name = "txtM12";
            this.txtM12.OutputFormat = resources.GetString("txtM12.OutputFormat");
            this.txtM12.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM12.Text = "-999,999,999";
            this.txtM12.Top = 0F;
            this.txtM12.Width = 1.1F;
            // 
            // txtM04
            // 
            this.txtM04.DataField = "M04";
            this.txtM04.Height = 0.2F;
            this.txtM04.Left = 8.039008F;
            this.txtM04.Name = "txtM04";
            this.txtM04.OutputFormat = resources.GetString("txtM04.OutputFormat");
            this.txtM04.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM04.Text = "-999,999,999";
            this.txtM04.Top = 0F;
            this.txtM04.Width = 1.1F;
            // 
            // txtTipo
            // 
            this.txtTipo.CanGrow = false;
            this.txtTipo.CanShrink = true;
            this.txtTipo.DataField = "Tipo";
            this.txtTipo.Height = 0.2F;
            this.txtTipo.Left = 0.02000002F;
            this.txtTipo.Name = "txtTipo";
            this.txtTipo.Style = "font-size: 12pt; font-weight: normal; text-align: left; vertical-align: top";
            this.txtTipo.Text = null;
            this.txtTipo.Top = 0.877F;
            this.txtTipo.Visible = false;
            this.txtTipo.Width = 5.666F;
            // 
            // txtM03
            // 
            this.txtM03.DataField = "M03";
            this.txtM03.Height = 0.2F;
            this.txtM03.Left = 6.919003F;
            this.txtM03.Name = "txtM03";
            this.txtM03.OutputFormat = resources.GetString("txtM03.OutputFormat");
            this.txtM03.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM03.Text = "-999,999,999";
            this.txtM03.Top = 0F;
            this.txtM03.Width = 1.1F;
            // 
            // txtM07
            // 
            this.txtM07.DataField = "M07";
            this.txtM07.Height = 0.2F;
            this.txtM07.Left = 11.399F;
            this.txtM07.Name = "txtM07";
            this.txtM07.OutputFormat = resources.GetString("txtM07.OutputFormat");
            this.txtM07.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM07.Text = "-999,999,999";
            this.txtM07.Top = 0F;
            this.txtM07.Width = 1.1F;
            // 
            // txtNombre
            // 
            this.txtNombre.CanGrow = false;
            this.txtNombre.CanShrink = true;
            this.txtNombre.DataField = "Nombre";
            this.txtNombre.Height = 0.2F;
            this.txtNombre.Left = 0.02F;
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Style = "font-size: 10pt; text-align: left; vertical-align: top";
            this.txtNombre.Text = null;
            this.txtNombre.Top = 0F;
            this.txtNombre.Width = 2.344F;
            // 
            // txtM02
            // 
            this.txtM02.DataField = "M02";
            this.txtM02.Height = 0.2F;
            this.txtM02.Left = 5.799003F;
            this.txtM02.Name = "txtM02";
            this.txtM02.OutputFormat = resources.GetString("txtM02.OutputFormat");
            this.txtM02.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM02.Text = "-999,999,999";
            this.txtM02.Top = 0F;
            this.txtM02.Width = 1.1F;
            // 
            // txtM06
            // 
            this.txtM06.DataField = "M06";
            this.txtM06.Height = 0.2F;
            this.txtM06.Left = 10.279F;
            this.txtM06.Name = "txtM06";
            this.txtM06.OutputFormat = resources.GetString("txtM06.OutputFormat");
            this.txtM06.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM06.Text = "-999,999,999";
            this.txtM06.Top = 0F;
            this.txtM06.Width = 1.1F;
            // 
            // txtM08
            // 
            this.txtM08.DataField = "M08";
            this.txtM08.Height = 0.2F;
            this.txtM08.Left = 12.519F;
            this.txtM08.Name = "txtM08";
            this.txtM08.OutputFormat = resources.GetString("txtM08.OutputFormat");
            this.txtM08.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM08.Text = "-999,999,999";
            this.txtM08.Top = 0F;
            this.txtM08.Width = 1.1F;
            // 
            // txtM05
            // 
            this.txtM05.DataField = "M05";
            this.txtM05.Height = 0.2F;
            this.txtM05.Left = 9.159001F;
            this.txtM05.Name = "txtM05";
            this.txtM05.OutputFormat = resources.GetString("txtM05.OutputFormat");
            this.txtM05.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM05.Text = "-999,999,999";
            this.txtM05.Top = 0F;
            this.txtM05.Width = 1.1F;
            // 
            // txtM11
            // 
            this.txtM11.DataField = "M11";
            this.txtM11.Height = 0.2F;
            this.txtM11.Left = 15.87901F;
            this.txtM11.Name = "txtM11";
            this.txtM11.OutputFormat = resources.GetString("txtM11.OutputFormat");
            this.txtM11.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM11.Text = "-999,999,999";
            this.txtM11.Top = 0F;
            this.txtM11.Width = 1.1F;
            // 
            // txtCol02
            // 
            this.txtCol02.DataField = "Anio2";
            this.txtCol02.Height = 0.2F;
            this.txtCol02.Left = 3.559002F;
            this.txtCol02.Name = "txtCol02";
            this.txtCol02.OutputFormat = resources.GetString("txtCol02.OutputFormat");
            this.txtCol02.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtCol02.Text = "-999,999,999";
            this.txtCol02.Top = 0F;
            this.txtCol02.Width = 1.1F;
            // 
            // txtCol03
            // 
            this.txtCol03.DataField = "M01";
            this.txtCol03.Height = 0.2F;
            this.txtCol03.Left = 4.679002F;
            this.txtCol03.Name = "txtCol03";
            this.txtCol03.OutputFormat = resources.GetString("txtCol03.OutputFormat");
            this.txtCol03.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtCol03.Text = "-999,999,999";
            this.txtCol03.Top = 0F;
            this.txtCol03.Width = 1.1F;
            // 
            // txtM10
            // 
            this.txtM10.DataField = "M10";
            this.txtM10.Height = 0.2F;
            this.txtM10.Left = 14.759F;
            this.txtM10.Name = "txtM10";
            this.txtM10.OutputFormat = resources.GetString("txtM10.OutputFormat");
            this.txtM10.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM10.Text = "-999,999,999";
            this.txtM10.Top = 0F;
            this.txtM10.Width = 1.1F;
            // 
            // txtM09
            // 
            this.txtM09.DataField = "M09";
            this.txtM09.Height = 0.2F;
            this.txtM09.Left = 13.639F;
            this.txtM09.Name = "txtM09";
            this.txtM09.OutputFormat = resources.GetString("txtM09.OutputFormat");
            this.txtM09.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtM09.Text = "-999,999,999";
            this.txtM09.Top = 0F;
            this.txtM09.Width = 1.1F;
            // 
            // txtCol01
            // 
            this.txtCol01.DataField = "Anio1";
            this.txtCol01.Height = 0.2F;
            this.txtCol01.Left = 2.419F;
            this.txtCol01.Name = "txtCol01";
            this.txtCol01.OutputFormat = resources.GetString("txtCol01.OutputFormat");
            this.txtCol01.Style = "font-size: 10pt; text-align: right; vertical-align: middle";
            this.txtCol01.Text = "-999,999,999";
            this.txtCol01.Top = 0F;
            this.txtCol01.Width = 1.1F;
            // 
            // lnD2
            // 
            this.lnD2.Height = 0F;
            this.lnD2.Left = 2.439003F;
            this.lnD2.LineWeight = 1F;
            this.lnD2.Name = "lnD2";
            this.lnD2.Top = 0.2F;
            this.lnD2.Width = 15.66F;
            this.lnD2.X1 = 2.439003F;
            this.lnD2.X2 = 18.099F;
            this.lnD2.Y1 = 0.2F;
            this.lnD2.Y2 = 0.2F;
            // 
            // lnD1
            // 
            this.lnD1.Height = 0F;
            this.lnD1.Left = 2.439003F;
            this.lnD1.LineWeight = 1F;
            this.lnD1.Name = "lnD1";
            this.lnD1.Top = 0F;
            this.lnD1.Width = 15.66F;
            this.lnD1.X1 = 2.439003F;
            this.lnD1.X2 = 18.099F;
            this.lnD1.Y1 = 0F;
            this.lnD1.Y2 = 0F;
            // 
            // TextBox16
            // 
            this.TextBox16.Height = 0.1999999F;
            this.TextBox16.Left = 0.02F;
            this.TextBox16.Name = "TextBox16";
            this.TextBox16.Style = "font-size: 12pt; font-weight: bold; text-align: left; vertical-align: bottom";
            this.TextBox16.Text = "Nombre";
            this.TextBox16.Top = 0.603F;
            this.TextBox16.Width = 2.344F;
            // 
            // txtTituloMes06
            // 
            this.txtTituloMes06.Height = 0.2F;
            this.txtTituloMes06.Left = 10.259F;
            this.txtTituloMes06.Name = "txtTituloMes06";
            this.txtTituloMes06.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes06.Text = "Jun-00";
            this.txtTituloMes06.Top = 0.603F;
            this.txtTituloMes06.Width = 1.1F;
            // 
            // txtTituloMes07
            // 
            this.txtTituloMes07.Height = 0.2F;
            this.txtTituloMes07.Left = 11.379F;
            this.txtTituloMes07.Name = "txtTituloMes07";
            this.txtTituloMes07.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes07.Text = "Jul-00";
            this.txtTituloMes07.Top = 0.603F;
            this.txtTituloMes07.Width = 1.1F;
            // 
            // txtTituloMes08
            // 
            this.txtTituloMes08.Height = 0.2F;
            this.txtTituloMes08.Left = 12.499F;
            this.txtTituloMes08.Name = "txtTituloMes08";
            this.txtTituloMes08.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes08.Text = "Ago-00";
            this.txtTituloMes08.Top = 0.603F;
            this.txtTituloMes08.Width = 1.1F;
            // 
            // txtTituloMes09
            // 
            this.txtTituloMes09.Height = 0.2F;
            this.txtTituloMes09.Left = 13.619F;
            this.txtTituloMes09.Name = "txtTituloMes09";
            this.txtTituloMes09.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes09.Text = "Sep-00";
            this.txtTituloMes09.Top = 0.603F;
            this.txtTituloMes09.Width = 1.1F;
            // 
            // txtTituloMes10
            // 
            this.txtTituloMes10.Height = 0.2F;
            this.txtTituloMes10.Left = 14.73901F;
            this.txtTituloMes10.Name = "txtTituloMes10";
            this.txtTituloMes10.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes10.Text = "Oct-00";
            this.txtTituloMes10.Top = 0.603F;
            this.txtTituloMes10.Width = 1.1F;
            // 
            // txtTituloMes12
            // 
            this.txtTituloMes12.Height = 0.2F;
            this.txtTituloMes12.Left = 16.979F;
            this.txtTituloMes12.Name = "txtTituloMes12";
            this.txtTituloMes12.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes12.Text = "Dic-00";
            this.txtTituloMes12.Top = 0.603F;
            this.txtTituloMes12.Width = 1.1F;
            // 
            // txtTituloMes11
            // 
            this.txtTituloMes11.Height = 0.2F;
            this.txtTituloMes11.Left = 15.859F;
            this.txtTituloMes11.Name = "txtTituloMes11";
            this.txtTituloMes11.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes11.Text = "Nov-00";
            this.txtTituloMes11.Top = 0.603F;
            this.txtTituloMes11.Width = 1.1F;
            // 
            // txtTituloMes02
            // 
            this.txtTituloMes02.Height = 0.2F;
            this.txtTituloMes02.Left = 5.779F;
            this.txtTituloMes02.Name = "txtTituloMes02";
            this.txtTituloMes02.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes02.Text = "Feb-00";
            this.txtTituloMes02.Top = 0.603F;
            this.txtTituloMes02.Width = 1.1F;
            // 
            // txtTituloMes03
            // 
            this.txtTituloMes03.Height = 0.2F;
            this.txtTituloMes03.Left = 6.899001F;
            this.txtTituloMes03.Name = "txtTituloMes03";
            this.txtTituloMes03.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes03.Text = "Mar-00";
            this.txtTituloMes03.Top = 0.603F;
            this.txtTituloMes03.Width = 1.1F;
            // 
            // txtTituloAnio02
            // 
            this.txtTituloAnio02.Height = 0.2F;
            this.txtTituloAnio02.Left = 3.539F;
            this.txtTituloAnio02.Name = "txtTituloAnio02";
            this.txtTituloAnio02.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloAnio02.Text = "ANIO 2";
            this.txtTituloAnio02.Top = 0.603F;
            this.txtTituloAnio02.Width = 1.1F;
            // 
            // txtTituloMes05
            // 
            this.txtTituloMes05.Height = 0.2F;
            this.txtTituloMes05.Left = 9.139001F;
            this.txtTituloMes05.Name = "txtTituloMes05";
            this.txtTituloMes05.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes05.Text = "May-00";
            this.txtTituloMes05.Top = 0.603F;
            this.txtTituloMes05.Width = 1.1F;
            // 
            // txtTituloMes01
            // 
            this.txtTituloMes01.Height = 0.2F;
            this.txtTituloMes01.Left = 4.659F;
            this.txtTituloMes01.Name = "txtTituloMes01";
            this.txtTituloMes01.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes01.Text = "Ene-00";
            this.txtTituloMes01.Top = 0.603F;
            this.txtTituloMes01.Width = 1.1F;
            // 
            // txtTituloMes04
            // 
            this.txtTituloMes04.Height = 0.2F;
            this.txtTituloMes04.Left = 8.019F;
            this.txtTituloMes04.Name = "txtTituloMes04";
            this.txtTituloMes04.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloMes04.Text = "Abr-00";
            this.txtTituloMes04.Top = 0.603F;
            this.txtTituloMes04.Width = 1.1F;
            // 
            // txtTituloAnio01
            // 
            this.txtTituloAnio01.Height = 0.2F;
            this.txtTituloAnio01.Left = 2.419F;
            this.txtTituloAnio01.Name = "txtTituloAnio01";
            this.txtTituloAnio01.Style = "font-size: 12pt; font-weight: bold; text-align: right";
            this.txtTituloAnio01.Text = "ANIO 1";
            this.txtTituloAnio01.Top = 0.603F;
            this.txtTituloAnio01.Width = 1.1F;
            // 
            // Line2
            // 
            this.Line2.Height = 0.1999999F;
            this.Line2.Left = 18.079F;
            this.Line2.LineWeight = 1F;
            this.Line2.Name = "Line2";
            this.Line2.Top = 0.5830001F;
            this.Line2.Width = 0F;
            this.Line2.X1 = 18.079F;
            this.Line2.X2 = 18.079F;
            this.Line2.Y1 = 0.5830001F;
            this.Line2.Y2 = 0.783F;
            // 
            // lnT2
            // 
            this.lnT2.Height = 0F;
            this.lnT2.Left = 0.01999998F;
            this.lnT2.LineWeight = 1F;
            this.lnT2.Name = "lnT2";
            this.lnT2.Top = 0.8030001F;
            this.lnT2.Width = 18.06F;
            this.lnT2.X1 = 0.01999998F;
            this.lnT2.X2 = 18.08F;
            this.lnT2.Y1 = 0.8030001F;
            this.lnT2.Y2 = 0.8030001F;
            // 
            // lnT1
            // 
            this.lnT1.Height = 0F;
            this.lnT1.Left = 0.01999998F;
            this.lnT1.LineWeight = 1F;
            this.lnT1.Name = "lnT1";
            this.lnT1.Top = 0.5830001F;
            this.lnT1.Width = 18.059F;
            this.lnT1.X1 = 0.01999998F;
            this.lnT1.X2 = 18.079F;
            this.lnT1.Y1 = 0.5830001F;
            this.lnT1.Y2 = 0.5830001F;
            // 
            // ghEmpresa
            // 
            this.ghEmpresa.Controls.AddRange(new DataDynamics.ActiveReports.ARControl[] {
            this.txtTitulo01,
            this.txtTitulo02,
            this.TextBox16,
            this.txtTituloMes06,
            this.txtTituloMes07,
            this.txtTituloMes08,
            this.txtTituloMes09,
            this.txtTituloMes10,
            this.txtTituloMes12,
            this.txtTituloMes11,
            this.txtTituloMes02,
            this.txtTituloMes03,
            this.txtTituloAnio02,
            this.txtTituloMes05,
            this.txtTituloMes01,
            this.txtTituloMes04,
            this.txtTituloAnio01,
            this.Line2,
            this.lnT2,
            this.lnT1});
            this.ghEmpresa.Height = 0.8230001F;
            this.ghEmpresa.Name = "ghEmpresa";
            this.ghEmpresa.RepeatStyle = DataDynamics.ActiveReports.RepeatStyle.OnPageIncludeNoDetail;
            // 
            // groupFooter1
            // 
            this.groupFooter1.Height = 0F;
            this.groupFooter1.Name = "groupFooter1";
            // 
            // txtTitulo01
            // 
            this.txtTitulo01.DataField = "EmpresaNombre";
            this.txtTitulo01.Height = 0.2F;
            this.txtTitulo01.Left = 0.02100003F;
            this.txtTitulo01.Name = "txtTitulo01";
            this.txtTitulo01.Style = "font-size: 12pt; font-weight: bold; text-align: center";
            this.txtTitulo01.Top = 2.04891E-08F;
            this.txtTitulo01.Width = 18.059F;
            // 
            // txtTitulo02
            // 
            this.txtTitulo02.Height = 0.2F;
            this.txtTitulo02.Left = 0.021F;
            this.txtTitulo02.Name = "txtTitulo02";
            this.txtTitulo02.Style = "font-size: 12pt; font-weight: bold; text-align: center";
            this.txtTitulo02.Text = "BALANCE COMPARATIVO ANUAL";
            this.txtTitulo02.Top = 0.22F;
            this.txtTitulo02.Width = 18.059F;
            // 
            // rptBalanceComparativoAnual
            // 
            this.MasterReport = false;
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0F;
            this.PageSettings.Margins.Left = 0.3F;
            this.PageSettings.Margins.Right = 0F;
            this.PageSettings.Margins.Top = 0F;
            this.PageSettings.Orientation = DataDynamics.ActiveReports.Document.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11F;
            this.PageSettings.PaperKind = System.Drawing.Printing.PaperKind.Custom;
            this.PageSettings.PaperName = "Custom paper";
            this.PageSettings.PaperWidth = 8.5F;
            this.PrintWidth = 18.10416F;
            this.Sections.Add(this.ghEmpresa);
            this.Sections.Add(this.detail);
            this.Sections.Add(this.groupFooter1);
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
                        "; font-size: 10pt; color: Black", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: " +
                        "italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.txtM12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTipo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtM09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCol01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TextBox16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes06)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes07)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes08)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes09)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes03)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloAnio02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes05)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloMes04)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTituloAnio01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo01)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitulo02)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
