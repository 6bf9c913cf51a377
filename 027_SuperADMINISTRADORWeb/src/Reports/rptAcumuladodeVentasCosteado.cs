/*
 * Builds an ActiveReports sales report of accumulated sales with their cost, configured from a
 * positional string array of options. The constructor reads that array into string flags for page
 * breaks, grouping order and which parameter sections to hide. The group footer Format handlers
 * then consume those flags as the report engine renders each group. They set page breaks the first
 * time each footer formats, and they adjust the company and branch totals by twice the matching
 * concept amounts held in fields. The branch footer also derives average sale price, average cost
 * and their relative margin from the adjusted totals.
 */
using System;
using System.Collections.Generic;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptAcumuladodeVentasCosteado : ActiveReport
    {
        /// <summary>
        /// NHibernate session handed in by the caller; it is stored as given and not opened or
        /// closed here.
        /// </summary>
        ISession db;
        IList<ArticuloCostoVentaAcumulado> source;        
        private TextBox txtCostoFinal;
        private TextBox txtExistencia;
        private TextBox txtImporteInventario;
        private TextBox txtArticuloServicio;
        private TextBox textBox4;
        private TextBox textBox13;
        private TextBox textBox22;
        private TextBox textBox30;
        private TextBox textBox11;
        private TextBox textBox25;
        private TextBox txtImporteVentaNeta;
        private Picture imgCantidad;
        /// <summary>
        /// Page-break options are kept as text and read with bool.Parse, so each must hold "true"
        /// or "false" (any case) by the time its footer formats, or a FormatException is thrown.
        /// </summary>
        string saltoHojaEmpresa = string.Empty;
        string saltoHojaSucursal = string.Empty;
        string saltoHojaCuentaInventario = string.Empty;
        string saltoHojaLinea = string.Empty;
        string saltoHojaSubLinea = string.Empty;
        string saltoHojaCategoria = string.Empty;
        string saltoHojaArticuloServicio = string.Empty;
        //Para ocultar los totales de cuentainventario sucursal y empresa
        string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        /// <summary>
        /// Start as "true" and are switched to "false" by their footer handler, so the page-break
        /// assignment happens only on the first Format of each footer.
        /// </summary>
        string ImprimioFooterSubLinea = "true";
        string ImprimioFooterLinea = "true";
        string ImprimioFooterCuenta = "true";
        string ImprimioFooterCategoria = "true";
        string ImprimioFooterSucursal = "true";
        string ImprimioFooterEmpresa = "true";
        string ImprimioFooterConcepto = "true";
        //Para ordenamiento
        string ordenPrimero = string.Empty;
        /// <summary>
        /// Grouping codes taken from the options array; ordenDespues2 must be numeric because it is
        /// parsed with int.Parse.
        /// </summary>
        string ordenDespues1 = string.Empty;
        string ordenDespues2 = string.Empty;
        //Se saca el ordenamiento otra vez, para poder mostrar u ocultar los parameteros
        string OcultarEmpresa = "false";
        string OcultarSucursal = "false";
        string OcultarConceptoEntradaSalida = "false";
        string OcultarCuentaInventarios = "false";
        string OcultarVendedor = "false";
        string OcultarLineas = "false";
        string OcultarSubLineas = "false";
        string OcultarCategorias = "false";
        string OcultarSerieFolio = "false";
        //Quiere sin detalle de ningun lado
        string noIncluirSubtotales = string.Empty;
        string soloTotalesSinDetalle = "false";
        string hayNotasdeCredito = "false";
        int IdEmpresa = 0;
        int y = 0;

        //Para porcentajes
        string porcentajeSenalar = string.Empty;
        string ColorPorcentajeSenalar = string.Empty;
       

        //Variables para analisis compra venta
        private bool _imprimirAnalisis = false;

        //variables para mostrar los datos de compra venta cuando es por concepto
        private Double _conceptoCantidad = 0;
        private Double _conceptoImporte = 0;
        private Double _conceptoCosto = 0;
        private Double _conceptoUtilidad = 0;

        /// <summary>
        /// Company-level counterparts of the concept amounts, subtracted twice from the company
        /// footer totals.
        /// </summary>
        private Double _empConceptoCantidad = 0;
        private Double _empConceptoImporte = 0;
        private Double _empConceptoCosto = 0;
        private Double _empConceptoUtilidad = 0;
        /// <summary>
        /// Quantity taken away from the branch quantity when the analysis line is printed; at 0 the
        /// analysis total is left untouched.
        /// </summary>
        private decimal _cantidadRestarAnalisis = 0;

        int count = 0;
        int pos = 0;

        /// <summary>
        /// ParametrosExtras must have at least 15 entries (indexes 0 to 14), entry 14 must parse as
        /// a bool and entry 13 as an int, or construction throws.
        /// </summary>
        public rptAcumuladodeVentasCosteado(string[] ParametrosExtras, ISession db, int IdEmpresa)
        {
            this.db = db;

            InitializeComponent();

            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];

            // Entry 5 feeds both this flag and noIncluirSubtotales below, so the two always hold
            // the same text.
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];

            //Se saca el ordenamiento

            noIncluirSubtotales = ParametrosExtras[5];
            
            // With an empty entry 8, both percentage fields keep their empty defaults and entry 9
            // is not read.
            if (!string.IsNullOrEmpty(ParametrosExtras[8]))
            {
                porcentajeSenalar = ParametrosExtras[8];
                ColorPorcentajeSenalar = ParametrosExtras[9];
            }
            // Both fields get entry 11; when it is "1" OcultarSucursal keeps the text "1",
            // otherwise the next check overwrites it with "true".
            ordenPrimero = OcultarSucursal = ParametrosExtras[11];
            ordenDespues1 = ParametrosExtras[12];
            ordenDespues2 = ParametrosExtras[13];

            _imprimirAnalisis = bool.Parse(ParametrosExtras[14]);
            
            // Codes 8 and 9 mean totals only, with no detail rows; code 9 sets this again inside
            // the switch.
            if (ordenDespues2 == "8" || ordenDespues2 == "9")
            {
                soloTotalesSinDetalle = "true";
            }
            
            if (ordenPrimero != "1") {
                OcultarEmpresa = "true";
                OcultarSucursal = "true";
            }
            
            if (ordenDespues1 != "1")
            {
                OcultarCuentaInventarios = "true";
            }

            // Any code outside 1 to 9 matches no case and leaves every Ocultar flag at its default
            // "false". Case 2 hides sublines only by leaving OcultarSubLineas as initialised, i.e.
            // it stays "false". Cases 3 and 4 set identical flags.
            switch (int.Parse(ordenDespues2))
            {
                case 1:
                    OcultarLineas = "false";
                    OcultarSubLineas = "false";
                    OcultarCategorias = "true";
                    OcultarSerieFolio = "true";
                    OcultarVendedor = "true";
                    break;
                case 2:
                    OcultarVendedor = "true";
                    OcultarLineas = "true";
                    OcultarCategorias = "true";
                    OcultarSerieFolio = "true";
                    break;
                case 3:
                    OcultarCategorias = "false";
                    OcultarVendedor = "true";
                    OcultarLineas = "true";
                    OcultarSubLineas = "true";
                    OcultarSerieFolio = "true";
                    break;
                case 4:
                    OcultarCategorias = "false";
                    OcultarVendedor = "true";
                    OcultarLineas = "true";
                    OcultarSubLineas = "true";
                    OcultarSerieFolio = "true";
                    break;
                case 5:
                    OcultarVendedor = "false";
                    OcultarLineas = "false";
                    OcultarSubLineas = "false";
                    OcultarSerieFolio = "true";
                    OcultarCategorias = "true";
                    break;
                case 6:
                    OcultarVendedor = "false";
                    OcultarLineas = "true";
                    OcultarSubLineas = "true";
                    OcultarSerieFolio = "true";
                    break;
                case 7:
                case 8:
                    OcultarVendedor = "true";
                    OcultarLineas = "true";
                    OcultarSubLineas = "true";
                    OcultarCategorias = "true";
                    break;
                case 9:
                    OcultarLineas = "false";
                    OcultarSubLineas = "true";
                    OcultarCategorias = "true";
                    OcultarSerieFolio = "true";
                    OcultarVendedor = "true";
                    soloTotalesSinDetalle = "true";
                    break;
            }

              // Category, subline and line page breaks all follow entry 0, the same option used
              // for the article/service break.
              saltoHojaCategoria = ParametrosExtras[0];
              saltoHojaSubLinea = ParametrosExtras[0];
              saltoHojaLinea = ParametrosExtras[0];   

            
            this.IdEmpresa = IdEmpresa;
        }

        /// <summary>
        /// Company footer: on its first Format it may ask for a page break before the company
        /// group, then corrects the four company totals.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaEmpresa) && bool.Parse(ImprimioFooterEmpresa)) groupEmpresa.NewPage = NewPage.Before;

            //Se hace esto porque conceptos entrada y salida se esta imprimiendo con los valores positivos y si se salta el grupo por el cliente, seria un numero extraño
            ImprimioFooterEmpresa = "false";

            // Totals are reduced by twice the company concept values; e.g. a quantity of
            // "1,250.00" with _empConceptoCantidad 50 becomes 1250 - 100 = 1150, shown as
            // "1,150.00". Both Text and Value get the same formatted string.
            if (!string.IsNullOrEmpty(txtEmpresaCantidad.Text))
            {
                double EmpresaCantidad = (double.Parse(txtEmpresaCantidad.Text) - (_empConceptoCantidad * 2));
                double EmpresaImporteVenta = (double.Parse(txtEmpresaImporteVenta.Text) - (_empConceptoImporte * 2));
                double EmpresaCostoVenta = (double.Parse(txtEmpresaCostoVenta.Text) - (_empConceptoCosto * 2));
                double EmpresaUtilidad = (double.Parse(txtEmpresaUtilidad.Text) - (_empConceptoUtilidad * 2));

                txtEmpresaCantidad.Text = EmpresaCantidad.ToString("#,###,##0.00");
                txtEmpresaImporteVenta.Text = EmpresaImporteVenta.ToString("#,###,##0.00");
                txtEmpresaCostoVenta.Text = EmpresaCostoVenta.ToString("#,###,##0.00");
                txtEmpresaUtilidad.Text = EmpresaUtilidad.ToString("#,###,##0.00");

                txtEmpresaCantidad.Value = EmpresaCantidad.ToString("#,###,##0.00");
                txtEmpresaImporteVenta.Value = EmpresaImporteVenta.ToString("#,###,##0.00");
                txtEmpresaCostoVenta.Value = EmpresaCostoVenta.ToString("#,###,##0.00");
                txtEmpresaUtilidad.Value = EmpresaUtilidad.ToString("#,###,##0.00");
            }
        }

        /// <summary>
        /// Branch footer: sets a page break after the branch on its first Format, corrects the
        /// branch totals, then derives price averages and the optional analysis total.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaSucursal) && bool.Parse(ImprimioFooterSucursal)) groupFooterSucursal.NewPage = NewPage.After;

            //Se hace esto porque conceptos entrada y salida se esta imprimiendo con los valores positivos y si se salta el grupo por el cliente, seria un numero extraño
            ImprimioFooterSucursal = "false";

            // Same double-subtraction as the company footer, using the branch-level concept
            // values; an empty quantity box skips all of it, so PPV, PPC and the percentage keep
            // whatever they held before.
            if (!string.IsNullOrEmpty(txtSucursalCantidad.Text))
            {
                double SucursalCantidad = (double.Parse(txtSucursalCantidad.Text) - (_conceptoCantidad * 2));
                double SucursalImporte = (double.Parse(txtSucursalImporte.Text) - (_conceptoImporte * 2));
                double SucursalCosto = (double.Parse(txtSucursalCosto.Text) - (_conceptoCosto * 2));
                double SucursalUtilidad = (double.Parse(txtSucursalUtilidad.Text) - (_conceptoUtilidad * 2));

                txtSucursalCantidad.Text = SucursalCantidad.ToString("#,###,##0.00");
                txtSucursalImporte.Text = SucursalImporte.ToString("#,###,##0.00");
                txtSucursalCosto.Text = SucursalCosto.ToString("#,###,##0.00");
                txtSucursalUtilidad.Text = SucursalUtilidad.ToString("#,###,##0.00");

                txtSucursalCantidad.Value = SucursalCantidad.ToString("#,###,##0.00");
                txtSucursalImporte.Value = SucursalImporte.ToString("#,###,##0.00");
                txtSucursalCosto.Value = SucursalCosto.ToString("#,###,##0.00");
                txtSucursalUtilidad.Value = SucursalUtilidad.ToString("#,###,##0.00");

                // Averages per unit; a zero quantity leaves both at 0 to avoid dividing by zero.
                double PPV = 0;
                if (SucursalCantidad != 0)
                {
                    PPV = SucursalImporte / SucursalCantidad;
                }
                double PPC = 0;
                if (SucursalCantidad != 0)
                {
                    PPC = SucursalCosto / SucursalCantidad;
                }

                if (PPV != 0)
                {
                    txtPPV.Text = PPV.ToString("###,##0.00");
                }
                else
                {
                    txtPPV.Text = "0.00";
                }

                if (PPC != 0)
                {
                    txtPPC.Text = PPC.ToString("###,##0.00");
                }
                else
                {
                    txtPPC.Text = "0.00";
                }

                // Relative margin of average price over average cost, written as a plain ratio.
                // For example, importe 1000, costo 800 and cantidad 40 give PPV 25 and PPC 20, so
                // (25 - 20) / 20 = 0.25, shown as "0.25".
                if (PPC != 0)
                {
                    txtPPVPPCPorc.Text = (((PPV - PPC) / PPC)).ToString("#,##0.00");
                }
                else
                {
                    txtPPVPPCPorc.Text = "0.00";
                }
            }

            // Reads the already-formatted branch quantity back, stripping thousands commas before
            // decimal.Parse. For example, "1,150.00" minus 150.5 gives 999.5, truncated to 999 and
            // shown as "999". Because the format is "#,##", a result of 0 prints as an empty
            // string.
            if (_imprimirAnalisis && _cantidadRestarAnalisis != 0)
            {
                decimal cantidad = decimal.Parse(string.IsNullOrEmpty(txtSucursalCantidad.Text) ? "0" : txtSucursalCantidad.Text.Replace(",", ""));

                txtTotalesRestar.Text = Math.Truncate(cantidad - _cantidadRestarAnalisis).ToString("#,##");
            }

        }

        /// <summary>
        /// Inventory-account footer: only decides, on its first Format, whether the account group
        /// header starts a new page.
        /// </summary>
        private void groupFooterCuentaInventario_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaCuentaInventario) && bool.Parse(ImprimioFooterCuenta)) groupCuentaInventario.NewPage = NewPage.Before;
            //Se hace esto porque conceptos entrada y salida se esta imprimiendo con los valores positivos y si se salta el grupo por el cliente, seria un numero extraño
            ImprimioFooterCuenta = "false";
        }

        /// <summary>
        /// Category footer: on its first Format, sets its own NewPage to Before when the category
        /// break option is "true".
        /// </summary>
        private void groupFooterCategoria_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaCategoria) && bool.Parse(ImprimioFooterCategoria)) groupFooterCategoria.NewPage = NewPage.Before;
            //Se hace esto porque conceptos entrada y salida se esta imprimiendo con los valores positivos y si se salta el grupo por el cliente, seria un numero extraño
            ImprimioFooterCategoria = "false";
        }

        /// <summary>
        /// Line footer: same first-Format page-break rule, driven by the line break option copied
        /// from entry 0.
        /// </summary>
        private void groupFooterLinea_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaLinea) && bool.Parse(ImprimioFooterLinea)) groupFooterLinea.NewPage = NewPage.Before;
            //Se hace esto porque conceptos entrada y salida se esta imprimiendo con los valores positivos y si se salta el grupo por el cliente, seria un numero extraño
            ImprimioFooterLinea = "false";
        }

        /// <summary>
        /// Subline footer: same first-Format page-break rule. Later Formats leave NewPage as
        /// already set, because the flag is now "false".
        /// </summary>
        private void groupFooterSubLinea_Format(object sender, EventArgs e)
        {
            if (bool.Parse(saltoHojaSubLinea) && bool.Parse(ImprimioFooterSubLinea)) groupFooterSubLinea.NewPage = NewPage.Before;
            //Se hace esto porque conceptos entrada y salida se esta imprimiendo con los valores positivos y si se salta el grupo por el cliente, seria un numero extraño
            ImprimioFooterSubLinea = "false";
        }
    }
}
