/*
 * Drives a purchase-document verification report. When data is initialized, pipe-separated
 * parameters decide which group sections are visible, which field each group is keyed on, and
 * whether totals bind to raw or prorated fields. For each record, the FetchData handler copies
 * that row's tax amounts and rates into per-row fields and sets the detail band height. The detail
 * Format handler then reads those fields and feeds the twelve-slot accumulator arrays through the
 * helper methods. FetchData must run for a row before detail_Format, because detail_Format only
 * sees the values FetchData last stored.
 */
using System;

using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;

using System.Collections;
using System.Collections.Generic;
using VelleLio.Base.Utils;
using SuperADMINISTRADOR.Core;
using NHibernate;
using NHibernate.Transform;
using NHibernate.Stat;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosComprasTotalesSQL : DataDynamics.ActiveReports.ActiveReport
    {
        #region "metodos"
        /// <summary>
        /// Adds one to each of the 12 article counters; detail_Format calls it once per detail row,
        /// so after n rows every slot has grown by n.
        /// </summary>
        public void contadorArt() {
            for (int i = 0; i < 12; i++) {
                contArticulo[i] += 1;
            }
        }

        /// <summary>
        /// Adds Valor to all 12 slots of the accumulator chosen by Posicion: 1 exempt IVA, 2 zero
        /// rate, 3 IVA 16, 4 IEPS, 5 local tax, 6 ISR withheld, 7 IVA withheld, 8 gas/diesel IEPS.
        /// Any other Posicion changes nothing. Example: slots at 10.00, then sumaTotales(3, 2.50)
        /// leaves every TotalesGravadoIva slot at 12.50.
        /// </summary>
        public void sumaTotales(int Posicion, Decimal Valor) {
            int x;
            switch (Posicion) {
                case 1://Iva Exento
                    x = 0;
                    while (x < 12) {
                        TotalesExentoIva[x] = TotalesExentoIva[x] + Valor;
                        x++;
                    }
                    break;

                case 2://Tasa 0
                    x = 0;
                    while (x < 12) {
                        TotalesTasa0[x] = TotalesTasa0[x] + Valor;
                        x++;
                    }
                    break;

                case 3://Tasa 16
                    x = 0;
                    while (x < 12) {
                        TotalesGravadoIva[x] = TotalesGravadoIva[x] + Valor;
                        x++;
                    }
                    break;

                case 4://IEPS
                    x = 0;
                    while (x < 12) {
                        TotalesIEPS[x] = TotalesIEPS[x] + Valor;
                        x++;
                    }
                    break;

                case 5:
                    x = 0;
                    while (x < 12) {
                        TotalesImpuestoLocal[x] = TotalesImpuestoLocal[x] + Valor;
                        x++;
                    }
                    break;

                case 6:
                    x = 0;
                    while (x < 12) {
                        TotalesISRRetenido[x] = TotalesISRRetenido[x] + Valor;
                        x++;
                    }
                    break;

                case 7:
                    x = 0;
                    while (x < 12) {
                        TotalesIVARetenido[x] = TotalesIVARetenido[x] + Valor;
                        x++;
                    }
                    break;
                // In this method position 8 is the gas/diesel IEPS array, while in the three
                // methods below position 8 is the global discount.
                case 8:
                    x = 0;
                    while (x < 12) {
                        TotalIepsGasDisel[x] = TotalIepsGasDisel[x] + Valor;
                        x++;
                    }
                    break;
            }
        }

        /// <summary>
        /// Overwrites, rather than adds to, all 12 flags of the chosen presence array with Valor.
        /// Positions 1–7 match sumaTotales, and 8 sets the global-discount flags. Unknown positions
        /// are ignored. detail_Format only ever passes true, so once set a flag stays set for the
        /// rest of the run.
        /// </summary>
        public void ExistenTotales(int Posicion, bool Valor) {
            int x;
            switch (Posicion) {
                case 1://Iva Exento
                    x = 0;
                    while (x < 12) {
                        TotalExistExentoIva[x] = Valor;
                        x++;
                    }
                    break;

                case 2://Tasa 0
                    x = 0;
                    while (x < 12) {

                        TotalExistTasa0[x] = Valor;
                        x++;
                    }
                    break;

                case 3://Tasa 16
                    x = 0;
                    while (x < 12) {

                        TotalExistGravadoIva[x] = Valor;
                        x++;
                    }
                    break;

                case 4://IEPS
                    x = 0;
                    while (x < 12) {

                        TotalExistEIEPS[x] = Valor;
                        x++;
                    }
                    break;

                case 5:
                    x = 0;
                    while (x < 12) {

                        TotalExistImpuestoLocal[x] = Valor;
                        x++;
                    }
                    break;

                case 6:
                    x = 0;
                    while (x < 12) {

                        TotalExistISRRetenido[x] = Valor;
                        x++;
                    }
                    break;

                case 7:
                    x = 0;
                    while (x < 12) {

                        TotalExistIVARetenido[x] = Valor;
                        x++;
                    }
                    break;
                // Position 8 here is the global discount, not the gas/diesel IEPS used by
                // sumaTotales.
                case 8:
                    x = 0;
                    while (x < 12) {

                        TotalExistDescuentoGlobal[x] = Valor;
                        x++;
                    }
                    break;
            }
        }

        /// <summary>
        /// Adds Valor to all 12 slots of the running amount for positions 3–8. Positions 1 and 2
        /// (exempt and zero rate) have no case, so their amounts are never summed here.
        /// </summary>
        public void sumaPorcTotales(int Posicion, Decimal Valor) {
            int x;
            switch (Posicion) {

                case 3: //Tasa 16
                    x = 0;
                    while (x < 12) {
                        TotalesPorcGravadoIva[x] = TotalesPorcGravadoIva[x] + Valor;
                        x++;
                    }
                    break;

                case 4: //IEPS
                    x = 0;
                    while (x < 12) {
                        TotalesPorcIEPS[x] = TotalesPorcIEPS[x] + Valor;
                        x++;
                    }
                    break;

                case 5:
                    x = 0;
                    while (x < 12) {
                        TotalesPorcImpuestoLocal[x] = TotalesPorcImpuestoLocal[x] + Valor;
                        x++;
                    }
                    break;

                case 6:
                    x = 0;
                    while (x < 12) {
                        TotalesPorcISRRetenido[x] = TotalesPorcISRRetenido[x] + Valor;
                        x++;
                    }
                    break;

                case 7:
                    x = 0;
                    while (x < 12) {
                        TotalesPorcIVARetenido[x] = TotalesPorcIVARetenido[x] + Valor;
                        x++;
                    }
                    break;
                case 8:
                    x = 0;
                    while (x < 12) {
                        TotalesPorcDescuentoGlobal[x] = TotalesPorcDescuentoGlobal[x] + Valor;
                        x++;
                    }
                    break;
            }
        }

        /// <summary>
        /// Assigns the rate Valor to all 12 slots of the chosen array, replacing what was there.
        /// After a run, each slot therefore holds the rate of the last row that carried that tax.
        /// Positions 1, 2 and unknown values do nothing.
        /// </summary>
        public void PorcentagesTotales(int Posicion, Decimal Valor) {
            int x;
            switch (Posicion) {
                case 3: //Tasa 16
                    x = 0;
                    while (x < 12) {
                        PorcentageGravadoIva[x] = Valor;
                        x++;
                    }
                    break;

                case 4: //IEPS
                    x = 0;
                    while (x < 12) {
                        PorcentageIEPS[x] = Valor;
                        x++;
                    }
                    break;

                case 5:
                    x = 0;
                    while (x < 12) {
                        PorcentageImpuestoLocal[x] = Valor;
                        x++;
                    }
                    break;

                case 6:
                    x = 0;
                    while (x < 12) {
                        PorcentageISRRetenido[x] = Valor;
                        x++;
                    }
                    break;

                case 7:
                    x = 0;
                    while (x < 12) {
                        PorcentageIVARetenido[x] = Valor;
                        x++;
                    }
                    break;
                case 8:
                    x = 0;
                    while (x < 12) {
                        PorcentageDescuentoGlobal[x] = Valor;
                        x++;
                    }
                    break;
            }
        }
        #endregion

        #region "variables"

        /// <summary>
        /// Expression text built in DataInitialize. It begins with a single "=" and joins quoted
        /// labels with row fields, e.g. ="Documento: " + DocumentoClave.ToString("00") + ...
        /// </summary>
        String dateFieldgrupos = string.Empty;

        /// <summary>
        /// Set to true by FetchData when a row belongs to idEmpresa; nothing here sets it back to
        /// false.
        /// </summary>
        private bool EmpresaVisible = false;

        //Variable que indica que se imprimir informacion como CXC.
        private bool informacionComoCXC = false;

        /// <summary>
        /// Records whether FetchData gave the last row the tall (0.28) or the short (0.135) detail
        /// height.
        /// </summary>
        private bool detalleCrece = false;
        /// <summary>
        /// Company id from the constructor; FetchData hides the company group for rows of this
        /// company.
        /// </summary>
        private Int32 idEmpresa = 0;
        /// <summary>
        /// Parsed from parameter 9.
        /// </summary>
        private bool _mostrarTotalesKilos = false;
        /// <summary>
        /// Parsed from parameter 10; when true, every detail row gets the tall height.
        /// </summary>
        private bool mostrarDescripcionAdicionalRenglon = false;

        /// <summary>
        /// Twelve-slot accumulators. The helper methods always write all twelve slots at once, so
        /// within this code every slot of one array holds the same value.
        /// </summary>
        Decimal[] TotalesExentoIva = new decimal[12];
        Decimal[] TotalesTasa0 = new decimal[12];
        Decimal[] TotalesGravadoIva = new decimal[12];
        Decimal[] TotalesIEPS = new decimal[12];
        Decimal[] TotalesImpuestoLocal = new decimal[12];
        Decimal[] TotalesISRRetenido = new decimal[12];
        Decimal[] TotalesIVARetenido = new decimal[12];
        Decimal[] TotalIepsGasDisel = new decimal[12];

        /// <summary>
        /// Presence flags, turned on for all slots once any row carries that tax or discount.
        /// </summary>
        Boolean[] TotalExistExentoIva = new bool[12];
        Boolean[] TotalExistTasa0 = new bool[12];
        Boolean[] TotalExistGravadoIva = new bool[12];
        Boolean[] TotalExistEIEPS = new bool[12];
        Boolean[] TotalExistImpuestoLocal = new bool[12];
        Boolean[] TotalExistISRRetenido = new bool[12];
        Boolean[] TotalExistIVARetenido = new bool[12];
        Boolean[] TotalExistDescuentoGlobal = new bool[12];


        /// <summary>
        /// Running sums of amounts, grown by sumaPorcTotales.
        /// </summary>
        Decimal[] TotalesPorcGravadoIva = new decimal[12];
        Decimal[] TotalesPorcIEPS = new decimal[12];
        Decimal[] TotalesPorcImpuestoLocal = new decimal[12];
        Decimal[] TotalesPorcISRRetenido = new decimal[12];
        Decimal[] TotalesPorcIVARetenido = new decimal[12];
        Decimal[] TotalesPorcDescuentoGlobal = new decimal[12];

        /// <summary>
        /// Last rate seen per tax, written by PorcentagesTotales.
        /// </summary>
        Decimal[] PorcentageGravadoIva = new decimal[12];
        Decimal[] PorcentageIEPS = new decimal[12];
        Decimal[] PorcentageImpuestoLocal = new decimal[12];
        Decimal[] PorcentageISRRetenido = new decimal[12];
        Decimal[] PorcentageIVARetenido = new decimal[12];
        Decimal[] PorcentageDescuentoGlobal = new decimal[12];



        /// <summary>
        /// Per-row values copied from the current record by FetchData. Each pair is an amount and
        /// its rate (the name ending in T).
        /// </summary>
        Decimal IVATraslad = 0;
        Decimal IVATrasladT = 0;
        Decimal IVATrasExento = 0;
        Decimal IVATrasExentoT = 0;
        Decimal IVATasa0 = 0;
        Decimal IVATasa0T = 0;
        Decimal IEPSTraslad = 0;
        Decimal IEPSTrasladT = 0;
        Decimal ImpuestoLocal = 0;
        Decimal ImpuestoLocalT = 0;
        Decimal ISRRetenido = 0;
        Decimal ISRRetenidoT = 0;
        Decimal IVARetenido = 0;
        Decimal IVARetenidoT = 0;

        /// <summary>
        /// DescuentoGlobal is loaded by FetchData; IepsGasDisel is read by detail_Format to feed
        /// sumaTotales(8).
        /// </summary>
        Decimal DescuentoGlobal = 0;
        Decimal IepsGasDisel = 0;

        /// <summary>
        /// contArticulo grows once per detail row. _i is the index of the next record FetchData
        /// reads; contador counts records read, so it advances together with _i.
        /// </summary>
        int[] contArticulo = new int[12];
        private int _i = 0;
        int contador = 0;


        /// <summary>
        /// Created lazily on the first FetchData call from the property names in _propiedades, then
        /// reused.
        /// </summary>
        dynamic _objetoComision = null;

        /// <summary>
        /// Property names passed to Tools.CreateClassDynamic when building _objetoComision.
        /// </summary>
        string[] _propiedades = { "ClaveComisionista", "LineaImpresion", "TipoComision", "ImporteComision", "PorcentajeComision", "ComisionistaLinea" };

        #endregion

        /// <summary>
        /// Splits extraParametros on '|'. The handlers use index 0 for detail mode, 2 for the
        /// grouping key and 3 for company/branch grouping; indexes 8–10 are parsed here. bool.Parse
        /// accepts only "True" or "False" (any case), so other text throws FormatException, and
        /// fewer than eleven parts throws IndexOutOfRangeException.
        /// </summary>
        public rptVerificadorDocumentosComprasTotalesSQL(string extraParametros, ISession db, Int32 idEmpresa)
        {
            this.db = db;
            InitializeComponent();
            this.idEmpresa = idEmpresa;

            _parametros = extraParametros.Split('|');
            // Chooses in DataInitialize between raw purchase totals and prorated totals for every
            // group level.
            informacionComoCXC = bool.Parse(_parametros[8]);  //Indica que se trae la informacion como cuentas por cobrar.
            _mostrarTotalesKilos = bool.Parse(_parametros[9]);
            mostrarDescripcionAdicionalRenglon = bool.Parse(_parametros[10]);
        }

        /// <summary>
        /// Only runs InitializeComponent. The parameter fields keep their defaults and idEmpresa
        /// stays 0.
        /// </summary>
        public rptVerificadorDocumentosComprasTotalesSQL()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets grouping and bindings before records flow. Parameter 3 is compared exactly with
        /// "ninguno " including the trailing space, so any other text, even "ninguno" without the
        /// space, turns on the company and branch groups.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, System.EventArgs e)
        {
            Boolean ayudaDataField = false;
            if (_parametros[3] != "ninguno ")
            {
                this.groupEmpresa.Visible = true;
                this.groupEmpresa.DataField = "EmpresaClave";
                this.footerEmpresa.Visible = true;
                this.groupSucursal.Visible = true;
                this.groupSucursal.DataField = "SucursalClave";
                this.footerSucursal.Visible = true;

                // This text already starts with "=", so the document part appended next leaves it
                // out; in the else branch the document part supplies the "=" itself.
                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";

                ayudaDataField = true;
            }
            else
            {
                this.groupEmpresa.DataField = "";

                this.groupSucursal.DataField = "";
            }
            if (ayudaDataField == true)
            {
                dateFieldgrupos += "\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
            }
            else
            {
                dateFieldgrupos += "=\"Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + CompraSerie +\" Folio: \" + CompraFolio";
            }
            // Parameter 2 is trimmed and picks the grouping. "ninguno" hides the company and
            // branch groups even if they were switched on above, and unmatched values change
            // nothing. Example: parameter 3 "ninguno " and parameter 2 "cd.Compra.FechaEmision"
            // turn on the folio and date groups and end the expression with + " Fecha: " +
            // CompraFecha.ToString("dd/MM/yyyy").
            switch (_parametros[2].ToString().Trim())
            {
                case "ninguno":
                    this.groupEmpresa.Visible = false;
                    this.groupEmpresa.DataField = "";
                    this.groupSucursal.Visible = false;
                    this.groupSucursal.DataField = "";
                    break;

                case "1":
                    this.groupHeaderDocumento.Visible = true;
                    this.groupHeaderDocumento.DataField = "DocumentoClave";
                    this.groupFooterDocumento.Visible = true;
                    this.groupHeaderFolio.Visible = true;
                    this.groupHeaderFolio.DataField = "CompraFolio";
                    this.groupFooterFolio.Visible = true;

                    // The appended expression prints "Cancelado" when CompraEstado renders as
                    // "False", and "Activo" otherwise.
                    dateFieldgrupos += "+ \" Estado: \" + (CompraEstado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";

                    break;

                case "cd.Compra.FechaEmision":
                    this.groupHeaderFolio.Visible = true;
                    this.groupHeaderFolio.DataField = "CompraFolio";
                    this.groupFooterFolio.Visible = true;
                    this.groupHeaderFecha.Visible = true;
                    this.groupHeaderFecha.DataField = "CompraFecha";
                    this.groupFooterFecha.Visible = true;

                    dateFieldgrupos += "+ \" Fecha: \" + CompraFecha.ToString(\"dd/MM/yyyy\")";

                    break;

                case "cd.Compra.Proveedor.Clave":
                    this.groupHeaderFolio.Visible = true;
                    this.groupHeaderFolio.DataField = "CompraFolio";
                    this.groupFooterFolio.Visible = true;
                    this.groupHeaderCliente.Visible = true;
                    this.groupHeaderCliente.DataField = "CompraProveedorClave";
                    this.groupFooterCliente.Visible = true;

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
            // Parameter 0 sets the detail mode. "1" shows detail rows. "2" hides them but keeps
            // the folio footer. Anything else hides both. Every value other than "1" also hides
            // the two labels and shrinks groupFactura to 0.24.
            if (_parametros[0] == "1")
            {
                this.detail.Visible = true;
            }
            else
            {
                this.detail.Visible = false;
                this.lbllistaPrecio.Visible = false;
                this.lblClaseInv.Visible = false;
                this.groupFooterFolio.Visible = false;
                this.groupFactura.Height = 0.24F;

                if (_parametros[0] == "2")
                {
                    this.groupFooterFolio.Visible = true;
                }
            }

            // Each group level's textboxes (Fol, Doc, Art, Com, Cli, Fec, Suc, Emp, Gen) bind to
            // the same fields. With the CXC flag they use the raw detail subtotal, purchase total
            // and transferred IVA; without it they use the prorated subtotal, total and IVA.
            if (informacionComoCXC)
            {
                this.txtSubTotalGlobalFol.DataField = "CompradetalleSubtotal";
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
                this.txtSubTotalGlobalFol.DataField = "SubtotalProrra";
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
        /// Runs per detail row, after FetchData has stored that row's values. It counts the row,
        /// then for each nonzero tax marks presence and, from IVA 16 on, adds the amount and
        /// records the rate; exempt and zero-rate amounts only set flags. Example: IVATraslad 16.00
        /// with IVATrasladT 0.16 sets the IVA 16 flags, grows every TotalesPorcGravadoIva slot by
        /// 16.00 and sets every PorcentageGravadoIva slot to 0.16.
        /// </summary>
        private void detail_Format(object sender, System.EventArgs e)
        {
            String dominioSAT = "";
            Boolean existeIvaExento = false;
            Boolean existeIvaTasa0 = false;
            Boolean existeIevaTasa16 = false;
            Boolean existeIeps = false;
            Boolean existeImpLocal = false;
            Boolean existeISRRetenido = false;
            Boolean existeIVARetenido = false;
            contadorArt();
            if (IVATrasExento != 0)
            {
                existeIvaExento = true;
                ExistenTotales(1, true);
            }
            if (IVATasa0 != 0)
            {
                existeIvaTasa0 = true;
                ExistenTotales(2, true);
            }
            if (IVATraslad != 0)
            {
                existeIevaTasa16 = true;
                ExistenTotales(3, true);
                sumaPorcTotales(3, IVATraslad);
                PorcentagesTotales(3, IVATrasladT);
            }
            if (IEPSTraslad != 0)
            {
                existeIeps = true;
                // The gas/diesel IEPS is summed only when the row also has IEPS.
                if (IepsGasDisel != 0) sumaTotales(8, IepsGasDisel);
                ExistenTotales(4, true);
                sumaPorcTotales(4, IEPSTraslad);
                PorcentagesTotales(4, IEPSTrasladT);
            }
            else
            {
                // Each absent IEPS, local tax, ISR withheld or IVA withheld adds one space. With
                // none of the four present, the string ends as four spaces.
                dominioSAT = dominioSAT + " ";
            }
            if (ImpuestoLocal != 0)
            {
                existeImpLocal = true;
                ExistenTotales(5, true);
                sumaPorcTotales(5, ImpuestoLocal);
                PorcentagesTotales(5, ImpuestoLocalT);
            }
            else
            {
                dominioSAT = dominioSAT + " ";
            }
            if (ISRRetenido != 0)
            {
                existeISRRetenido = true;
                ExistenTotales(6, true);
                sumaPorcTotales(6, ISRRetenido);
                PorcentagesTotales(6, ISRRetenidoT);
            }
            else
            {
                dominioSAT = dominioSAT + " ";
            }
            if (IVARetenido != 0)
            {
                existeIVARetenido = true;
                ExistenTotales(7, true);
                sumaPorcTotales(7, IVARetenido);
                PorcentagesTotales(7, IVARetenidoT);
            }
            else
            {
                dominioSAT = dominioSAT + " ";
            }
            if (DescuentoGlobal != 0)
            {
                ExistenTotales(8, true);
                sumaPorcTotales(8, DescuentoGlobal);
                // The discount value is used both as the amount added to the running sum and as
                // the stored percentage.
                PorcentagesTotales(8, DescuentoGlobal);
            }

            // The checks run in order and later ones win. A withholding gives "R", and any exempt,
            // zero-rate, 16%, IEPS or local tax replaces it with "G". Example: ISR withheld plus
            // IVA 16 goes from "R" to "G".
            if (existeISRRetenido){
                    dominioSAT = "R";
            }
            if (existeIVARetenido){
                    dominioSAT = "R";
            }   

            if (existeIvaExento || existeIvaTasa0 || existeIevaTasa16){
                dominioSAT = "G";
            }
            if (existeIeps){
                dominioSAT = "G";
            } 
            if (existeImpLocal){
                dominioSAT = "G";
            }

            // A "G" result becomes an empty string, while "R" and space-only results stay.
            // dominioSAT is local, so its value lasts only for this call.
            if (dominioSAT.Trim() == "G")
                dominioSAT = "";
        }

        /// <summary>
        /// Reads the element at _i from the DataSource list, cast to
        /// IList&lt;RptCompraVerificadorEnt&gt;; another source type throws InvalidCastException.
        /// Each call that finds a record advances _i by one, so the nth call reads the nth element.
        /// Once _i reaches the count, calls change nothing.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            int cont;
            if (_objetoComision == null) {
                _objetoComision = Tools.CreateClassDynamic(_propiedades, "ComisionDetalle");
            }
            cont = ((IList<RptCompraVerificadorEnt>)((ActiveReport)sender).DataSource).Count;
            if (_i < cont)
            {
                ArrayList mArr = new ArrayList();
                RptCompraVerificadorEnt fac = ((IList<RptCompraVerificadorEnt>)((ActiveReport)sender).DataSource)[_i];
                // Hides the company group for the constructor's company. For other companies it
                // shows the group only when parameter 3 is not exactly "ninguno ".
                if (idEmpresa == fac.IdEmpresa)
                {
                    this.groupEmpresa.Visible = false;
                    EmpresaVisible = true;
                    
                }
                else
                {
                    if (_parametros[3] != "ninguno ")
                    {
                        this.groupEmpresa.Visible = true;   
                    }
                    
                }
                // Zeroes each amount and rate, then reloads it by turning the record value into
                // text and back with decimal.Parse, which reads it in the current culture.
                // DescuentoGlobal is not zeroed first and is simply overwritten.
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
                IVATrasExento = decimal.Parse(fac.IVATrasladadoExento.ToString());
                IVATrasExentoT = decimal.Parse(fac.IVATrasladadoExentoTasa.ToString());
                IVATasa0 = decimal.Parse(fac.IVATasa0.ToString());
                IVATasa0T = decimal.Parse(fac.IVATasa0Tasa.ToString());
                IVATraslad = decimal.Parse(fac.IVATrasladado.ToString());
                IVATrasladT = decimal.Parse(fac.IVATrasladadoTasa.ToString());
                IEPSTraslad = decimal.Parse(fac.IEPSTrasladado.ToString());
                IEPSTrasladT = decimal.Parse(fac.IEPSTrasladadoTasa.ToString());
                ImpuestoLocal = decimal.Parse(fac.ImpuestoLocal.ToString());
                ImpuestoLocalT = decimal.Parse(fac.ImpuestoLocalTasa.ToString());
                ISRRetenido = decimal.Parse(fac.ISRRetenido.ToString());
                ISRRetenidoT = decimal.Parse(fac.ISRRetenidoTasa.ToString());
                IVARetenido = decimal.Parse(fac.IVARetenido.ToString());
                IVARetenidoT = decimal.Parse(fac.IVARetenidoTasa.ToString());
                DescuentoGlobal = decimal.Parse(fac.DescuentoGlobal.ToString());

                //Condicional para que el detalle de la factura crezca segun el cliente indique.
                if ((fac.CuentaContable != null ? fac.CuentaContable.ToString().Trim() != "" : false) || mostrarDescripcionAdicionalRenglon == true){
                    // Uses the tall 0.28 height when CuentaContable has non-blank text or the
                    // extra-description option is on; a null CuentaContable counts as blank.
                    this.detail.Height = 0.28F;
                    detalleCrece = true;
                }
                else{
                    this.detail.Height = 0.135F;
                    detalleCrece = false;
                }

                contador += 1;

                _i += 1;
            }
        }

        /// <summary>
        /// Does nothing per format; groupFactura's height is set once in DataInitialize.
        /// </summary>
        private void groupFactura_Format(object sender, System.EventArgs e)
        {

        }
    }
}
