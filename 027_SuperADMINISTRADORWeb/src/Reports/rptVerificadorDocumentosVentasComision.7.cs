/*
 * Sets up and feeds an ActiveReports sales-document verification report that carries commission
 * data. The constructor splits a pipe-delimited parameter string. The DataInitialize handler reads
 * those parts to pick which group sections show and which field each one binds to, and it builds
 * the group caption expression in dateFieldgrupos. As each detail row formats, detail_Format reads
 * the per-row tax and commission fields and passes them to sumaTotales, ExistenTotales,
 * sumaPorcTotales and PorcentagesTotales, which write into twelve-slot arrays, giving every slot
 * the same value. These arrays and flags are instance state, so they accumulate across all rows of
 * one run.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate.Linq;
using System.Web.Mvc;
using SuperADMINISTRADOR.Validation;
using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentasComision.
    /// </summary>
    public partial class rptVerificadorDocumentosVentasComision : ActiveReport
    {
        /// <summary>
        /// Increments all twelve row counters together, so every slot counts the same rows;
        /// detail_Format calls it once per detail row, before it adds any total.
        /// </summary>
        public void contadorArt()
        {
            for (int i = 0; i < 12; i++)
            {
                contArticulo[i]++;
            }
        }

        /// <summary>
        /// Adds Valor to all twelve slots of one array chosen by Posicion: 1 to 7 select
        /// TotalesExentoIva, TotalesTasa0, TotalesGravadoIva, TotalesIEPS, TotalesImpuestoLocal,
        /// TotalesISRRetenido and TotalesIVARetenido; 8 selects TotalIepsGasDisel; 9 to 12 select
        /// the seller and worker sums and percentages. Any other Posicion changes nothing. Example:
        /// calling sumaTotales(3, 100m) twice leaves each TotalesGravadoIva slot 200 higher.
        /// </summary>
        public void sumaTotales(int Posicion, decimal Valor)
        {
            switch (Posicion)
            {
                case 1:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesExentoIva[i] += Valor;
                    }
                    break;
                case 2:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesTasa0[i] += Valor;
                    }
                    break;
                case 3:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesGravadoIva[i] += Valor;
                    }
                    break;
                case 4:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesIEPS[i] += Valor;
                    }
                    break;
                case 5:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesImpuestoLocal[i] += Valor;
                    }
                    break;
                case 6:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesISRRetenido[i] += Valor;
                    }
                    break;
                case 7:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesIVARetenido[i] += Valor;
                    }
                    break;
                case 8:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalIepsGasDisel[i] += Valor;
                    }
                    break;
                case 9:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalSumaVendedor[i] += Valor;
                    }
                    break;
                case 10:
                    for (int i = 0; i < 12; i++)
                    {
                        PorcentageSumaVendedor[i] += Valor;
                    }
                    break;
                case 11:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalSumaTrabajador[i] += Valor;
                    }
                    break;
                case 12:
                    for (int i = 0; i < 12; i++)
                    {
                        PorcentageSumaTrabajador[i] += Valor;
                    }
                    break;
            }
        }

        /// <summary>
        /// Sets all twelve flags of one category to Valor. Positions 1 to 7 match sumaTotales, but
        /// 8 here selects TotalExistDescuentoGlobal, not the gas/diesel array. detail_Format only
        /// ever passes true, and nothing in this file sets a flag back to false, so once set a flag
        /// stays set.
        /// </summary>
        public void ExistenTotales(int Posicion, bool Valor)
        {
            switch (Posicion)
            {
                case 1:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalExistExentoIva[i] = Valor;
                    }
                    break;
                case 2:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalExistTasa0[i] = Valor;
                    }
                    break;
                case 3:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalExistGravadoIva[i] = Valor;
                    }
                    break;
                case 4:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalExistEIEPS[i] = Valor;
                    }
                    break;
                case 5:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalExistImpuestoLocal[i] = Valor;
                    }
                    break;
                case 6:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalExistISRRetenido[i] = Valor;
                    }
                    break;
                case 7:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalExistIVARetenido[i] = Valor;
                    }
                    break;
                case 8:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalExistDescuentoGlobal[i] = Valor;
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds the row's tax value, not the row amount, to the percentage-total arrays. Only
        /// positions 3 to 8 exist, with 8 meaning the global discount, so 1, 2 and 9 to 12 are
        /// ignored.
        /// </summary>
        public void sumaPorcTotales(int Posicion, decimal Valor)
        {
            switch (Posicion)
            {
                case 3:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesPorcGravadoIva[i] += Valor;
                    }
                    break;
                case 4:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesPorcIEPS[i] += Valor;
                    }
                    break;
                case 5:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesPorcImpuestoLocal[i] += Valor;
                    }
                    break;
                case 6:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesPorcISRRetenido[i] += Valor;
                    }
                    break;
                case 7:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesPorcIVARetenido[i] += Valor;
                    }
                    break;
                case 8:
                    for (int i = 0; i < 12; i++)
                    {
                        TotalesPorcDescuentoGlobal[i] += Valor;
                    }
                    break;
            }
        }

        /// <summary>
        /// Assigns instead of adding, so each slot keeps only the value from the last row that had
        /// that tax. Example: rows with IVATrasladT of 16 and then 8 leave every
        /// PorcentageGravadoIva slot at 8.
        /// </summary>
        public void PorcentagesTotales(int Posicion, decimal Valor)
        {
            switch (Posicion)
            {
                case 3:
                    for (int i = 0; i < 12; i++)
                    {
                        PorcentageGravadoIva[i] = Valor;
                    }
                    break;
                case 4:
                    for (int i = 0; i < 12; i++)
                    {
                        PorcentageIEPS[i] = Valor;
                    }
                    break;
                case 5:
                    for (int i = 0; i < 12; i++)
                    {
                        PorcentageImpuestoLocal[i] = Valor;
                    }
                    break;
                case 6:
                    for (int i = 0; i < 12; i++)
                    {
                        PorcentageISRRetenido[i] = Valor;
                    }
                    break;
                case 7:
                    for (int i = 0; i < 12; i++)
                    {
                        PorcentageIVARetenido[i] = Valor;
                    }
                    break;
                case 8:
                    for (int i = 0; i < 12; i++)
                    {
                        PorcentageDescuentoGlobal[i] = Valor;
                    }
                    break;
            }
        }

        /// <summary>
        /// Built as expression text: the leading "=" and the + joins put it in ActiveReports
        /// calculated-field form rather than literal text.
        /// </summary>
        string dateFieldgrupos = string.Empty;
        bool EmpresaVisible = false;
        int idEmpresa = 0;


        /// <summary>
        /// Twelve slots, matching the loop bound in every accumulator method. Resizing without
        /// changing those loops would either leave slots untouched or throw
        /// IndexOutOfRangeException.
        /// </summary>
        decimal[] TotalesPorcDescuentoGlobal = new decimal[12];



        /// <summary>
        /// Per-row tax values. The plain names feed the sums and the nonzero tests, and the
        /// T-suffixed names carry the value that PorcentagesTotales stores. detail_Format only
        /// reads them, and treats zero as the row not having that tax.
        /// </summary>
        decimal IVATraslad = 0;
        decimal IVATrasladT = 0;
        decimal IVATrasExento = 0;
        decimal IVATrasExentoT = 0;
        decimal IVATasa0 = 0;
        decimal IVATasa0T = 0;
        decimal IEPSTraslad = 0;
        decimal IEPSTrasladT = 0;
        decimal ImpuestoLocal = 0;
        decimal ImpuestoLocalT = 0;
        decimal ISRRetenido = 0;
        decimal ISRRetenidoT = 0;
        decimal IVARetenido = 0;
        decimal IVARetenidoT = 0;
        /// <summary>
        /// Has no T-suffixed pair, so detail_Format uses this one value both for the summed and for
        /// the assigned percentage arrays.
        /// </summary>
        decimal DescuentoGlobal = 0;
        decimal IepsGasDisel = 0;
        /// <summary>
        /// The commission values are added to totals 9 to 12 whenever they are nonzero, whatever
        /// taxes the row has.
        /// </summary>
        decimal ComVendedor = 0;
        decimal ComTrabajador = 0;
        decimal PorVendedor = 0;
        decimal PorTrabajador = 0;

        int _i = 0;
        int contador = 0;
        object _objetoComision = null;

        string[] _propiedades = new string[] { "ClaveComisionista", "LineaImpresion", "TipoComision",
            "ImporteComision", "PorcentajeComision", "ComisionistaLinea" };

        /// <summary>
        /// Stores the session, initializes the components, then splits extraParametros on '|'.
        /// DataInitialize reads indexes 0 to 4, so the string needs at least five parts, e.g.
        /// "1|x|vd.Articulo.Clave|ninguno |True". A null string throws at Split.
        /// </summary>
        public rptVerificadorDocumentosVentasComision(string extraParametros, NHibernate.ISession db, int idEmpresa)
        {
            this.db = db;
            InitializeComponent();
            this.idEmpresa = idEmpresa;
            _parametros = extraParametros.Split('|');
        }

        /// <summary>
        /// Sets neither db, idEmpresa nor _parametros.
        /// </summary>
        public rptVerificadorDocumentosVentasComision()
        {
            InitializeComponent();
        }

        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {
            bool Existe=false;
            // Only the exact text "False" hides these two boxes; the comparison is case-sensitive,
            // so "false" leaves them shown.
            if(_parametros[4] == "False")
            {
                textBox43.Visible = false;
                textBox44.Visible = false;
            }
            // When this test passes, the caption starts with "=" and the company and branch keys
            // and ends with "+", so the document part appended next must not begin with another
            // "=". Otherwise the else branch supplies the "=" itself.
            if (_parametros[3] != "ninguno ")
            {
                groupEmpresa.Visible = true;
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                footerSucursal.Visible = true;
                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
                Existe = true;
            }

            if (Existe)
            {
                dateFieldgrupos +="\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + VentaSerie +\" Folio: \" + VentaFolio";
            }else{
                dateFieldgrupos += "=\"Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + VentaSerie +\" Folio: \" + VentaFolio";
            }

            // Chooses one grouping level. "ninguno" hides the company and branch group headers and
            // clears their fields, even if the parameter 3 test turned them on, and leaves their
            // footers as they were. Each other listed value shows one header/footer pair, binds
            // its DataField and appends a caption piece that begins with "+". An unlisted value
            // leaves the caption at the document part.
            switch (_parametros[2])
            {
                case "ninguno":
                    groupEmpresa.Visible = false;
                    groupEmpresa.DataField = "";
                    groupSucursal.Visible = false;
                    groupSucursal.DataField = "";
                    break;
                case "1":
                    groupHeaderDocumento.Visible = true;
                    groupHeaderDocumento.DataField = "DocumentoClave";
                    groupFooterDocumento.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupFooterFolio.Visible = true;
                    // In the expression, Cancelado shows when VentaEstado renders as "False", and
                    // Activo shows otherwise.
                    dateFieldgrupos += "+ \" Estado: \" + (VentaEstado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
                    break;
                case "vd.Venta.FechaEmision":
                    groupHeaderFecha.Visible = true;
                    groupHeaderFecha.DataField = "VentaFecha";
                    groupFooterFecha.Visible = true;
                    dateFieldgrupos += "+ \" Fecha: \" + VentaFecha.ToString(\"dd/MM/yyyy\")";
                    break;
                case "vd.Venta.Cliente.Clave":
                    groupHeaderCliente.Visible = true;
                    groupHeaderCliente.DataField = "VentaClienteClave";
                    groupFooterCliente.Visible = true;
                    dateFieldgrupos += "+ \" Cliente: \" + VentaClienteClave.ToString(\"0000000\") +\" \" +VentaClienteNombre";
                    break;
                case "vd.Venta.Vendedor.Clave":
                    groupHeaderVendedor.Visible = true;
                    groupHeaderVendedor.DataField = "VentaVendedorClave";
                    groupFooterVendedor.Visible = true;
                    dateFieldgrupos += "+ \" Vendedor: \" + VentaVendedorClave.ToString(\"0000000\") +\" \" +VentaVendedorNombre";
                    break;
                case "vd.Venta.Trabajador.Clave":
                    groupHeaderTrabajador.Visible = true;
                    groupHeaderTrabajador.DataField = "VentaTrabajadorClave";
                    groupFooterTrabajador.Visible = true;
                    dateFieldgrupos += "+ \" Trabajador: \" + VentaTrabajadorClave.ToString(\"0000000\") +\" \" +VentaTrabajadorNombre";
                    break;
                case "vd.Articulo.Clave":
                    groupHeaderArticulo.Visible = true;
                    groupHeaderArticulo.DataField = "ArticuloClave";
                    groupFooterArticulo.Visible = true;
                    dateFieldgrupos += "+ \" Artículo: \" + ArticuloClave.ToString(\"0000000\") +\" \" +ArticuloNombre";
                    break;
            }

            // A value of "1" shows the detail rows. Any other value hides the detail, the quantity
            // boxes and the column labels and shrinks the header heights; "2" then turns the folio
            // footer back on, so per-folio totals still print.
            if (_parametros[0] == "1")
            {
                detail.Visible = true;
            }
            else {
                txtCantidadFol.Visible = false;
                txtCantidadDoc.Visible = false;
                txtCantidadArt.Visible = false;
                txtCantidadTra.Visible = false;
                txtCantidadVen.Visible = false;
                txtCantidadCli.Visible = false;
                txtCantidadFec.Visible = false;
                txtCantidadSuc.Visible = false;
                txtCantidadEmp.Visible = false;
                txtCantidadGen.Visible = false;
                detail.Visible = false;
                lbllistaPrecio.Visible = false;
                lblClaseInv.Visible = false;
                lblTitArticulo.Visible = false;
                lblTitArtDescrip.Visible = false;
                lblCantidad.Visible = false;
                lblPrecioBase.Visible = false;
                lblTotImporte.Visible = false;
                textBox43.Visible = false;
                textBox44.Visible = false;
                textBox45.Visible = false;
                groupEncabezados.Height = 0.15F;
                groupFooterFolio.Visible = false;
                groupFactura.Height = 0.24F;
                lblDocTotalGlobal.Visible = false;
                lblGenTotalGlobal.Visible = false;

                if (_parametros[0] == "2")
                {
                    groupFooterFolio.Visible = true;
                }
            }
        }

        /// <summary>
        /// Runs as each detail row is formatted and reads the tax and commission fields as they
        /// stand at that moment. Every nonzero one adds the row into all twelve slots of its totals
        /// and may set the letter shown in txtLetraImp.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            string LetraImp = "";
            bool ExentoIva = false;
            bool TasaIva0 = false;
            bool GravadoIva = false;
            bool IEPS = false;
            bool ImLocal = false;
            bool ISRRetenid = false;
            bool IVARetenid = false;

            // Counts the row first, so rows with no taxes are still counted.
            contadorArt();
            if (ComVendedor != 0)
            {
                sumaTotales(9, ComVendedor);
            }
            if (PorVendedor != 0)
            {
                sumaTotales(10, PorVendedor);
            }
            if (ComTrabajador != 0)
            {
                sumaTotales(11, ComTrabajador);
            }
            if (PorTrabajador != 0)
            {
                sumaTotales(12, PorTrabajador);
            }
            if (IVATrasExento != 0)
            {
                ExentoIva = true;
                // decimal.Parse uses the current culture and throws FormatException on empty or
                // non-numeric txtImporte.Text. Of all the branches, only the IVA-retained one
                // checks for empty text first.
                sumaTotales(1, decimal.Parse(txtImporte.Text));
                ExistenTotales(1, true);
            }
            if (IVATasa0 != 0)
            {
                TasaIva0 = true;
                sumaTotales(2, decimal.Parse(txtImporte.Text));
                ExistenTotales(2, true);
            }
            if (IVATraslad != 0)
            {
                GravadoIva = true;
                sumaTotales(3, decimal.Parse(txtImporte.Text));
                ExistenTotales(3, true);
                sumaPorcTotales(3, IVATraslad);
                PorcentagesTotales(3, IVATrasladT);
            }
            if (IEPSTraslad != 0)
            {
                IEPS = true;
                // IepsGasDisel is summed only on rows that also have IEPSTraslad; a nonzero
                // gas/diesel value on a row without it is not counted.
                if (IepsGasDisel != 0)
                    sumaTotales(8, IepsGasDisel);
                sumaTotales(4, decimal.Parse(txtImporte.Text));
                ExistenTotales(4, true);
                sumaPorcTotales(4, IEPSTraslad);
                PorcentagesTotales(4, IEPSTrasladT);
            }
            else
            {
                // A placeholder space is added for each absent tax, but the final Trim removes
                // these spaces, so they never reach the output.
                LetraImp += " ";
            }
            if (ImpuestoLocal != 0)
            {
                ImLocal = true;
                sumaTotales(5, decimal.Parse(txtImporte.Text));
                ExistenTotales(5, true);
                sumaPorcTotales(5, ImpuestoLocal);
                PorcentagesTotales(5, ImpuestoLocalT);
            }
            else
            {
                LetraImp += " ";
            }
            if (ISRRetenido != 0)
            {
                ISRRetenid = true;
                sumaTotales(6, decimal.Parse(txtImporte.Text));
                ExistenTotales(6, true);
                sumaPorcTotales(6, ISRRetenido);
                PorcentagesTotales(6, ISRRetenidoT);
            }
            else
            {
                LetraImp += " ";
            }
            if (IVARetenido != 0)
            {
                IVARetenid = true;
                if (txtImporte.Text != "")
                    sumaTotales(7, decimal.Parse(txtImporte.Text));
                ExistenTotales(7, true);
                sumaPorcTotales(7, IVARetenido);
                PorcentagesTotales(7, IVARetenidoT);
            }
            else
            {
                LetraImp += " ";
            }
            // The row amount is not added through sumaTotales here; only the existence flag and
            // the two percentage arrays receive DescuentoGlobal.
            if (DescuentoGlobal != 0)
            {
                ExistenTotales(8, true);
                sumaPorcTotales(8, DescuentoGlobal);
                PorcentagesTotales(8, DescuentoGlobal);
            }

            // Letter precedence: "R" for any retention, then "G" replaces it when any IVA
            // category, IEPS or local tax is present, and "G" is finally blanked. Example: ISR
            // only gives "R"; ISR plus IVATraslad gives "G", which becomes empty.
            if (ISRRetenid)
            {
                LetraImp = "R";
            }
            if (IVARetenid)
            {
                LetraImp = "R";
            }

            if (ExentoIva == true || TasaIva0 == true || GravadoIva == true)
            {
                LetraImp = "G";
            }
            if (IEPS == true)
            {
                LetraImp = "G";
            }
            if (ImLocal == true)
            {
                LetraImp = "G";
            }
            if (LetraImp.Trim() == "G")
            {
                LetraImp = "";
            }
            // After the trim, the box shows either "R" or nothing.
            txtLetraImp.Text = LetraImp.Trim();
        }
    }
}
