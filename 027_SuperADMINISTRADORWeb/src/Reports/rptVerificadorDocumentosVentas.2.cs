/*
 * Configures and feeds an ActiveReports sales-document verification report whose rows are
 * RptVentaVerificadorEnt records. The constructor splits a pipe-separated parameter string, and
 * DataInitialize uses it to choose which group sections show and to build the heading expression
 * for the document group. For each record, FetchData advances a cursor over the data source and
 * copies that row's tax amounts and rates into fields. detail_Format then reads those fields to
 * add the row's importe into 16-slot total arrays per tax kind and to set a one-letter tax marker.
 * The helper methods differ only in which array family a numeric position selects and in whether
 * they add or overwrite.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using System.Collections;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// Summary description for rptVerificadorDocumentosVentas.
    /// </summary>
    public partial class rptVerificadorDocumentosVentas : DataDynamics.ActiveReports.ActiveReport
    {

        /// <summary>
        /// ActiveReports expression built in DataInitialize and bound to textBox1. It starts with
        /// "=" so it is evaluated as an expression rather than read as a field name.
        /// </summary>
        private string dateFieldgrupos = string.Empty;
        private bool EmpresaVisible = false;
        /// <summary>
        /// Company id from the constructor. FetchData compares each row's IdEmpresa with it to
        /// decide whether the company group header shows.
        /// </summary>
        int idEmpresa=0;


        /// <summary>
        /// Running sums of the rows' DescuentoGlobal amounts, filled through sumaPorcTotales
        /// position 8. All 16 slots receive the same additions.
        /// </summary>
        decimal[] TotalesPorcDescuentoGlobal = new decimal[16];


        /// <summary>
        /// Per-row tax amounts that FetchData loads and detail_Format reads. A nonzero amount marks
        /// the row as carrying that tax. Each field ending in T holds the matching rate (the
        /// ...Tasa property) from the same row.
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
        /// Loaded per row like the taxes. detail_Format passes it to sumaPorcTotales and
        /// PorcentagesTotales as both the amount and the rate.
        /// </summary>
        decimal DescuentoGlobal = 0;
        /// <summary>
        /// Added to TotalIepsGasDisel only when it is nonzero and the row also has IEPS.
        /// </summary>
        decimal IepsGasDisel = 0;


        /// <summary>
        /// Called once per formatted detail row. It increments all 16 counters, so every slot holds
        /// the same count of rows.
        /// </summary>
        public void contadorArt()
        {
            for (int i = 0; i < 16; i++)
            {
                contArticulo[i]++;
            }            
        }
        /// <summary>
        /// Posicion selects the family: 1 exento, 2 tasa 0, 3 gravado IVA, 4 IEPS, 5 local tax, 6
        /// ISR retenido, 7 IVA retenido, 8 IEPS gas/diesel. Any other value does nothing. Example:
        /// two calls sumaTotales(3, 150.00m) leave every TotalesGravadoIva slot 300.00 higher.
        /// </summary>
        public void sumaTotales(int Posicion, decimal Valor)
        {
            switch (Posicion)
            {
                case 1:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesExentoIva[i] += Valor;
                    }                
                break;
                case 2:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesTasa0[i] += Valor;
                    }  
                break;
                case 3:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesGravadoIva[i] += Valor;
                    }  
                break;
                case 4:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesIEPS[i] += Valor;
                    }  
                break;
                case 5:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesImpuestoLocal[i] += Valor;
                    }  
                break;
                case 6:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesISRRetenido[i] += Valor;
                    }  
                break;
                case 7:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesIVARetenido[i] += Valor;
                    }  
                break;
                case 8:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalIepsGasDisel[i] += Valor;
                    }
                    break;

            }
        }
        /// <summary>
        /// Sets the "this tax appeared" flag for every slot. Position 8 targets the global-discount
        /// flags here, not the IEPS gas/diesel family that sumaTotales uses for 8. detail_Format
        /// only ever passes true, so a flag stays set for the rest of the run.
        /// </summary>
        public void ExistenTotales(int Posicion, bool Valor)
        {
            switch (Posicion)
            {
                case 1:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistExentoIva[i] = Valor;
                    }
                    break;
                case 2:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistTasa0[i] = Valor;
                    }
                    break;
                case 3:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistGravadoIva[i] = Valor;
                    }
                    break;
                case 4:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistEIEPS[i] = Valor;
                    }
                    break;
                case 5:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistImpuestoLocal[i] = Valor;
                    }
                    break;
                case 6:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistISRRetenido[i] = Valor;
                    }
                    break;
                case 7:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistIVARetenido[i] = Valor;
                    }
                    break;
                case 8:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistDescuentoGlobal[i] = Valor;
                    }
                    break;

            }

        }
        /// <summary>
        /// Accumulates tax amounts, as opposed to the importes that sumaTotales adds, for positions
        /// 3 to 8. Positions 1 and 2 fall through with no effect, so exento and tasa 0 keep no
        /// amount sums.
        /// </summary>
        public void sumaPorcTotales(int Posicion, decimal Valor)
        {

            switch (Posicion)
            {
                case 3:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcGravadoIva[i] += Valor;
                    }
                    break;
                case 4:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcIEPS[i] += Valor;
                    }
                    break;
                case 5:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcImpuestoLocal[i] += Valor;
                    }
                    break;
                case 6:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcISRRetenido[i] += Valor;
                    }
                    break;
                case 7:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcIVARetenido[i] += Valor;
                    }
                    break;
                case 8:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcDescuentoGlobal[i] += Valor;
                    }
                    break;
            }
        }
        /// <summary>
        /// Overwrites rather than adds, so every slot holds the rate of the last row formatted with
        /// that tax. Example: rows with rates 0.16 and then 0.08 leave 0.08.
        /// </summary>
        public void PorcentagesTotales(int Posicion, decimal Valor)
        {

            switch (Posicion)
            {
                case 3:
                    for (int i = 0; i < 16; i++)
                    {
                        PorcentageGravadoIva[i] = Valor;
                    }
                    break;
                case 4:
                    for (int i = 0; i < 16; i++)
                    {
                        PorcentageIEPS[i] = Valor;
                    }
                    break;
                case 5:
                    for (int i = 0; i < 16; i++)
                    {
                        PorcentageImpuestoLocal[i] = Valor;
                    }
                    break;
                case 6:
                    for (int i = 0; i < 16; i++)
                    {
                        PorcentageISRRetenido[i] = Valor;
                    }
                    break;
                case 7:
                    for (int i = 0; i < 16; i++)
                    {
                        PorcentageIVARetenido[i] = Valor;
                    }
                    break;
                case 8:
                    for (int i = 0; i < 16; i++)
                    {
                        PorcentageDescuentoGlobal[i] = Valor;
                    }
                    break;
            }
        }

        /// <summary>
        /// _i is the cursor into the data source list that FetchData reads and advances. contador
        /// counts the rows fetched.
        /// </summary>
        int _i = 0;
        private int contador = 0;
        private bool mostrarDescripcionAdicionalRenglon = false;
        private bool mostrarPromedioArticulo = false;

        private string[] _propiedades = new string[] { "ClaveComisionista","LineaImpresion","TipoComision", "ImporteComision","PorcentajeComision", "ComisionistaLinea" };

        /// <summary>
        /// extraParametros is split on '|'. Field 0 sets the detail mode, field 2 the grouping,
        /// field 3 the company grouping, and fields 7, 8 and 9 are flags. Boolean.Parse accepts
        /// only "true" or "false" (case-insensitive) and throws FormatException otherwise. A string
        /// with fewer than ten fields throws IndexOutOfRangeException.
        /// </summary>
        public rptVerificadorDocumentosVentas(string extraParametros, ISession db, int idEmpresa)
        {
            this.db = db;
            InitializeComponent();
            this.idEmpresa = idEmpresa;
            _parametros = extraParametros.Split('|');
            mostrarTotalesKilos = Boolean.Parse(_parametros[7].ToString());
            mostrarDescripcionAdicionalRenglon = Boolean.Parse(_parametros[8].ToString());
            mostrarPromedioArticulo = Boolean.Parse(_parametros[9].ToString());
        }

        public rptVerificadorDocumentosVentas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs before data is read. It sets which sections are visible and what they group on,
        /// then binds the heading expression.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {

            bool isEmpresaFirst = false;
            // The average columns become visible only when field 9 is true. Otherwise they keep
            // their designed visibility.
            if(mostrarPromedioArticulo)
            {
                textBox311.Visible = true;
                textBox312.Visible = true;
                textBox313.Visible = true;
                textBox314.Visible = true;
                textBox315.Visible = true;
                textBox316.Visible = true;
                textBox317.Visible = true;
                textBox318.Visible = true;
            }

            // Field 3 is compared untrimmed with "ninguno " (with a trailing space), so only that
            // exact text keeps the company and branch groups at their designed visibility.
            if (_parametros[3] != "ninguno ")
            {
                groupEmpresa.Visible = true;
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                footerSucursal.Visible = true;
                // The prefix ends with "+" so the document part appended next joins the same
                // expression.
                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
                isEmpresaFirst = true;

            }

            // Without the company prefix, the expression still needs its leading "=". Example: the
            // result is "=\" Documento: \" + DocumentoClave.ToString(\"00\") + ...".
            if (!isEmpresaFirst)
            {
                dateFieldgrupos += "=";
            }
            dateFieldgrupos += "\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + VentaSerie +\" Folio: \" + VentaFolio";
	

            // This switch runs after the company check above. Its "ninguno" case can therefore
            // hide the groups turned on there, and clearing their DataField stops them from
            // breaking on company or branch. Only cases "1" and the field-path cases for date,
            // client, seller, worker and article extend the heading. "vd.Venta.PagoA" and "8" to
            // "13" only switch on group sections.
            switch (_parametros[2].Trim())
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
                    // The appended text shows "Cancelado" when VentaEstado renders as "False" and
                    // "Activo" otherwise.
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
                // Groups by payment type (credit or cash) with a folio subgroup inside it.
                case "vd.Venta.PagoA":
                    groupCrediContado.DataField = "PagoA";
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupFooterFolio.Visible = true;
                    break;
                // Cases "8", "9" and "10" nest the credit/cash and folio groups under seller,
                // worker or elaborating user respectively.
                case "8":
                    groupHeaderVendedor.Visible = true;
                    groupHeaderVendedor.DataField = "VentaVendedorClave";
                    groupFooterVendedor.Visible = true;

                    groupCrediContado.DataField = "PagoA";
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupFooterFolio.Visible = true;
                    break;
                case "9":
                    groupHeaderTrabajador.Visible = true;
                    groupHeaderTrabajador.DataField = "VentaTrabajadorClave";
                    groupFooterTrabajador.Visible = true;

                    groupCrediContado.DataField = "PagoA";
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupFooterFolio.Visible = true;
                    break;
                case "10":
                    groupHeaderUsuarioElabora.Visible = true;
                    groupHeaderUsuarioElabora.DataField = "UsuarioElaboraClave";
                    groupFooterUsuarioElabora.Visible = true;

                    groupCrediContado.DataField = "PagoA";
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupFooterFolio.Visible = true;
                    break;
                case "11":
                    groupHeaderProveedor.Visible = true;
                    groupHeaderProveedor.DataField = "VentaProveedorClave";
                    groupFooterProveedor.Visible = true;

                    groupHeaderCliente.Visible = true;
                    groupHeaderCliente.DataField = "VentaClienteClave";
                    groupFooterCliente.Visible = true;

                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupFooterFolio.Visible = true;

                    break;
                // Cases "12" and "13" turn on only group headers, for group or group type plus
                // folio. No footer is switched on for them.
                case "12":
                    groupHeaderGrupo.Visible = true;
                    groupHeaderGrupo.DataField = "GrupoClave";
                    groupHeaderGrupo.Visible = true;

                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupHeaderFolio.Visible = true;
                    break;
                case "13":
                    groupHeaderGrupoTipo.Visible = true;
                    groupHeaderGrupoTipo.DataField = "GrupoTipoClave";
                    groupHeaderGrupoTipo.Visible = true;

                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupHeaderFolio.Visible = true;
                break;
            }
            // The document group's heading shows the expression built above.
            textBox1.DataField = dateFieldgrupos;

            // Field 0 equal to "1" prints one line per detail row. Any other value hides the
            // detail, quantities and column labels and shrinks the header band to 0.15, leaving
            // document-level totals. A value of "2" also keeps the folio footer.
            if (_parametros[0] == "1")
            {
                detail.Visible = true;
            }
            else
            {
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
                lblClaseInv.Visible = false;
                lblTitArticulo.Visible = false;
                lblTitArtDescrip.Visible = false;
                lblCantidad.Visible = false;
                lblPrecioBase.Visible = false;
                lblTotImporte.Visible = false;
                textBox45.Visible = false;
                groupEncabezados.Height = 0.15F;
                groupFooterFolio.Visible = false;
                lblDocTotalGlobal.Visible = false;
                lblGenTotalGlobal.Visible = false;

                if (_parametros[0] == "2")
                {
                    groupFooterFolio.Visible = true;
                }
               
            }   
        }
        /// <summary>
        /// Runs for each detail row after FetchData has loaded that row's tax fields. It turns
        /// those fields into totals and into the marker in txtLetraImp.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {

            string Valores = "";
            bool existExento=false ;
            bool existTasa0 =false;
            bool existGravadoIva= false;
            bool existEIEPS =false ;
            bool existDescuentoGlobal = false;
            bool existISRRetenido =false;
            bool existIVARetenido =false;

            // Counts the row before any tax branch, so rows without taxes are counted too.
            contadorArt();

            // Each nonzero tax adds the row's importe, parsed from txtImporte.Text, to that tax's
            // base totals. decimal.Parse uses the current culture and throws on empty or
            // non-numeric text. Only the IVA retenido branch checks for empty text first.
            if (IVATrasExento != 0)
            {
                existExento = true;
                sumaTotales(1, decimal.Parse(txtImporte.Text));
                ExistenTotales(1, true);
            }
            if (IVATasa0 != 0)
            {
                existTasa0 = true;
                sumaTotales(2, decimal.Parse(txtImporte.Text));
                ExistenTotales(2, true);
            }
            if (IVATraslad != 0)
            {
                existGravadoIva = true;
                sumaTotales(3, decimal.Parse(txtImporte.Text));
                ExistenTotales(3, true);
                // For taxed IVA, the tax amount is summed and the row's rate replaces the stored
                // one.
                sumaPorcTotales(3, IVATraslad);
                PorcentagesTotales(3, IVATrasladT);
                
            }
            if (IEPSTraslad != 0)
            {
                existEIEPS = true;
                // The gas/diesel IEPS amount is added only inside the IEPS branch, before the IEPS
                // base.
                if (IepsGasDisel != 0) sumaTotales(8,IepsGasDisel);
                sumaTotales(4, decimal.Parse(txtImporte.Text));
                ExistenTotales(4, true);
                sumaPorcTotales(4, IEPSTraslad);
                PorcentagesTotales(4, IEPSTrasladT);
            }
            else
            {
                // These spaces are trimmed away before display, so they never reach the output.
                Valores += " ";
            }
            if (ImpuestoLocal != 0)
            {
                // The local-tax branch sets existDescuentoGlobal. That flag is what makes the
                // marker "G" further down.
                existDescuentoGlobal = true;
                sumaTotales(5, decimal.Parse(txtImporte.Text));
                ExistenTotales(5, true);
                sumaPorcTotales(5, ImpuestoLocal);
                PorcentagesTotales(5, ImpuestoLocalT);

            }
            else
            {
                Valores += " ";
            }
            if (ISRRetenido != 0)
            {
                existISRRetenido = true;
                sumaTotales(6, decimal.Parse(txtImporte.Text));
                ExistenTotales(6, true);
                sumaPorcTotales(6, ISRRetenido);
                PorcentagesTotales(6, ISRRetenidoT);
                
            }
            else
            {
                Valores += " ";
            }
            if (IVARetenido != 0)
            {
                existIVARetenido = true;;
                if (txtImporte.Text != "") sumaTotales(7, decimal.Parse(txtImporte.Text));
                ExistenTotales(7, true);
                sumaPorcTotales(7, IVARetenido);
                PorcentagesTotales(7, IVARetenidoT);
            }
            else
            {
                Valores += " ";
            }
            // The discount adds no importe. Its amount is summed and the same value is also stored
            // as the rate.
            if (DescuentoGlobal != 0)
            {                
                ExistenTotales(8, true);
                sumaPorcTotales(8, DescuentoGlobal);
                PorcentagesTotales(8, DescuentoGlobal);

            }            
            // Later checks overwrite earlier ones, so "G" wins over "R", and "G" is then blanked.
            // The shown letter is "R" only when the row has ISR or IVA retention and none of
            // exento, tasa 0, gravado IVA, IEPS or local tax. Example: IVA 16.00 with IVA retenido
            // 10.67 ends as "G" and shows empty.
            if (existISRRetenido)
            {
                Valores = "R";
            }
            if (existIVARetenido)
            {
                Valores = "R";
            }
            if (existExento || existTasa0 || existGravadoIva)
            {
                Valores = "G";
            }
            if (existEIEPS)
            {
                Valores = "G";
            }            
            if (existDescuentoGlobal)
            {
                Valores = "G";
            }
            if (Valores.Trim()=="G")
            {
                Valores = "";
            }
            txtLetraImp.Text = Valores.Trim();

        }

        /// <summary>
        /// Called for each record. The data source must be an IList&lt;RptVentaVerificadorEnt&gt;,
        /// or the cast throws InvalidCastException. Its Count is read again on every call.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
        {

            int Tama = ((IList<SuperADMINISTRADOR.Core.RptVentaVerificadorEnt>)((ActiveReport)sender).DataSource).Count;
            // When the extra-description flag is off, the description box starts hidden for each
            // fetched row.
            if(!mostrarDescripcionAdicionalRenglon) textBox22.Visible =false;
            // Once _i reaches the list count, further calls change nothing.
            if (_i < Tama)
            {
                SuperADMINISTRADOR.Core.RptVentaVerificadorEnt rptVenEini = ((IList<SuperADMINISTRADOR.Core.RptVentaVerificadorEnt>)((ActiveReport)sender).DataSource)[_i];
                // The company group header is hidden for rows of the constructor's company. For
                // other rows it shows unless field 3 is exactly "ninguno ".
                if (idEmpresa == rptVenEini.IdEmpresa)
                {
                    groupEmpresa.Visible = false;

                    EmpresaVisible = true;

                }
                else
                {
                    if (_parametros[3]!="ninguno ")
                    {
                        groupEmpresa.Visible = true;
                    }
               
                }
                IVATrasExento = 0;
                IVATrasExentoT = 0;
                IVATasa0 = 0;
                IVATasa0T = 0;

                IVATraslad = 0;
                IVATrasladT = 0;
                IEPSTraslad = 0;
                IEPSTrasladT = 0;
                ImpuestoLocal = 0;
                ImpuestoLocalT = 0;
                ISRRetenido = 0;
                ISRRetenidoT = 0;
                IVARetenido = 0;
                IVARetenidoT = 0;

                // Each value goes through ToString and back with decimal.Parse, both using the
                // current culture.
                IVATrasExento = decimal.Parse(rptVenEini.IVATrasladadoExento.ToString());
                IVATrasExentoT = decimal.Parse(rptVenEini.IVATrasladadoExentoTasa.ToString());
                IVATasa0 = decimal.Parse(rptVenEini.IVATasa0.ToString());
                IVATasa0T = decimal.Parse(rptVenEini.IVATasa0Tasa.ToString());
    
                IVATraslad = decimal.Parse(rptVenEini.IVATrasladado.ToString());
                IVATrasladT = decimal.Parse(rptVenEini.IVATrasladadoTasa.ToString());
                IEPSTraslad = decimal.Parse(rptVenEini.IEPSTrasladado.ToString());
                IEPSTrasladT = decimal.Parse(rptVenEini.IEPSTrasladadoTasa.ToString());
                ImpuestoLocal = decimal.Parse(rptVenEini.ImpuestoLocal.ToString());
                ImpuestoLocalT = decimal.Parse(rptVenEini.ImpuestoLocalTasa.ToString());
                ISRRetenido = decimal.Parse(rptVenEini.ISRRetenido.ToString());
                ISRRetenidoT = decimal.Parse(rptVenEini.ISRRetenidoTasa.ToString());
                IVARetenido = decimal.Parse(rptVenEini.IVARetenido.ToString());
                IVARetenidoT = decimal.Parse(rptVenEini.IVARetenidoTasa.ToString());
                DescuentoGlobal = decimal.Parse(rptVenEini.DescuentoGlobal.ToString());
                // Negative subtotals print red. The else branch resets the color to black because
                // the same control formats every row.
                if (rptVenEini.VentadetalleSubtotal < 0)
                {
                    txtImporte.ForeColor = Color.Red;
                }
                else
                {
                    txtImporte.ForeColor = Color.Black;
                }

                // A non-null description decides visibility alone, showing the box when it is not
                // blank even if the flag is off. A null description falls back to the flag.
                if(rptVenEini.VentaDetalleDescripcion != null)
                {
                    if (rptVenEini.VentaDetalleDescripcion.ToString().Trim()=="")
                    {
                        textBox22.Visible = false;
                    }
                    else
                    {
                        textBox22.Visible = true;
                    }
                }
                else
                {
                    if (!mostrarDescripcionAdicionalRenglon) textBox22.Visible = false;
                }

                // The cursor advances only after the row is loaded, so the next call reads the
                // following record.
                contador++;
                _i++;
            }
        }

        /// <summary>
        /// Hides the document heading when the bound expression evaluates to blank text, and shows
        /// it otherwise.
        /// </summary>
        private void groupFactura_Format(object sender, EventArgs e)
        {
            if (textBox1.Text.Trim() != "")
            {
                textBox1.Visible = true;
            }   
            else
            {
                textBox1.Visible = false;
            }
        }       
   }
}
