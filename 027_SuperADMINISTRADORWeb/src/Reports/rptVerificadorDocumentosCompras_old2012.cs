/*
 * Builds a purchase-document verification report on ActiveReports. The constructor splits a
 * pipe-delimited parameter string into option flags. A layout handler uses those parameters to
 * choose which group sections show, which fields their boxes bind to and the group caption
 * expression. detail_Format then runs for each detail row and feeds running totals. The totals
 * live in parallel 12-slot arrays for each tax concept: amounts, presence flags, accumulated tax
 * values and last rates. Small helpers add to, or set, every slot of one array chosen by a
 * position code from 1 to 8.
 */
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosCompras : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Adds one to each of the 12 article-count slots. After five formatted rows, every slot
        /// holds 5 unless other code changes them. detail_Format calls this before any of the
        /// totals helpers.
        /// </summary>
        public void contadorArt() {
            for (int x = 0; x < 12; x++)
            {
                contArticulo[x]++;
            }
        }
        /// <summary>
        /// Adds Valor to every slot of the amount array picked by Posicion: 1 TotalesExentoIva, 2
        /// TotalesTasa0, 3 TotalesGravadoIva, 4 TotalesIEPS, 5 TotalesImpuestoLocal, 6
        /// TotalesISRRetenido, 7 TotalesIVARetenido, 8 TotalIepsGasDisel. Any other position
        /// changes nothing. Example: sumaTotales(3, 150.50m) on zeroed arrays leaves all 12
        /// TotalesGravadoIva slots at 150.50.
        /// </summary>
        public void sumaTotales(int Posicion, decimal Valor ){
            int i;
            switch (Posicion)
            {
                case 1:
                    for (i = 0; i < 12;i++ )
                    {
                        TotalesExentoIva[i] = TotalesExentoIva[i] + Valor;
                    }
                break;
                case 2:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesTasa0[i] = TotalesTasa0[i] + Valor;
                    }
                break;
                case 3:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesGravadoIva[i] = TotalesGravadoIva[i] + Valor;
                    }
                break;
                case 4:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesIEPS[i] = TotalesIEPS[i] + Valor;
                    }
                break;
                case 5:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesImpuestoLocal[i] = TotalesImpuestoLocal[i] + Valor;
                    }
                break;
                case 6:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesISRRetenido[i] = TotalesISRRetenido[i] + Valor;
                    }
                break;
                case 7:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesIVARetenido[i] = TotalesIVARetenido[i] + Valor;
                    }
                break;
                case 8:
                    for (i = 0; i < 12; i++)
                    {
                        TotalIepsGasDisel[i] = TotalIepsGasDisel[i] + Valor;
                    }
                break;
            }
        }
        /// <summary>
        /// Overwrites every slot of the presence-flag array for Posicion with Valor. Here position
        /// 8 is the global-discount flag, TotalExistDescuentoGlobal. Positions outside 1 to 8 do
        /// nothing. detail_Format only ever passes true, so its calls never clear a flag.
        /// </summary>
        public void ExistenTotales(int Posicion, bool Valor)
        {
            int i;
            switch (Posicion)
            {
                case 1:
                    for (i = 0; i < 12; i++)
                    {
                        TotalExistExentoIva[i] = Valor;
                    }
                    break;
                case 2:
                    for (i = 0; i < 12; i++)
                    {
                        TotalExistTasa0[i] = Valor;
                    }
                    break;
                case 3:
                    for (i = 0; i < 12; i++)
                    {
                        TotalExistGravadoIva[i] = Valor;
                    }
                    break;
                case 4:
                    for (i = 0; i < 12; i++)
                    {
                        TotalExistEIEPS[i] = Valor;
                    }
                    break;
                case 5:
                    for (i = 0; i < 12; i++)
                    {
                        TotalExistImpuestoLocal[i] = Valor;
                    }
                    break;
                case 6:
                    for (i = 0; i < 12; i++)
                    {
                        TotalExistISRRetenido[i] = Valor;
                    }
                    break;
                case 7:
                    for (i = 0; i < 12; i++)
                    {
                        TotalExistIVARetenido[i] = Valor;
                    }
                    break;
                case 8:
                    for (i = 0; i < 12; i++)
                    {
                        TotalExistDescuentoGlobal[i] = Valor;
                    }
                    break;
            }
        }
        /// <summary>
        /// Accumulates a tax value into every slot of the array for Posicion. Only positions 3 to 8
        /// have a case, so calls for exento (1) or tasa 0 (2) change nothing. Example: two rows
        /// with IVATraslad 16 and 24 leave 40 in each TotalesPorcGravadoIva slot.
        /// </summary>
        public void sumaPorcTotales(int Posicion, decimal Valor)
        {
            int i;
            switch (Posicion)
            {
                case 3:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesPorcGravadoIva[i] = TotalesPorcGravadoIva[i] + Valor;
                    }
                    break;
                case 4:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesPorcIEPS[i] = TotalesPorcIEPS[i] + Valor;
                    }
                    break;
                case 5:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesPorcImpuestoLocal[i] = TotalesPorcImpuestoLocal[i] + Valor;
                    }
                    break;
                case 6:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesPorcISRRetenido[i] = TotalesPorcISRRetenido[i] + Valor;
                    }
                    break;
                case 7:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesPorcIVARetenido[i] = TotalesPorcIVARetenido[i] + Valor;
                    }
                    break;
                case 8:
                    for (i = 0; i < 12; i++)
                    {
                        TotalesPorcDescuentoGlobal[i] = TotalesPorcDescuentoGlobal[i] + Valor;
                    }
                    break;
            }
        }
        /// <summary>
        /// Unlike sumaPorcTotales, this assigns rather than adds, so each array holds the value
        /// from the last row that reached it. Example: rows with rates 16 and then 8 leave 8 in all
        /// twelve slots. Positions 1 and 2 have no case.
        /// </summary>
        public void PorcentagesTotales(int Posicion, decimal Valor)
        {
            int i;
            switch (Posicion)
            {
                case 3:
                    for (i = 0; i < 12; i++)
                    {
                        PorcentageGravadoIva[i] = Valor;
                    }
                    break;
                case 4:
                    for (i = 0; i < 12; i++)
                    {
                        PorcentageIEPS[i] = Valor;
                    }
                    break;
                case 5:
                    for (i = 0; i < 12; i++)
                    {
                        PorcentageImpuestoLocal[i] = Valor;
                    }
                    break;
                case 6:
                    for (i = 0; i < 12; i++)
                    {
                        PorcentageISRRetenido[i] = Valor;
                    }
                    break;
                case 7:
                    for (i = 0; i < 12; i++)
                    {
                        PorcentageIVARetenido[i] = Valor;
                    }
                    break;
                case 8:
                    for (i = 0; i < 12; i++)
                    {
                        PorcentageDescuentoGlobal[i] = Valor;
                    }
                    break;
            }

        }

        
        /// <summary>
        /// Group caption expression built in the layout handler. It begins with '=' so
        /// ActiveReports treats the string as an expression over row fields, and its pieces are
        /// joined with '+'.
        /// </summary>
        private string dateFieldgrupos=string.Empty;
        private bool EmpresaVisible = false;

        /// <summary>
        /// Set from parameter field 8. It chooses between the purchase-detail fields and the
        /// *Prorra fields when the layout handler binds totals.
        /// </summary>
        private bool informacionComoCXC = false;

        /// <summary>
        /// Chooses the tall (0.28) or short (0.135) detail height in detail_Format, and whether
        /// textBox22 shows.
        /// </summary>
        private bool detalleCrece = false;
        private int idEmpresa = 0;
       /// <summary>
       /// Set from parameter field 9. detail_Format copies it to textBox43's visibility on every
       /// row.
       /// </summary>
       private bool _mostrarTotalesKilos=false;
       /// <summary>
       /// Set from parameter field 10.
       /// </summary>
       private bool mostrarDescripcionAdicionalRenglon = false;

       /// <summary>
       /// Per-concept amount totals, written only through sumaTotales. The helpers write all 12
       /// slots of an array with the same value at once.
       /// </summary>
       private decimal[] TotalesExentoIva = new decimal[12];
       private decimal[] TotalesTasa0 = new decimal[12];
       private decimal[] TotalesGravadoIva = new decimal[12];
       private decimal[] TotalesIEPS = new decimal[12];
       private decimal[] TotalesImpuestoLocal = new decimal[12];
       private decimal[] TotalesISRRetenido = new decimal[12];
       private decimal[] TotalesIVARetenido = new decimal[12];
       private decimal[] TotalIepsGasDisel = new decimal[12];

       /// <summary>
       /// Presence flags per concept, written only through ExistenTotales.
       /// </summary>
       private bool[] TotalExistExentoIva = new bool[12];
       private bool[] TotalExistTasa0 = new bool[12];
       private bool[] TotalExistGravadoIva = new bool[12];
       private bool[] TotalExistEIEPS = new bool[12];
       private bool[] TotalExistImpuestoLocal = new bool[12];
       private bool[] TotalExistISRRetenido = new bool[12];
       private bool[] TotalExistIVARetenido = new bool[12];
       private bool[] TotalExistDescuentoGlobal = new bool[12];

       /// <summary>
       /// Accumulated tax values per concept, written through sumaPorcTotales.
       /// </summary>
       private decimal[] TotalesPorcGravadoIva = new decimal[12];
       private decimal[] TotalesPorcIEPS = new decimal[12];
       private decimal[] TotalesPorcImpuestoLocal = new decimal[12];
       private decimal[] TotalesPorcISRRetenido = new decimal[12];
       private decimal[] TotalesPorcIVARetenido = new decimal[12];
       private decimal[] TotalesPorcDescuentoGlobal = new decimal[12];

       /// <summary>
       /// Last rate seen per concept, written through PorcentagesTotales.
       /// </summary>
       private decimal[] PorcentageGravadoIva = new decimal[12];
       private decimal[] PorcentageIEPS = new decimal[12];
       private decimal[] PorcentageImpuestoLocal = new decimal[12];
       private decimal[] PorcentageISRRetenido = new decimal[12];
       private decimal[] PorcentageIVARetenido = new decimal[12];
       private decimal[] PorcentageDescuentoGlobal = new decimal[12];

       /// <summary>
       /// Per-row tax values that detail_Format tests against zero to switch a concept on for the
       /// row. For IVATraslad, IEPSTraslad, ImpuestoLocal, ISRRetenido and IVARetenido, the twin
       /// with the T suffix is the value passed to PorcentagesTotales as the rate.
       /// </summary>
       private decimal IVATraslad = 0;
       private decimal IVATrasladT = 0;
       private decimal IVATrasExento = 0;
       private decimal IVATrasExentoT = 0;
       private decimal IVATasa0 = 0;
       private decimal IVATasa0T = 0;
       private decimal IEPSTraslad = 0;
       private decimal IEPSTrasladT = 0;
       private decimal ImpuestoLocal = 0;
       private decimal ImpuestoLocalT = 0;
       private decimal ISRRetenido = 0;
       private decimal ISRRetenidoT = 0;
       private decimal IVARetenido = 0;
       private decimal IVARetenidoT = 0;
       /// <summary>
       /// DescuentoGlobal feeds both position-8 rate arrays. IepsGasDisel is added to the
       /// position-8 amount total only on rows where IEPSTraslad is non-zero.
       /// </summary>
       private decimal DescuentoGlobal = 0;
       private decimal IepsGasDisel = 0;

       /// <summary>
       /// Article counter with 12 slots, bumped in lockstep by contadorArt.
       /// </summary>
       private int [] contArticulo= new int[12];

       private int _i = 0;
       private int contador = 0;

       /// <summary>
       /// Set from parameter field 12. When true, the layout handler shows the average-price boxes.
       /// </summary>
       private bool mostrarPromedioArticulo = false;

        private object _objetoComision = null;

        private string[] _propiedades = new string[] { "ClaveComisionista", "LineaImpresion", "TipoComision", "ImporteComision", "PorcentajeComision", "ComisionistaLinea" };

        /// <summary>
        /// Stores the session and company id, then splits extraParametros on '|'. Fields 8, 9, 10
        /// and 12 must be true/false text in any casing, or bool.Parse throws FormatException. A
        /// string with fewer than 13 fields throws IndexOutOfRangeException here. Fields 0, 2 and 3
        /// stay in the split array and are read later by the layout handler.
        /// </summary>
        public rptVerificadorDocumentosCompras(string extraParametros, NHibernate.ISession db, int idEmpresa)
        {
            this.db = db;
            InitializeComponent();
            this.idEmpresa = idEmpresa;

            _parametros = extraParametros.Split('|');
            informacionComoCXC = bool.Parse(_parametros[8]);
            _mostrarTotalesKilos = bool.Parse(_parametros[9]);
            mostrarDescripcionAdicionalRenglon = bool.Parse(_parametros[10]);
            mostrarPromedioArticulo = bool.Parse(_parametros[12].ToString());
        }

        /// <summary>
        /// Only builds the designer layout. No parameter string is parsed, and the option flags
        /// keep their default false.
        /// </summary>
        public rptVerificadorDocumentosCompras()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shapes the layout from the parameters. Field 3 controls company and branch grouping,
        /// field 2 picks one extra grouping, field 0 chooses detail or summary, and the CXC flag
        /// sets the data bindings. Order matters: the field-2 switch runs after the field-3 block,
        /// so "ninguno" in field 2 hides the company and branch groups even when field 3 turned
        /// them on.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, System.EventArgs e) {
            bool banderaEmpresa = false;

            // When the flag is false these boxes keep their designer visibility. The block only
            // ever turns them on.
            if (mostrarPromedioArticulo)
            {
                this.textBox311.Visible = true;
                this.textBox312.Visible = true;
                this.textBox181.Visible = true;
                this.textBox182.Visible = true;
                this.textBox183.Visible = true;
                this.textBox184.Visible = true;
                this.textBox185.Visible = true;
                this.textBox186.Visible = true;
            }

            // Any field-3 value other than the compared text turns on the company and branch
            // groups. It also starts the caption with '=' and both keys, ending in '+' so the next
            // piece concatenates.
            if (_parametros[3] != "ninguno ")
            {
                groupEmpresa.Visible = true;
                groupEmpresa.DataField = "EmpresaClave";
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                groupSucursal.DataField = "SucursalClave";
                footerSucursal.Visible = true;
                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
                
                banderaEmpresa = true;
            }
            else
            {
                // Clears the group keys. Visibility is left as designed.
                groupEmpresa.DataField = "";
                groupSucursal.DataField = "";
            }

            // The document piece carries its own '=' only when no company prefix was written, so
            // the expression has exactly one leading '='. Without a company the caption is
            // ="Documento: " + DocumentoClave.ToString("00") + " Serie: " + CompraSerie + " Folio:
            // " + CompraFolio.
            if (banderaEmpresa)
            {
                dateFieldgrupos += "\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
            }
            else
            {
                dateFieldgrupos += "=\"Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
            }

            // Each branch enables a group section keyed on a row field, mostly with the folio
            // group inside it. It also appends a caption piece that starts with '+' to extend the
            // expression. Unlisted values add no grouping and no caption text.
            switch (_parametros[2].ToString().Trim())
            {
                case "ninguno":
                    groupEmpresa.Visible = false;
                    groupEmpresa.DataField = "";
                    groupSucursal.Visible = false;
                    groupSucursal.DataField = "";
                    break;

                case "1":
                    this.groupHeaderDocumento.Visible = true;
                    this.groupHeaderDocumento.DataField = "DocumentoClave";
                    this.groupFooterDocumento.Visible = true;
                    this.groupHeaderFolio.Visible = true;
                    this.groupHeaderFolio.DataField = "CompraFolio";
                    this.groupFooterFolio.Visible = true;
                    // The expression compares CompraEstado's text with "False" to print Cancelado,
                    // and prints Activo otherwise.
                    dateFieldgrupos += "+ \" Estado: \" + (CompraEstado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
                    break;

                case "cd.Compra.FechaEmision":
                        this.groupHeaderFolio.Visible = true;
                        this.groupHeaderFolio.DataField = "CompraFolio";
                        this.groupFooterFolio.Visible = true;
                        this.groupHeaderFecha.Visible = true;
                        this.groupHeaderFecha.DataField = "CompraFecha";
                        this.groupFooterFecha.Visible = true;
                        // Dates in the caption are formatted day/month/year.
                        dateFieldgrupos += "+ \" Fecha: \" + CompraFecha.ToString(\"dd/MM/yyyy\")";
                    break;

                case "cd.Compra.Proveedor.Clave":
                    this.groupHeaderFolio.Visible = true;
                    this.groupHeaderFolio.DataField = "CompraFolio";
                    this.groupFooterFolio.Visible = true;
                    this.groupHeaderCliente.Visible = true;
                    this.groupHeaderCliente.DataField = "CompraProveedorClave";
                    this.groupFooterCliente.Visible = true;
                    // Supplier keys are padded to seven digits and followed by the supplier name.
                    dateFieldgrupos += "+ \" Proveedor: \" + CompraProveedorClave.ToString(\"0000000\") +\" \" +CompraProveedorNombre";
                    break;

                case "cd.Compra.Comprador.Clave":
                    this.groupHeaderFolio.Visible = true;
                    this.groupHeaderFolio.DataField = "CompraFolio";
                    this.groupFooterFolio.Visible = true;
                    this.groupHeaderComprador.Visible = true;
                    this.groupHeaderComprador.DataField = "CompraTrabajadorClave";
                    this.groupFooterComprador.Visible = true;
                    dateFieldgrupos += "+ \" Trabajador: \" + CompraTrabajadorClave.ToString(\"0000000\") +\" \" +CompraTrabajadorNombre";
                    break;

                case "cd.Articulo.Clave":
                        this.groupHeaderArticulo.Visible = true;
                        this.groupHeaderArticulo.DataField = "ArticuloClave";
                        this.groupFooterArticulo.Visible = true;
                        dateFieldgrupos += "+ \" Artículo: \" + ArticuloClave.ToString(\"0000000\") +\" \" +ArticuloNombre";
                    break;
               
                case "cd.Compra.Vehiculo.Clave":
                    this.groupHeaderFolio.Visible = true;
                    this.groupHeaderFolio.DataField = "CompraFolio";
                    this.groupFooterFolio.Visible = true;
                    this.groupVehiculo.Visible = true;
                    this.groupVehiculo.DataField = "VehiculoClave";
                    this.groupFooterComprador.Visible = true;
                    dateFieldgrupos += "+ \" Vehiculo: \" + VehiculoClave.ToString(\"000\") +\" \" +VehiculoNombre";
                    break;
            }
            // Field 0 equal to "1" shows detail rows. Any other value hides the detail band, the
            // quantity boxes and the column labels, and shrinks groupEncabezados to 0.15 and
            // groupFactura to 0.24, so only totals print.
            if (_parametros[0]=="1")
            {
                this.detail.Visible = true;
            }
            else
            {
                this.txtCantidadFol.Visible = false;
                this.txtCantidadDoc.Visible = false;
                this.txtCantidadArt.Visible = false;
                this.txtCantidadCom.Visible = false;
                this.txtCantidadCli.Visible = false;
                this.txtCantidadFec.Visible = false;
                this.txtCantidadSuc.Visible = false;
                this.txtCantidadEmp.Visible = false;
                this.txtCantidadGen.Visible = false;
                this.detail.Visible = false;
                this.lblClaseInv.Visible = false;
                this.lblTitArticulo.Visible = false;
                this.lblTitArtDescrip.Visible = false;
                this.lblCantidad.Visible = false;
                this.lblPrecioBase.Visible = false;
                this.lblTotImporte.Visible = false;
                this.textBox45.Visible = false;

                this.groupEncabezados.Height = 0.15f;
                this.groupFooterFolio.Visible = false;
                this.groupFactura.Height = 0.24f;
                this.lblGenTotalGlobal.Visible = false;

                // A value of "2" re-shows the folio footer so one total per folio remains. Other
                // values leave it hidden.
                if (_parametros[0] == "2")
                {
                    this.groupFooterFolio.Visible = true;
                  

                }

            }

            // With the CXC flag, every subtotal, total and IVA box at each group level binds to
            // CompradetalleSubtotal, CompraTotal and IVATrasladado. The price box binds to
            // PrecioBaseDescuento and the average boxes to CompraDetallePrecioBase. Both branches
            // set the same controls, so a box added to one branch needs a binding in the other.
            if (informacionComoCXC)
            {
                this.txtSubTotalGlobalFol.DataField = "CompradetalleSubtotal";
                this.txtArtPrecioBase.DataField = "PrecioBaseDescuento";
                this.textBox312.DataField = "CompraDetallePrecioBase";
                this.textBox181.DataField = "CompraDetallePrecioBase";
                this.textBox183.DataField = "CompraDetallePrecioBase";
                this.textBox185.DataField = "CompraDetallePrecioBase";
                this.txtImporte.DataField = "CompradetalleSubtotal";
                this.txtFolTotalGlobal.DataField = "CompraTotal";
                this.txtSubTotalGlobalDoc.DataField = "CompradetalleSubtotal";
                this.txtDocTotalGlobal.DataField = "CompraTotal";
                this.txtSubTotalGlobalArt.DataField = "CompradetalleSubtotal";
                this.txtArtTotalGlobal.DataField = "CompraTotal";
                this.txtSubTotalGlobalCom.DataField = "CompradetalleSubtotal";
                this.txtComTotalGlobal.DataField = "CompraTotal";
                this.txtSubTotalGlobalCli.DataField = "CompradetalleSubtotal";
                this.txtCliTotalGlobal.DataField = "CompraTotal";
                this.txtSubTotalGlobalFec.DataField = "CompradetalleSubtotal";
                this.txtFecTotalGlobal.DataField = "CompraTotal";
                this.txtSubTotalGlobalSuc.DataField = "CompradetalleSubtotal";
                this.txtSucTotalGlobal.DataField = "CompraTotal";
                this.txtSubTotalGlobalEmp.DataField = "CompradetalleSubtotal";
                this.txtEmpTotalGlobal.DataField = "CompraTotal";
                this.txtSubTotalGlobalGen.DataField = "CompradetalleSubtotal";
                this.txtGenTotalGlobal.DataField = "CompraTotal";
                this.txtFolIVA.DataField = "IVATrasladado";
                this.txtDocIVA.DataField = "IVATrasladado";
                this.txtArtIVA.DataField = "IVATrasladado";
                this.txtComIVA.DataField = "IVATrasladado";
                this.txtCliIVA.DataField = "IVATrasladado";
                this.txtFecIVA.DataField = "IVATrasladado";
                this.txtSucIVA.DataField = "IVATrasladado";
                this.txtEmpIVA.DataField = "IVATrasladado";
                this.txtGenIVA.DataField = "IVATrasladado";
            }
            else
            {
                // Without the CXC flag, the same boxes bind to SubtotalProrra, TotalProrra and
                // IvaProrra, and the prices bind to Costo.
                this.txtSubTotalGlobalFol.DataField = "SubtotalProrra";
                this.txtArtPrecioBase.DataField = "Costo";
                this.textBox312.DataField = "Costo";
                this.textBox181.DataField = "Costo";
                this.textBox183.DataField = "Costo";
                this.textBox185.DataField = "Costo";
                this.txtImporte.DataField = "SubtotalProrra";
                this.txtFolTotalGlobal.DataField = "TotalProrra";
                this.txtSubTotalGlobalDoc.DataField = "SubtotalProrra";
                this.txtDocTotalGlobal.DataField = "TotalProrra";
                this.txtSubTotalGlobalArt.DataField = "SubtotalProrra";
                this.txtArtTotalGlobal.DataField = "TotalProrra";
                this.txtSubTotalGlobalCom.DataField = "SubtotalProrra";
                this.txtComTotalGlobal.DataField = "TotalProrra";
                this.txtSubTotalGlobalCli.DataField = "SubtotalProrra";
                this.txtCliTotalGlobal.DataField = "TotalProrra";
                this.txtSubTotalGlobalFec.DataField = "SubtotalProrra";
                this.txtFecTotalGlobal.DataField = "TotalProrra";
                this.txtSubTotalGlobalSuc.DataField = "SubtotalProrra";
                this.txtSucTotalGlobal.DataField = "TotalProrra";
                this.txtSubTotalGlobalEmp.DataField = "SubtotalProrra";
                this.txtEmpTotalGlobal.DataField = "TotalProrra";
                this.txtSubTotalGlobalGen.DataField = "SubtotalProrra";
                this.txtGenTotalGlobal.DataField = "TotalProrra";
                this.txtFolIVA.DataField = "IvaProrra";
                this.txtDocIVA.DataField = "IvaProrra";
                this.txtArtIVA.DataField = "IvaProrra";
                this.txtComIVA.DataField = "IvaProrra";
                this.txtCliIVA.DataField = "IvaProrra";
                this.txtFecIVA.DataField = "IvaProrra";
                this.txtSucIVA.DataField = "IvaProrra";
                this.txtEmpIVA.DataField = "IvaProrra";
                this.txtGenIVA.DataField = "IvaProrra";
            }
        }

        /// <summary>
        /// Runs for each detail row. It counts the row first. Then, for every tax field that is
        /// non-zero, it adds the row amount from txtImporte to that concept's total, flags the
        /// concept, accumulates the tax value and records the rate. Finally it sets txtLetraImp.
        /// The amount is read from txtImporte.Text, so that box holds the row's bound value when
        /// this runs.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
            if (!detalleCrece)
            {
                this.detail.Height = 0.135f;
                this.textBox22.Visible = false;
            }
            else
            {
                this.detail.Height = 0.28f;
                this.textBox22.Visible = true;
            }

            // The local flags ImpuestoLocal and IVARetenido share names with fields, so the tests
            // and calls below reach the field values through this.
            string LetraImp = "";
            bool Exento = false;
            bool CeroIva = false;
            bool Gravado = false;
            bool IEPS = false;
            bool ImpuestoLocal = false;
            bool ISR = false;
            bool IVARetenido = false;

            //exento / tasa0 / gravado

            contadorArt(); //EL CONTADOR DE ARTICULOS DEBE IR ANTES DE LOS TOTALES POR CONCEPTO PARA QUE SUME CORRECTAMENTE EL POREFECTO 

            // Exento and tasa 0 only add the row amount and set the flag, since they have no rate
            // arrays.
            if (IVATrasExento != 0)
            {
                Exento = true;
                sumaTotales(1, decimal.Parse(this.txtImporte.Text));
                ExistenTotales(1, true);
            }
            if (IVATasa0 != 0)
            {
                CeroIva = true;
                sumaTotales(2, decimal.Parse(this.txtImporte.Text));
                ExistenTotales(2, true);
            }
            
            // When txtImporte is empty, the amount is skipped but the concept is still flagged and
            // its tax value and rate are still recorded.
            if (IVATraslad != 0)
            {
                Gravado = true;
                if (this.txtImporte.Text != "")
                    sumaTotales(3, decimal.Parse(this.txtImporte.Text));
                ExistenTotales(3, true);
                sumaPorcTotales(3, IVATraslad);
                PorcentagesTotales(3, IVATrasladT);
            }
            // IEPS adds IepsGasDisel to the position-8 amount total when it is non-zero, before
            // the row amount goes into the IEPS total.
            if (IEPSTraslad != 0)
            {
                IEPS = true;

                if (IepsGasDisel != 0)
                    sumaTotales(8, IepsGasDisel);

                sumaTotales(4, decimal.Parse(this.txtImporte.Text));
                ExistenTotales(4, true);
                sumaPorcTotales(4, IEPSTraslad);
                PorcentagesTotales(4, IEPSTrasladT);
            }
            else
                LetraImp += " ";
            // Each absent concept from IEPS onward appends a space to LetraImp. The letter logic
            // below either replaces that padding or trims it away.
            if (this.ImpuestoLocal != 0)
            {
                ImpuestoLocal = true;
               sumaTotales(5, decimal.Parse(this.txtImporte.Text));
            ExistenTotales(5, true);
            sumaPorcTotales(5, this.ImpuestoLocal);
            PorcentagesTotales(5, ImpuestoLocalT);
            }
            else
                LetraImp += " ";
            if (ISRRetenido != 0)
            {
                ISR = true;
               sumaTotales(6, decimal.Parse(this.txtImporte.Text));
            ExistenTotales(6, true);
            sumaPorcTotales(6, ISRRetenido);
            PorcentagesTotales(6, ISRRetenidoT);
            }
            else
                LetraImp += " ";
            // Same empty-amount guard as the gravado branch.
            if (this.IVARetenido != 0)
            {
                 IVARetenido = true;
                if (this.txtImporte.Text != "")
                    sumaTotales(7, decimal.Parse(this.txtImporte.Text));
                ExistenTotales(7, true);
                sumaPorcTotales(7, this.IVARetenido);
                PorcentagesTotales(7, this.IVARetenidoT);
            }
            else
                LetraImp += " ";
            // The global discount has no amount total. Its value goes both into the accumulated
            // array and, as the latest value, into the rate array at position 8.
            if (this.DescuentoGlobal!= 0)
            {
                ExistenTotales(8, true);
                sumaPorcTotales(8, this.DescuentoGlobal);
                PorcentagesTotales(8, this.DescuentoGlobal);
            }

                // The marker is decided by overwriting: a retention sets R, any transferred
                // concept sets G, and G is then blanked. ISR alone gives R. ISR with gravado gives
                // R, then G, then empty. A row with no concepts keeps only spaces, which Trim
                // reduces to empty. So the letter shows only on rows with a retention and no
                // transferred tax.
                if (ISR)
                {
                    LetraImp = "R";
                }
                if (IVARetenido)
                {
                    LetraImp = "R";
                }

                if (Exento || CeroIva || Gravado)
                {
                    LetraImp = "G";
                }
                if (IEPS)
                {
                    LetraImp = "G";
                }
                if (ImpuestoLocal)
                {
                    LetraImp = "G";
                }
                if (LetraImp.Trim() == "G")
                {
                    LetraImp = "";
                }

            // Re-applied on every row from the flag read in the constructor.
            this.textBox43.Visible=this._mostrarTotalesKilos;

            this.txtLetraImp.Text = LetraImp.Trim();
        }

       
    }
}
