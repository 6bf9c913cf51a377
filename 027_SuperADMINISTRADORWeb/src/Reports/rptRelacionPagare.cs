/*
 * Fills the detail section of a promissory-note listing from the report's bound DataTable, one
 * rendered record per run of consecutive rows that share the same values in columns 29 and 2. Each
 * FetchData call keeps a row cursor `i` in the instance, so calls continue where the previous one
 * stopped. Each call looks up debtors and guarantors through the "ServiciosBaseDatos" service for
 * the row at the cursor. It then appends that row's column values to the per-column
 * StringBuilders, one line per row, and copies them into the text boxes. After all rows are
 * consumed, one later call hides the detail section.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using System.Data;
using NHibernate;
using VelleLio.Base.View;
using NHibernate.Criterion;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using Spring.Context;
using Spring.Context.Support;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptRelacionPagare : ActiveReport
	{
        private ISession db;
        private DataRow pagare;
        SessionManager sm = new SessionManager();
        /// <summary>
        /// Set when the loop stops at the first row of a new group; the next call then appends that
        /// row without comparing it to the previous one.
        /// </summary>
        bool entro = false;
        /// <summary>
        /// Becomes true on the first call that finds every row consumed. Any call after that hides
        /// the detail section.
        /// </summary>
        bool finsiclo = false;
        /// <summary>
        /// Row cursor into the DataSource table, kept across FetchData calls. Nothing in this class
        /// resets it to zero.
        /// </summary>
        int i = 0;
        /// <summary>
        /// Running total of column 14 for the current group. It is reset after being written to
        /// txtSumImporte.
        /// </summary>
        decimal sumImporte = 0;
        /// <summary>
        /// Each builder collects one "\n"-terminated line per row of the current group and is
        /// cleared after being copied into its text box.
        /// </summary>
        private StringBuilder clave = new StringBuilder();
        private StringBuilder folio = new StringBuilder();
        private StringBuilder serie = new StringBuilder();
        private StringBuilder fecha = new StringBuilder();
        private StringBuilder importe = new StringBuilder();
        private StringBuilder vencimiento = new StringBuilder();
        private StringBuilder estatus = new StringBuilder();
        private StringBuilder estatusFecha = new StringBuilder();
        private StringBuilder moratorio = new StringBuilder();
        private StringBuilder comentario = new StringBuilder();
        private StringBuilder beneficiarios = new StringBuilder();
        private StringBuilder cadDeudores = new StringBuilder();
        private StringBuilder cadAvales = new StringBuilder();

        public rptRelacionPagare(ISession db)
		{
            this.db = db;
			InitializeComponent();
		}

        /// <summary>
        /// Raised once per record fetched. Each call renders one group. Reading starts at `i`, and
        /// the cursor ends on the first row of the next group or at numRows.
        /// </summary>
        private void rptRelacionPagare_FetchData(object sender, FetchEventArgs eArgs)
        {
            IApplicationContext ctx = ContextRegistry.GetContext() as IApplicationContext;
            IServiciosBaseDatos servicioBD = ctx.GetObject("ServiciosBaseDatos") as IServiciosBaseDatos;

            int numRows = ((DataTable)((ActiveReport)sender).DataSource).Rows.Count;
            ArrayList rows = new ArrayList();
            
            txtBeneficiario.Text = "";
            txtDeudores.Text = "";
            txtAvales.Text = "";

            cadAvales.Clear();
            cadDeudores.Clear();

            DataTable deudores;
            DataTable avales;
            string tel;
            string telAval;

            // The debtor and guarantor lookups use column 0 of the group's first row. int.Parse
            // throws if that value is not an integer. Once every row is consumed, no lookup runs
            // and both boxes stay empty.
            if (i < numRows) {
               deudores = servicioBD.ObtenerDeudores(sm.cadenaConexion.ToString(), int.Parse(((DataTable)((ActiveReport)sender).DataSource).Rows[i][0].ToString()));
               avales = servicioBD.ObtenerAvales(sm.cadenaConexion.ToString(), int.Parse(((DataTable)((ActiveReport)sender).DataSource).Rows[i][0].ToString()));
               for (int j = 0; j < deudores.Rows.Count; j++) {
                   // The phone in column 31 is left out when it equals column 30, so the same
                   // number is not printed twice.
                   tel = deudores.Rows[j][31].ToString() == deudores.Rows[j][30].ToString() ? "" : deudores.Rows[j][31].ToString();
                   string tmp = deudores.Rows[j][28].ToString() + " " + deudores.Rows[j][38].ToString() + " " +
                                deudores.Rows[j][37].ToString() + " " + deudores.Rows[j][29].ToString() + " " +
                                deudores.Rows[j][30].ToString() + " " + tel + " " + deudores.Rows[j][33].ToString() + " " +
                                deudores.Rows[j][26].ToString() + " " + deudores.Rows[j][27].ToString();

                   // Each debtor adds one line: column 2, then the joined contact fields, then
                   // column 3.
                   cadDeudores.Append(deudores.Rows[j][2].ToString() + " " + tmp + " " + deudores.Rows[j][3].ToString() + "\n");
               }

               for (int j = 0; j < avales.Rows.Count; j++)
               { // avales
                   telAval = avales.Rows[j][31].ToString() == avales.Rows[j][30].ToString() ? "" : avales.Rows[j][31].ToString();
                   string tmp = avales.Rows[j][28].ToString() + " " + avales.Rows[j][38].ToString() + " " +
                                avales.Rows[j][37].ToString() + " " + avales.Rows[j][29].ToString() + " " +
                                avales.Rows[j][30].ToString() + " " + telAval + " " + avales.Rows[j][33].ToString() + " " +
                                avales.Rows[j][26].ToString() + " " + avales.Rows[j][27].ToString();

                   cadAvales.Append(avales.Rows[j][2].ToString() + " " + tmp + " " + avales.Rows[j][3].ToString() + "\n");
                   
               }
            }

            txtDeudores.Text = cadDeudores.ToString();
            txtAvales.Text = cadAvales.ToString();
                // Llenar los StringBuilders
                for (; i < numRows; i++)
                {
                    // Row `i` belongs to the current group and is appended. The exception is when
                    // it starts a new group, in which case the loop breaks without advancing `i`.
                    pagare = ((DataTable)((ActiveReport)sender).DataSource).Rows[i];

                    if (i == 0) {
                        // The shift is applied to txtObserva's current location. Each appended row
                        // with a null column 18 therefore moves it another 0.7 inch left.
                        if(pagare.ItemArray[18] == DBNull.Value) {
                            txtObserva.Location = new PointF(txtObserva.Location.X - 0.7F, txtObserva.Location.Y);
                        }
                        clave.Append(pagare.ItemArray[29].ToString().ToUpper() + "\n");
                        folio.Append(pagare.ItemArray[2].ToString() + "\n");
                                serie.Append(pagare.ItemArray[13] + "\n");
                        fecha.Append(((DateTime)pagare.ItemArray[4]).ToString("ddMMyy") + "\n");
                        // The amount is written with thousands separators and two decimals. For
                        // example, 1234.5 prints as "1,234.50".
                        importe.Append(((decimal)pagare.ItemArray[14]).ToString("#,##0.00") + "\n");
                        sumImporte += (decimal)pagare.ItemArray[14];
                        vencimiento.Append(((DateTime)pagare.ItemArray[16]).ToString("dd/MM/yyyy") + "\n");
                        // Status codes 0, 1 and 2 map to text. Any other code appends no line, so
                        // this column ends up one line shorter than the others.
                        switch ((int)pagare.ItemArray[17])
                        {
                            case 0: estatus.Append("Nada\n");
                                break;
                            case 1: estatus.Append("Cancelado\n");
                                break;
                            case 2: estatus.Append("Pagado\n");
                                break;
                        }

                        // The due date from column 16 fills the status-date column only when
                        // column 18 is null.
                        if (pagare.ItemArray[18] == DBNull.Value)
                        {
                            estatusFecha.Append(((DateTime)pagare.ItemArray[16]).ToString("ddMMyy") + "\n");
                        }
                        else
                        {
                            txtFechaEstatus.Text = "";
                        }
                        
                        // Column 9 is cast to string and parsed as a decimal before "%" is
                        // appended. A DBNull or non-numeric value throws here.
                        moratorio.Append(decimal.Parse((string)pagare.ItemArray[9]) + "%\n");
                        // An empty comment still adds a bare "\n" so this column stays
                        // line-aligned with the others. A DBNull comment fails the string cast.
                        comentario.Append((string)pagare.ItemArray[19] == "" ? "\n" : (string)pagare.ItemArray[19] + "\n");

                        // The last row of the group wins, since each row overwrites this text.
                        txtObserva.Text = (string)pagare.ItemArray[11] + "\n";
                    }
                    else
                    {
                        // Because && binds tighter than ||, this reads as `entro || (same column
                        // 29 && same column 2 as the previous row)`. For example, with keys (A,1),
                        // (A,1), (B,5): the first call appends rows 0 and 1, then breaks at row 2.
                        if (entro || pagare.ItemArray[29].ToString() == ((DataTable)((ActiveReport)sender).DataSource).Rows[i - 1][29].ToString() && pagare.ItemArray[2].ToString() == ((DataTable)((ActiveReport)sender).DataSource).Rows[i - 1][2].ToString())
                        {
                            if (pagare.ItemArray[18] == DBNull.Value)
                            {
                                txtObserva.Location = new PointF(txtObserva.Location.X - 0.7F, txtObserva.Location.Y);
                            }
                            clave.Append(pagare.ItemArray[29].ToString().ToUpper() + "\n");
                            folio.Append(pagare.ItemArray[2].ToString() + "\n");
                            serie.Append(pagare.ItemArray[13] + "\n");
                            fecha.Append(((DateTime)pagare.ItemArray[4]).ToString("ddMMyy") + "\n");
                            importe.Append(((decimal)pagare.ItemArray[14]).ToString("#,##0.00") + "\n");
                            sumImporte += (decimal)pagare.ItemArray[14];
                            // Unlike the first row, which uses "dd/MM/yyyy", later rows use the
                            // current culture's short date format.
                            vencimiento.Append(((DateTime)pagare.ItemArray[16]).ToShortDateString() + "\n");
                            switch ((int)pagare.ItemArray[17])
                            {
                                case 0: estatus.Append("Nada\n");
                                    break;
                                case 1: estatus.Append("Cancelado\n");
                                    break;
                                case 2: estatus.Append("Pagado\n");
                                    break;
                            }
                            if (pagare.ItemArray[18] == DBNull.Value)
                            {
                                estatusFecha.Append(((DateTime)pagare.ItemArray[16]).ToString("ddMMyy") + "\n");
                            }
                            else
                            {
                                txtFechaEstatus.Text = "";
                            }
                            
                            
                            moratorio.Append(decimal.Parse((string)pagare.ItemArray[9]) + "%\n");
                            comentario.Append((string)pagare.ItemArray[19] == "" ? "\n" : (string)pagare.ItemArray[19] + "\n");
                            
                            txtObserva.Text = (string)pagare.ItemArray[11] + "\n";
                            entro = false;
                        }
                        else
                        {
                            // Leaves `i` on this row so the next call starts its group here.
                            entro = true;
                            break;
                        }
                    }
                    string telefonoBenef = pagare.ItemArray[39].ToString() == pagare.ItemArray[40].ToString() ? "" : pagare.ItemArray[40].ToString();
                    
                    // Rebuilt for every appended row, so the beneficiary shown is taken from the
                    // group's last row.
                    txtBeneficiario.Text = pagare.ItemArray[26] + " " + pagare.ItemArray[37] + " " + pagare.ItemArray[47] + " " + pagare.ItemArray[46] + " " +
                        pagare.ItemArray[39] + " " + telefonoBenef + " " + pagare.ItemArray[42] + " " + pagare.ItemArray[35] + " " + pagare.ItemArray[36] + " " +
                        pagare.ItemArray[44] + " " + pagare.ItemArray[27];
                }

                
                    // Each builder is copied into its text box and then cleared so the next group
                    // starts empty. A call with no rows left therefore writes empty strings.
                    txtClave.Text = clave.ToString();
                    clave.Clear();
                    txtFolio.Text = folio.ToString();
                    folio.Clear();
                    txtSerie.Text = serie.ToString();
                    serie.Clear();
                    txtFecha.Text = fecha.ToString();
                    fecha.Clear();
                    txtImporte.Text = importe.ToString();
                    importe.Clear();

                    txtSumImporte.Text = sumImporte.ToString("#,##0.00");
                    sumImporte = 0;
                    txtVencimiento.Text = vencimiento.ToString();
                    vencimiento.Clear();
                    txtEstatus.Text = estatus.ToString();
                    estatus.Clear();

                    // When no row in the group appended a status date, txtFechaEstatus keeps
                    // whatever text it already had.
                    if(!string.IsNullOrEmpty(estatusFecha.ToString()))
                        txtFechaEstatus.Text = estatusFecha.ToString();
                    estatusFecha.Clear();

                    txtMoratorio.Text = moratorio.ToString();
                    moratorio.Clear();

                    txtComentario.Text = comentario.ToString();
                    comentario.Clear();

            // termina
            if (i == numRows)
            {
                // The call that consumes the last row only sets the flag, so that group still
                // prints. Any later call hides the detail band.
                if (finsiclo) details.Visible = false;
                finsiclo = true;
            }
        }
	}
}
