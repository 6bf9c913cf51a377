/*
 * Lays out and accumulates a purchase-documents verification report built on ActiveReports. The
 * constructor splits a pipe-separated parameter string, and the DataInitialize handler reads it to
 * switch group sections on or off, bind each group to its data field, build a grouping caption
 * expression and pick which amount fields feed the totals. Then, for each detail row,
 * detail_Format checks the row's tax fields, pushes amounts, existence flags and rates into the
 * shared twelve-slot arrays through the helper methods, and sets the row's tax letter. The helpers
 * only work once DataInitialize has run, because the detail handler reads text boxes whose data
 * fields that handler binds.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Reports
{
	public partial class rptVerificadorDocumentosComprasSQL : DataDynamics.ActiveReports.ActiveReport
	{
    /// <summary>
    /// Holds an ActiveReports expression text, starting with "=", that DataInitialize assembles
    /// piece by piece from the chosen groupings.
    /// </summary>
    private string dateFieldgrupos = string.Empty;

    #region TOTAL Variables

    #region Variables totales Totales
    /// <summary>
    /// Report-wide switches: the constructor sets informacionComoCXC, _mostrarTotalesKilos and
    /// mostrarDescripcionAdicionalRenglon from parameters 8 to 10, and detalleCrece chooses the
    /// detail row height in detail_Format.
    /// </summary>
    bool EmpresaVisible = false;
    bool informacionComoCXC = false;
    bool detalleCrece = false;
    int idEmpresa = 0;
    bool _mostrarTotalesKilos = false;
    bool mostrarDescripcionAdicionalRenglon = false;
    /// <summary>
    /// Running amounts per tax kind, twelve slots each; every helper below writes all twelve slots
    /// with the same value, so the slots stay equal to each other within this class.
    /// </summary>
    decimal[] TotalesExentoIva = new decimal[12];
    decimal[] TotalesTasa0 = new decimal[12];
    decimal[] TotalesGravadoIva = new decimal[12];
    decimal[] TotalesIEPS = new decimal[12];
    decimal[] TotalesImpuestoLocal = new decimal[12];
    decimal[] TotalesISRRetenido = new decimal[12];
    decimal[] TotalesIVARetenido = new decimal[12];
    decimal[] TotalIepsGasDisel = new decimal[12];

    /// <summary>
    /// Flags that a tax kind has appeared; ExistenTotales only ever sets them, so once true they
    /// stay true here.
    /// </summary>
    bool[] TotalExistExentoIva = new bool[12];
    bool[] TotalExistTasa0 = new bool[12];
    bool[] TotalExistGravadoIva = new bool[12];
    bool[] TotalExistEIEPS = new bool[12];
    bool[] TotalExistImpuestoLocal = new bool[12];
    bool[] TotalExistISRRetenido = new bool[12];
    bool[] TotalExistIVARetenido = new bool[12];
    bool[] TotalExistDescuentoGlobal = new bool[12];

    /// <summary>
    /// Accumulated tax values per kind, filled by sumaPorcTotales from the row's tax field rather
    /// than from the row amount.
    /// </summary>
    decimal[] TotalesPorcGravadoIva = new decimal[12];
    decimal[] TotalesPorcIEPS = new decimal[12];
    decimal[] TotalesPorcImpuestoLocal = new decimal[12];
    decimal[] TotalesPorcISRRetenido = new decimal[12];
    decimal[] TotalesPorcIVARetenido = new decimal[12];
    decimal[] TotalesPorcDescuentoGlobal = new decimal[12];

    /// <summary>
    /// Last rate seen per tax kind; PorcentagesTotales overwrites rather than adds, so each slot
    /// keeps the value from the latest row that had that tax.
    /// </summary>
    decimal[] PorcentageGravadoIva = new decimal[12];
    decimal[] PorcentageIEPS = new decimal[12];
    decimal[] PorcentageImpuestoLocal = new decimal[12];
    decimal[] PorcentageISRRetenido = new decimal[12];
    decimal[] PorcentageIVARetenido = new decimal[12];
    decimal[] PorcentageDescuentoGlobal = new decimal[12];

    /// <summary>
    /// Per-row tax values read by detail_Format; a nonzero value in the first field of each pair
    /// sends the row into that tax's branch, and the field ending in T is passed on as the rate.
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
    decimal DescuentoGlobal = 0;
    decimal IepsGasDisel = 0;

    /// <summary>
    /// Rows counted per slot; contadorArt adds one to each of the twelve counters for every detail
    /// row formatted.
    /// </summary>
    int[] contArticulo = new int[12];
    int _i = 0;
    int contador = 0;
    #endregion
    #region metodo totales
    /// <summary>
    /// Called once per detail row, so after 5 rows every contArticulo entry is 5.
    /// </summary>
    public void contadorArt()
    {
        for (int i = 0; i < 12; i++)
        {
            contArticulo[i]++;
        }
    }

    /// <summary>
    /// Position codes: 1 exempt, 2 zero rate, 3 IVA, 4 IEPS, 5 local tax, 6 withheld ISR, 7
    /// withheld IVA, 8 IEPS gas/diesel; any other number adds nothing. Two calls with position 3
    /// and 150 leave each TotalesGravadoIva slot at 300.
    /// </summary>
    public void sumaTotales(int Posicion, decimal Valor)
    {
        switch (Posicion)
        {
            case 1: for (int i = 0; i < 12; i++) { TotalesExentoIva[i] = TotalesExentoIva[i] + Valor; } break;
            case 2: for (int i = 0; i < 12; i++) { TotalesTasa0[i] = TotalesTasa0[i] + Valor; } break;
            case 3: for (int i = 0; i < 12; i++) { TotalesGravadoIva[i] = TotalesGravadoIva[i] + Valor; } break;
            case 4: for (int i = 0; i < 12; i++) { TotalesIEPS[i] = TotalesIEPS[i] + Valor; } break;
            case 5: for (int i = 0; i < 12; i++) { TotalesImpuestoLocal[i] = TotalesImpuestoLocal[i] + Valor; } break;
            case 6: for (int i = 0; i < 12; i++) { TotalesISRRetenido[i] = TotalesISRRetenido[i] + Valor; } break;
            case 7: for (int i = 0; i < 12; i++) { TotalesIVARetenido[i] = TotalesIVARetenido[i] + Valor; } break;
            case 8: for (int i = 0; i < 12; i++) { TotalIepsGasDisel[i] = TotalIepsGasDisel[i] + Valor; } break;
        }
    }

    /// <summary>
    /// Same codes as sumaTotales for 1 to 7, but here 8 marks the global discount flag, not IEPS
    /// gas/diesel.
    /// </summary>
    public void ExistenTotales(int Posicion, bool Valor)
    {
        switch (Posicion)
        {
            case 1: for (int i = 0; i < 12; i++) { TotalExistExentoIva[i] = Valor; } break;
            case 2: for (int i = 0; i < 12; i++) { TotalExistTasa0[i] = Valor; } break;
            case 3: for (int i = 0; i < 12; i++) { TotalExistGravadoIva[i] = Valor; } break;
            case 4: for (int i = 0; i < 12; i++) { TotalExistEIEPS[i] = Valor; } break;
            case 5: for (int i = 0; i < 12; i++) { TotalExistImpuestoLocal[i] = Valor; } break;
            case 6: for (int i = 0; i < 12; i++) { TotalExistISRRetenido[i] = Valor; } break;
            case 7: for (int i = 0; i < 12; i++) { TotalExistIVARetenido[i] = Valor; } break;
            case 8: for (int i = 0; i < 12; i++) { TotalExistDescuentoGlobal[i] = Valor; } break;
        }
    }

    /// <summary>
    /// Accepts only positions 3 to 8; 1 and 2 fall through the switch and change nothing, since
    /// exempt and zero-rate rows carry no tax value.
    /// </summary>
    public void sumaPorcTotales(int Posicion, decimal Valor)
    {
        switch (Posicion)
        {
            case 3: for (int i = 0; i < 12; i++) { TotalesPorcGravadoIva[i] = TotalesPorcGravadoIva[i] + Valor; } break;
            case 4: for (int i = 0; i < 12; i++) { TotalesPorcIEPS[i] = TotalesPorcIEPS[i] + Valor; } break;
            case 5: for (int i = 0; i < 12; i++) { TotalesPorcImpuestoLocal[i] = TotalesPorcImpuestoLocal[i] + Valor; } break;
            case 6: for (int i = 0; i < 12; i++) { TotalesPorcISRRetenido[i] = TotalesPorcISRRetenido[i] + Valor; } break;
            case 7: for (int i = 0; i < 12; i++) { TotalesPorcIVARetenido[i] = TotalesPorcIVARetenido[i] + Valor; } break;
            case 8: for (int i = 0; i < 12; i++) { TotalesPorcDescuentoGlobal[i] = TotalesPorcDescuentoGlobal[i] + Valor; } break;
        }
    }

    /// <summary>
    /// Unlike sumaPorcTotales this assigns, so the arrays hold the latest rate instead of a sum;
    /// positions 1 and 2 are ignored.
    /// </summary>
    public void PorcentagesTotales(int Posicion, decimal Valor)
    {
        switch (Posicion)
        {
            case 3: for (int i = 0; i < 12; i++) { PorcentageGravadoIva[i] = Valor; } break;
            case 4: for (int i = 0; i < 12; i++) { PorcentageIEPS[i] = Valor; } break;
            case 5: for (int i = 0; i < 12; i++) { PorcentageImpuestoLocal[i] = Valor; } break;
            case 6: for (int i = 0; i < 12; i++) { PorcentageISRRetenido[i] = Valor; } break;
            case 7: for (int i = 0; i < 12; i++) { PorcentageIVARetenido[i] = Valor; } break;
            case 8: for (int i = 0; i < 12; i++) { PorcentageDescuentoGlobal[i] = Valor; } break;
        }
    }
    #endregion
    #endregion

    private object _objetoComision = null;
    private string[] _propiedades = new string[] { "ClaveComisionista", "LineaImpresion", "TipoComision", "ImporteComision", "PorcentajeComision", "ComisionistaLinea" };

    #region PrintReport
    /// <summary>
    /// Expects at least 11 pipe-separated parts: Split gives IndexOutOfRangeException if fewer, and
    /// bool.Parse throws FormatException unless parts 8 to 10 read True or False (any letter case).
    /// db is assigned before InitializeComponent runs.
    /// </summary>
    public rptVerificadorDocumentosComprasSQL(string extraParametros, ISession db, int idEmpresa)
    {
        this.db = db;
        InitializeComponent();
        this.idEmpresa = idEmpresa;
        _parametros = extraParametros.Split('|');
        informacionComoCXC = bool.Parse(_parametros[8]);        
        _mostrarTotalesKilos = bool.Parse(_parametros[9]);
        mostrarDescripcionAdicionalRenglon = bool.Parse(_parametros[10]);
    }
    #endregion

    #region UploadReport
    /// <summary>
    /// Leaves db, idEmpresa and the parameter flags at their field defaults (null, 0, false).
    /// </summary>
    public rptVerificadorDocumentosComprasSQL()
    {
        InitializeComponent();
    }
    #endregion

    /// <summary>
    /// Reads parameters 0, 2 and 3, so the report must be built with the parameter constructor
    /// before data initialization.
    /// </summary>
    private void rptVerificadorDocumentosVentas_DataInitialize(object sender, System.EventArgs e)
    {
        // Records whether the company/branch part already opened the expression with "=", so the
        // document part knows whether to open it or just continue it.
        bool a = false;

        // Parameter 3 is compared without trimming against a literal that ends in a space; any
        // other value turns on company and branch grouping.
        if (_parametros[3] != "ninguno ")
        {
            groupEmpresa.Visible = true;
            this.groupEmpresa.DataField = "EmpresaClave";
            this.footerEmpresa.Visible = true;
            groupSucursal.Visible = true;
            this.groupSucursal.DataField = "SucursalClave";
            footerSucursal.Visible = true;           

            // The text ends with "+" so the document part appended next joins as one expression;
            // the keys are zero-padded, company 7 showing as "007".
            dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + " +
                                 "\" Sucursal: \" + SucursalClave.ToString(\"000\") +";
            a = true;
        }
        else
        {
            this.groupEmpresa.DataField = "";
            this.groupSucursal.DataField = "";
        }

        // With parameter 3 set to anything else and parameter 2 equal to "cd.Articulo.Clave", the
        // text becomes "=" followed by the Empresa, Sucursal, Documento, Serie and Folio parts,
        // then "+ Artículo: " with the seven-digit article key and name.
        if (a)
        {
            dateFieldgrupos += "\" Documento: \" + DocumentoClave.ToString(\"00\") +" +
                                  "\" Serie: \" + CompraSerie +" +
                                  "\" Folio: \" + CompraFolio";
        }
        else
        {
            dateFieldgrupos += "=\"Documento: \" + DocumentoClave.ToString(\"00\") +" +
                                  "\" Serie: \" + CompraSerie +" +
                                  "\" Folio: \" + CompraFolio";
        }

        // Parameter 2 is trimmed and chooses one extra grouping; each case adds its own "+ ..."
        // piece to the expression, and a value matching no case leaves only the company and
        // document setup above.
        switch (_parametros[2].ToString().Trim())
        {
            // Hides and unbinds the company and branch groups even if the block above enabled
            // them; the expression text built so far is left as it is.
            case "ninguno":
                groupEmpresa.Visible = false;
                this.groupEmpresa.DataField = "";
                groupSucursal.Visible = false;
                this.groupSucursal.DataField = "";
                break;
            case "1":
                groupHeaderDocumento.Visible = true;
                this.groupHeaderDocumento.DataField = "DocumentoClave";
                groupFooterDocumento.Visible = true;
                groupHeaderFolio.Visible = true;
                this.groupHeaderFolio.DataField = "CompraFolio";
                groupFooterFolio.Visible = true;

                // Inside the report expression, a CompraEstado whose text is "False" prints as
                // Cancelado and anything else as Activo.
                dateFieldgrupos += "+ \" Estado: \" + (CompraEstado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
                break;
            case "cd.Compra.FechaEmision":
                groupHeaderFolio.Visible = true;
                this.groupHeaderFolio.DataField = "CompraFolio";
                groupFooterFolio.Visible = true;
                groupHeaderFecha.Visible = true;
                this.groupHeaderFecha.DataField = "CompraFecha";
                groupFooterFecha.Visible = true;

                dateFieldgrupos += "+ \" Fecha: \" + CompraFecha.ToString(\"dd/MM/yyyy\")";
                break;
            case "cd.Compra.Proveedor.Clave":
                groupHeaderFolio.Visible = true;
                this.groupHeaderFolio.DataField = "CompraFolio";
                groupFooterFolio.Visible = true;
                groupHeaderCliente.Visible = true;
                this.groupHeaderCliente.DataField = "CompraProveedorClave";
                groupFooterCliente.Visible = true;

                dateFieldgrupos += "+ \" Proveedor: \" + CompraProveedorClave.ToString(\"0000000\") +\" \" +CompraProveedorNombre";
                break;
            case "cd.Compra.Comprador.Clave":
                groupHeaderFolio.Visible = true;
                this.groupHeaderFolio.DataField = "CompraFolio";
                groupFooterFolio.Visible = true;
                groupHeaderComprador.Visible = true;
                this.groupHeaderComprador.DataField = "CompraTrabajadorClave";
                groupFooterComprador.Visible = true;

                dateFieldgrupos += "+ \" Trabajador: \" + CompraTrabajadorClave.ToString(\"0000000\") +\" \" +CompraTrabajadorNombre";
                break;
            case "cd.Articulo.Clave":
                groupHeaderArticulo.Visible = true;
                this.groupHeaderArticulo.DataField = "ArticuloClave";
                groupFooterArticulo.Visible = true;

                dateFieldgrupos += "+ \" Artículo: \" + ArticuloClave.ToString(\"0000000\") +\" \" +ArticuloNombre";
                break;
            case "cd.Compra.Vehiculo.Clave":
                groupHeaderFolio.Visible = true;
                this.groupHeaderFolio.DataField = "CompraFolio";
                groupFooterFolio.Visible = true;
                groupVehiculo.Visible = true;
                this.groupVehiculo.DataField = "VehiculoClave";
                groupFooterComprador.Visible = true;

                dateFieldgrupos += "+ \" Vehiculo: \" + VehiculoClave.ToString(\"000\") +\" \" +VehiculoNombre";
                break;
        }

        // Parameter 0 picks the level of detail: "1" shows the detail rows, "2" hides them but
        // keeps the folio footer, and any other value hides both.
        if (_parametros[0] == "1")
        {
            detail.Visible = true;
        }
        else
        {
            // Summary mode hides every quantity total, the column captions and the detail band,
            // and shrinks the header and invoice sections to keep the layout compact.
            this.txtCantidadFol.Visible = false;
            this.txtCantidadDoc.Visible = false;
            this.txtCantidadArt.Visible = false;
            this.txtCantidadCom.Visible = false;
            this.txtCantidadCli.Visible = false;
            this.txtCantidadFec.Visible = false;
            this.txtCantidadSuc.Visible = false;
            this.txtCantidadEmp.Visible = false;
            this.txtCantidadGen.Visible = false;
            detail.Visible = false;
            lbllistaPrecio.Visible = false;
            lblClaseInv.Visible = false;
            lblTitArticulo.Visible = false;
            lblTitArtDescrip.Visible = false;
            lblCantidad.Visible = false;
            lblPrecioBase.Visible = false;
            lblTotImporte.Visible = false;
            textBox45.Visible = false;
            groupEncabezados.Height = .15f;

            this.groupFooterFolio.Visible = false;
            groupFactura.Height = .24f;

            this.lblGenTotalGlobal.Visible = false;

            if (_parametros[0] == "2")
            {
                // Re-shows the folio footer hidden a few lines above, so mode "2" still prints one
                // total line per folio.
                groupFooterFolio.Visible = true;
            }
        }

        // Chooses the amount source for every box: the purchase-detail subtotal, total and
        // transferred IVA when true, otherwise the prorated subtotal, cost, total and IVA fields.
        // detail_Format parses txtImporte, so this binding decides which amount goes into the tax
        // totals.
        if (informacionComoCXC)
        {
            this.txtSubTotalGlobalFol.DataField = "CompradetalleSubtotal";
            this.txtArtPrecioBase.DataField = "CompraDetallePrecioBase";
            this.txtImporte.DataField = "CompradetalleSubtotal";

            //Totales
            this.txtFolTotalGlobal.DataField = "CompradetalleTotal";
            this.txtSubTotalGlobalDoc.DataField = "CompradetalleSubtotal";
            this.txtDocTotalGlobal.DataField = "CompradetalleTotal";
            this.txtSubTotalGlobalArt.DataField = "CompradetalleSubtotal";
            this.txtArtTotalGlobal.DataField = "CompradetalleTotal";
            this.txtSubTotalGlobalCom.DataField = "CompradetalleSubtotal";
            this.txtComTotalGlobal.DataField = "CompradetalleTotal";
            this.txtSubTotalGlobalCli.DataField = "CompradetalleSubtotal";
            this.txtCliTotalGlobal.DataField = "CompradetalleTotal";
            this.txtSubTotalGlobalFec.DataField = "CompradetalleSubtotal";
            this.txtFecTotalGlobal.DataField = "CompradetalleTotal";
            this.txtSubTotalGlobalSuc.DataField = "CompradetalleSubtotal";
            this.txtSucTotalGlobal.DataField = "CompradetalleTotal";
            this.txtSubTotalGlobalEmp.DataField = "CompradetalleSubtotal";
            this.txtEmpTotalGlobal.DataField = "CompradetalleTotal";
            this.txtSubTotalGlobalGen.DataField = "CompradetalleSubtotal";
            this.txtGenTotalGlobal.DataField = "CompradetalleTotal";
            //Totales Iva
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
            txtSubTotalGlobalFol.DataField = "SubtotalProrra";
            txtArtPrecioBase.DataField = "Costo";
            txtImporte.DataField = "SubtotalProrra";

            //Totales
            txtFolTotalGlobal.DataField = "TotalProrra";
            txtSubTotalGlobalDoc.DataField = "SubtotalProrra";
            txtDocTotalGlobal.DataField = "TotalProrra";
            txtSubTotalGlobalArt.DataField = "SubtotalProrra";
            txtArtTotalGlobal.DataField = "TotalProrra";
            txtSubTotalGlobalCom.DataField = "SubtotalProrra";
            txtComTotalGlobal.DataField = "TotalProrra";
            txtSubTotalGlobalCli.DataField = "SubtotalProrra";
            txtCliTotalGlobal.DataField = "TotalProrra";
            txtSubTotalGlobalFec.DataField = "SubtotalProrra";
            txtFecTotalGlobal.DataField = "TotalProrra";
            txtSubTotalGlobalSuc.DataField = "SubtotalProrra";
            txtSucTotalGlobal.DataField = "TotalProrra";
            txtSubTotalGlobalEmp.DataField = "SubtotalProrra";
            txtEmpTotalGlobal.DataField = "TotalProrra";
            txtSubTotalGlobalGen.DataField = "SubtotalProrra";
            txtGenTotalGlobal.DataField = "TotalProrra";
            //Totales Iva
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
    /// Runs for each detail row after DataInitialize; it reads the current row's tax fields and the
    /// amount text already bound to txtImporte.
    /// </summary>
    private void detail_Format(object sender, System.EventArgs e)
    {
        // Compact rows use 0.135 height with textBox22 hidden; growing rows double to 0.28 and
        // show it.
        if (!detalleCrece)
        {
            detail.Height = 0.135f;
            textBox22.Visible = false;
        }
        else
        {
            detail.Height = 0.28f;
            textBox22.Visible = true;
        }

        string Letra = "";
        bool ExisteExento = false;
        bool ExisteSinIva = false;
        bool ExisteIva = false;
        bool ExisteIEPS = false;
        bool ExisteLocal = false;
        bool ExisteISR = false;
        bool ExisteIVARetenido = false;

        // Counted before any tax test, so rows with no taxes are counted too.
        contadorArt();

        //Existencia de letra exento
        if (IVATrasExento != 0)
        {
            ExisteExento = true;
            // decimal.Parse uses the current culture and throws FormatException on an empty
            // string; only the IVA and withheld-IVA branches test for empty text before parsing.
            sumaTotales(1, decimal.Parse(txtImporte.Text));
            ExistenTotales(1, true);
        }

        //Existencia de letra sin iva
        if (IVATasa0 != 0)
        {
            ExisteSinIva = true;
            sumaTotales(2, decimal.Parse(txtImporte.Text));
            ExistenTotales(2, true);
        }

        //Existencia de letra IVA trasladado
        if (IVATraslad != 0)
        {
            // Both the row amount and the IVA value itself accumulate, so a row of 100 with IVA 16
            // adds 100 to TotalesGravadoIva and 16 to TotalesPorcGravadoIva in every slot.
            ExisteIva = true;
            if (txtImporte.Text != "")
            {
                sumaTotales(3, decimal.Parse(txtImporte.Text));                
            }
            
            ExistenTotales(3, true);
            sumaPorcTotales(3, IVATraslad);
            PorcentagesTotales(3, IVATrasladT);
        }

        //Existencia de letra IEPS
        if (IEPSTraslad != 0)
        {
            ExisteIEPS = true;
            // A nonzero gas/diesel IEPS amount goes into TotalIepsGasDisel under position 8, in
            // addition to the row amount added under position 4.
            if (IepsGasDisel != 0)
                sumaTotales(8, IepsGasDisel);
            sumaTotales(4, decimal.Parse(txtImporte.Text));
            ExistenTotales(4, true);
            sumaPorcTotales(4, IEPSTraslad);
            PorcentagesTotales(4, IEPSTrasladT);
        }
        else
        {
            // The spaces added in the else branches are always replaced or trimmed away later, so
            // they never reach the printed letter.
            Letra += " ";
        }

        //Existencia de letra Impuesto local
        if (ImpuestoLocal != 0)
        {
            ExisteLocal = true;
            sumaTotales(5, decimal.Parse(txtImporte.Text));
            ExistenTotales(5, true);
            sumaPorcTotales(5, ImpuestoLocal);
            PorcentagesTotales(5, ImpuestoLocalT);
        }
        else
        {
            Letra += " ";
        }

        //Existencia de letra ISR Retenido
        if (ISRRetenido != 0)
        {
            ExisteISR = true;
            sumaTotales(6, decimal.Parse(txtImporte.Text));
            ExistenTotales(6, true);
            sumaPorcTotales(6, ISRRetenido);
            PorcentagesTotales(6, ISRRetenidoT);
        }
        else
        {
            Letra += " ";
        }

        //Existencia de letra IVA Retenido
        if (IVARetenido != 0)
        {
            ExisteIVARetenido = true;
            if (txtImporte.Text != "")
                sumaTotales(7, decimal.Parse(txtImporte.Text));
            ExistenTotales(7, true);
            sumaPorcTotales(7, IVARetenido);
            PorcentagesTotales(7, IVARetenidoT);
        }
        else
        {
            Letra += " ";
        }

        //Existencia de letra Descuento Global
        if (DescuentoGlobal != 0)
        {
            // The discount value is stored both as a running sum and as the current rate; no row
            // amount is added for the discount.
            ExistenTotales(8, true);
            sumaPorcTotales(8, DescuentoGlobal);
            PorcentagesTotales(8, DescuentoGlobal);
        }

        // Retentions set "R" first so that any of the general taxes tested afterwards can override
        // it with "G".
        if (ExisteISR)
        {
            Letra = "R";
        }
        if (ExisteIVARetenido)
        {
            Letra = "R";
        }

        // Exempt, zero-rate, IVA, IEPS and local tax all mark the row as "G", outranking a
        // retention.
        if (ExisteExento || ExisteSinIva || ExisteIva)
        {
            Letra = "G";
        }
        if (ExisteIEPS)
        {
            Letra = "G";
        }
        if (ExisteLocal)
        {
            Letra = "G";
        }

        // A "G" row prints no letter, so the printed letter is "R" only when withheld ISR or IVA
        // exists and none of the general taxes do; a row with no taxes prints nothing. Example:
        // only ISRRetenido nonzero gives "R"; adding IVATraslad gives "".
        if (Letra.Trim() == "G")
        {
            Letra = "";
        }

        // The kilos total box follows parameter 9 on every row.
        textBox43.Visible = _mostrarTotalesKilos;
        txtLetraImp.Text = Letra.Trim();
    }
}
}
