/*
 * Lays out an account statement grouped by account key and then by client key. Each client header
 * shows balances and an optional aging block, and each client footer hosts a sub-report of ledger
 * entries. The parameterized constructor splits a pipe-separated string into fields that later
 * events read. DataInitialize rebinds the header to provider fields and shows or hides the aging
 * block. FetchData captures the ledger list, and each client footer's Format event builds a fresh
 * sub-report over that list.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptEstadodeCuenta : DataDynamics.ActiveReports.ActiveReport
	{
        string _extraParams = string.Empty;
        string tipoCat = "";


        /// <summary>
        /// A value of 1 shows the aging block in DataInitialize; any other value hides it.
        /// </summary>
        int totalVencidoVencer = 0;

        /// <summary>
        /// These are the day limits for the aging columns. They must parse as integers whenever
        /// totalVencidoVencer is 1, or int.Parse throws in DataInitialize.
        /// </summary>
        string col1 = "";
        string col2 = "";
        string col3 = "";
        string Tipo = "";

        IList<Auxiliar> ListaAuxiliar = new List<Auxiliar>();

        

        public rptEstadodeCuenta()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}


        /// <summary>
        /// Field 0 is not read. Field 1 is the catalog type for the sub-report, field 2 the aging
        /// flag, fields 3 to 5 the day limits, and field 6 the report type. Fewer than seven fields
        /// throws IndexOutOfRangeException, and a non-numeric field 2 throws FormatException.
        /// </summary>
        public rptEstadodeCuenta(string extraParams,int tipo)
        {
            _extraParams = extraParams;
            string[] parametros = extraParams.Split('|');

            tipoCat = parametros[1];
            totalVencidoVencer = int.Parse(parametros[2]);

            col1 = parametros[3];
            col2 = parametros[4];
            col3 = parametros[5];

            Tipo = parametros[6];



            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        private void rptEstadodeCuenta_FetchData(object sender, FetchEventArgs eArgs)
        {
            // The count check keeps an empty source from being indexed. The source must be an
            // IList of EstadodeCuenta, or the casts throw.
            if (((IList)((ActiveReport)sender).DataSource).Count != 0)
            {
                // Every fetch takes the list from element 0, whichever record is current.
                ListaAuxiliar = ((EstadodeCuenta)((IList)((ActiveReport)sender).DataSource)[0]).Auxiliar ;
            }

        }

        private void groupFooterCliente_Format(object sender, EventArgs e)
        {
            if (Tipo == "2")
            {
                // Type "2" uses the payables variant. Both branches pass the header's formatted
                // previous and current balance texts.
                subRptAuxiliaresCXP temp = new subRptAuxiliaresCXP(tipoCat, txtSaldoAnterior.Text, txtSaldoActual.Text, true,"",false, null,0);
                temp.DataSource = ListaAuxiliar;

                // Each footer format assigns a new instance, so every client group renders its own
                // sub-report.
                this.subRptAuxiliares.Report = temp;
            }
            else
            {
                subRptAuxiliares temp = new subRptAuxiliares(tipoCat, txtSaldoAnterior.Text, txtSaldoActual.Text, "", false, null, 0);
                temp.DataSource = ListaAuxiliar;

                this.subRptAuxiliares.Report = temp;
            }
        }

        private void pageFooter_Format(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// This runs before records are read, so DataField changes here apply to every record.
        /// </summary>
        private void rptEstadodeCuenta_DataInitialize(object sender, EventArgs e)
        {
            if (Tipo == "2") //CXP
            {
                textBox15.Text = "Proveedor";
                txtClaveCliente.DataField = "Proveedor.Clave";
                txtNombreCliente.DataField = "Proveedor.Nombre";
                textBox9.DataField = "Proveedor.Direccion.DireccionFormatoReporteSilver";
                textBox4.DataField = "Proveedor.Direccion.Telefono";
                textBox30.DataField = "Proveedor.Direccion.Internet";
            }

            if (totalVencidoVencer == 1)
            {
                textBox36.Text = "De 0 a " + col1;
                // With col1 "15", col2 "30" and col3 "45", the labels read "De 0 a 15", "De 16 a
                // 30", "De 31 a 45" and "Mas de 45".
                textBox37.Text = "De " + (int.Parse(col1) + 1).ToString() + " a " + col2;
                textBox38.Text = "De " + (int.Parse(col2) + 1).ToString() + " a " + col3;
                textBox45.Text = "Mas de " + col3;
                // This height overrides the designer's 2.729 when the aging rows are shown; the
                // else branch sets 1.92 when they are hidden.
                groupCliente.Height = 2.48f;
                textBox33.Visible = true;
                textBox34.Visible = true;
                textBox35.Visible = true;
                textBox36.Visible = true;
                textBox37.Visible = true;
                textBox38.Visible = true;
                textBox39.Visible = true;
                textBox40.Visible = true;
                textBox41.Visible = true;
                textBox42.Visible = true;
                textBox43.Visible = true;
                textBox44.Visible = true;
                textBox45.Visible = true;
                textBox46.Visible = true;
                textBox47.Visible = true;
                textBox31.Visible = true;
                textBox32.Visible = true;


            }
            else
            {
                groupCliente.Height = 1.92f;
                textBox33.Visible = false;
                textBox34.Visible = false;
                textBox35.Visible = false;
                textBox36.Visible = false;
                textBox37.Visible = false;
                textBox38.Visible = false;
                textBox39.Visible = false;
                textBox40.Visible = false;
                textBox41.Visible = false;
                textBox42.Visible = false;
                textBox43.Visible = false;
                textBox44.Visible = false;
                textBox45.Visible = false;
                textBox46.Visible = false;
                textBox47.Visible = false;
                textBox31.Visible = false;
                textBox32.Visible = false;
            }


        }
	}
}
