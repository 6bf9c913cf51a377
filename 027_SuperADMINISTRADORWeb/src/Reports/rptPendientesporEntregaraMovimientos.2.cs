/*
 * Defines the event logic of an ActiveReports report that lists movements still pending delivery.
 * The constructor reads page-break and highlight options from a string array. FetchData walks the
 * data source, which must be a list of ArticuloCostoVentaPendientesEntregarMovimientos, one row
 * per call, using the counter y. For each row it shows or hides the company header and may recolor
 * the detail text boxes through PintarControlesdeColores. The group-footer Format handlers set
 * page breaks from the "true"/"false" strings kept in the fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using SuperADMINISTRADOR.Core;
using NHibernate;
namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptPendientesporEntregaraMovimientos : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// ParametrosExtras needs at least nine entries, because index 8 is always read. It needs a
        /// tenth entry when index 8 is not empty. Indexes 0 to 3 and 5 must later parse with
        /// bool.Parse when their footers format, so they must hold "true" or "false".
        /// </summary>
        public rptPendientesporEntregaraMovimientos(string [] ParametrosExtras, ISession db, int IdEmpresa)
        {
            this.db = db;
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            _IdEmpresa = IdEmpresa;
            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            noIncluirSubtotales = ParametrosExtras[5];
            // Highlight ranges and their colors are only set up when a range spec is given.
            // Otherwise porcentajeSenalar stays empty and FetchData does no recoloring.
            if (!string.IsNullOrEmpty(ParametrosExtras[8]))
            {
                porcentajeSenalar = ParametrosExtras[8];
                ColorPorcentajeSenalar = ParametrosExtras[9];
            }
            //Aqui se le asigna las variables ,estos valores ya se encuentran ocultados en el reporte
            saltoHojaSubLinea = ParametrosExtras[0];
            // The line and subline page breaks reuse index 0, the same value as
            // saltoHojaArticuloServicio.
            saltoHojaLinea = ParametrosExtras[0];
            _IdEmpresa = IdEmpresa;
        }
        /// <summary>
        /// The first time this footer formats, and only if both strings are "true", the company
        /// header is set to start a new page. Setting ImprimioFooterEmpresa to "false" means later
        /// calls leave NewPage as it already is.
        /// </summary>
        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {
            if (bool.Parse(saltoHojaEmpresa) && bool.Parse(ImprimioFooterEmpresa))
                groupHeaderEmpresa.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            //asignacion de variable
            ImprimioFooterEmpresa = "false";
        }
        /// <summary>
        /// Follows the same once-only pattern as the company footer, but sets the break after the
        /// branch footer itself.
        /// </summary>
        private void groupFooterSucursal_Format(object sender, System.EventArgs e)
        {

            if (bool.Parse(saltoHojaSucursal) && bool.Parse(ImprimioFooterSucursal))
                groupFooterSucursal.NewPage = DataDynamics.ActiveReports.NewPage.After;
            ImprimioFooterSucursal = "false";
            // Only runs when the branch quantity subtotal has text. double.Parse throws if any of
            // the three boxes holds non-numeric text. A zero quantity gives Infinity or NaN
            // instead of an exception.
            if (!string.IsNullOrEmpty(txtCantidadPedidaS.Text))
            {
                double Cantidad = double.Parse(txtCantidadPedidaS.Text);
                double Venta = double.Parse(txtImporteVentaS.Text);
                double Costo = double.Parse(txtCostoVentaS.Text);
                double ImporteVenta = Venta / Cantidad;
                double ImporteCosto = Costo / Cantidad;
            }
            
        }

        /// <summary>
        /// Uses the same once-only break logic for the inventory account, placing the break before
        /// its header.
        /// </summary>
        private void groupFooterCuentaInventario_Format(object sender, System.EventArgs e)
        {
            if (bool.Parse(saltoHojaCuentaInventario) && bool.Parse(ImprimioFooterCuenta))
                groupHeaderCuentaInventario.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            //asignacion de variable
            ImprimioFooterCuenta = "false";
        }

        private void groupFooterLinea_Format(object sender, System.EventArgs e)
        {
            if (bool.Parse(saltoHojaLinea) && bool.Parse(ImprimioFooterLinea))
                groupFooterLinea.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            //asignacion de variable

            ImprimioFooterLinea = "false";
        }

        /// <summary>
        /// Once saltoHojaSubLinea (index 0) is "true", the first subline footer to format gets a
        /// break before it.
        /// </summary>
        private void groupFooterSubLinea_Format(object sender, System.EventArgs e)
        {
            if (bool.Parse(saltoHojaSubLinea) && bool.Parse(ImprimioFooterSubLinea))
                groupFooterSubLinea.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            //asignacion de variable
            ImprimioFooterSubLinea = "false";
        }

        /// <summary>
        /// Reads and clears the same SubLinea flags as groupFooterSubLinea_Format. Whichever of the
        /// two handlers formats first uses up the flag.
        /// </summary>
        private void groupFooterCategoria_Format(object sender, System.EventArgs e)
        {
            if (bool.Parse(saltoHojaSubLinea) && bool.Parse(ImprimioFooterSubLinea))
                groupFooterSubLinea.NewPage = DataDynamics.ActiveReports.NewPage.Before;
            //asignacion de variable
            ImprimioFooterSubLinea = "false";
        }

        /// <summary>
        /// The page-break options are kept as strings and are parsed on every footer Format call.
        /// An empty value makes bool.Parse throw.
        /// </summary>
        private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaLinea = string.Empty;
        private string saltoHojaSubLinea = string.Empty;
        private string saltoHojaCategoria = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;

        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        /// <summary>
        /// The "true" values mark that a footer's page break has not been applied yet. Each handler
        /// flips its flag to "false" after its first run.
        /// </summary>
        private string ImprimioFooterCategoria = "true";
        private string ImprimioFooterSubLinea = "true";
        private string ImprimioFooterLinea = "true";
        private string ImprimioFooterCuenta = "true";
        private string ImprimioFooterSucursal = "true";
        private string ImprimioFooterEmpresa = "true";
        private string noIncluirSubtotales = string.Empty;
        /// <summary>
        /// Company id from the caller. Rows whose IdEmpresa matches it have the company header
        /// hidden.
        /// </summary>
        private int _IdEmpresa = 0;
        /// <summary>
        /// Row cursor for FetchData. It advances by one on every fetch, including calls past the
        /// end of the list.
        /// </summary>
        private int y = 0;
        /// <summary>
        /// Both specs are underscore-separated and are paired by position. For example,
        /// "&lt;10_10-20_20" goes with "Rojo_Naranja_Verde".
        /// </summary>
        private string porcentajeSenalar = string.Empty;
        private string ColorPorcentajeSenalar = string.Empty;

        private void rptPendientesporEntregaraMovimientos_FetchData(object sender, DataDynamics.ActiveReports.ActiveReport.FetchEventArgs eArgs)
        {
            // The cast throws if DataSource is not an IList of this entity type. The row is read
            // through dynamic, so IdEmpresa and Porcentaje are resolved at run time.
            if (y < ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ArticuloCostoVentaPendientesEntregarMovimientos>)this.DataSource).Count)
            {
                dynamic dr = ((System.Collections.Generic.IList<SuperADMINISTRADOR.Core.ArticuloCostoVentaPendientesEntregarMovimientos>)this.DataSource)[y];
                // Visibility is decided again for every fetched row, from that row's company.
                if (_IdEmpresa == dr.IdEmpresa)
                    groupHeaderEmpresa.Visible = false;
                else
                    groupHeaderEmpresa.Visible = true;
                if (!string.IsNullOrEmpty(porcentajeSenalar))
                {
                    // Both specs are split again on every fetch. SetValue below only rewrites this
                    // local array, so the trimmed prefixes never carry over to the next row.
                    // Colores needs at least as many entries as Porcentajes.
                    string[] Porcentajes = porcentajeSenalar.Split('_');
                    string[] Colores = ColorPorcentajeSenalar.Split('_');
                    for (int i = 0; i <= Porcentajes.Length - 1; i++)
                    {
                        decimal limiteSuperior;
                        decimal limiteInferior;
                        Color Pintar = new Color();
                        // Blue is used when the color name is empty or matches none of the cases.
                        Pintar = Color.Blue;
                        if (!string.IsNullOrEmpty(Colores.GetValue(i).ToString()))
                        {
                            switch (Colores.GetValue(i).ToString())
                            {
                                case "Azul":
                                    Pintar = Color.Blue;
                                    break;
                                case "Rojo":
                                    Pintar = Color.Red;
                                    break;
                                case "Verde":
                                    Pintar = Color.Green;
                                    break;
                                case "Naranja":
                                    Pintar = Color.Orange;
                                    break;
                                case "Negro":
                                    Pintar = Color.Black;
                                    break;
                                case "Olivo":
                                    Pintar = Color.Olive;
                                    break;
                                case "Limon":
                                    Pintar = Color.YellowGreen;
                                    break;
                                case "Oro":
                                    Pintar = Color.Gold;
                                    break;
                                case "VerdeAmarillo":
                                    Pintar = Color.GreenYellow;
                                    break;
                            }
                        }
                       
                        if (!string.IsNullOrEmpty(Porcentajes.GetValue(i).ToString()))
                        {
                            bool Igual = false;
                            bool Mayor = false;
                            bool Negativo = false;
                            // A leading "-" marks a negative lower bound. It is stripped here and
                            // reapplied after parsing, so "-5-10" becomes the range [-5, 10].
                            if (Porcentajes.GetValue(i).ToString().Substring(0, 1) == "-")
                            {
                                Negativo = true;
                                Porcentajes.SetValue(Porcentajes.GetValue(i).ToString().Substring(1, Porcentajes.GetValue(i).ToString().Length - 1), i);
                            }
                            // "<" followed by a digit means an upper bound only. For example,
                            // "<10" becomes "10" and later the range [-9999, 10].
                            if (Porcentajes.GetValue(i).ToString().Substring(0, 1) == "<" && char.IsDigit(Porcentajes.GetValue(i).ToString().Substring(1, 1), 0))
                            {
                                Mayor = true;
                                Porcentajes.SetValue(Porcentajes.GetValue(i).ToString().Substring(1, Porcentajes.GetValue(i).ToString().Length - 1), i);
                            }
                            if (Porcentajes.GetValue(i).ToString().Length >= 2)
                            {
                                // "<=5" fails the digit test above because its second character is
                                // "=". Here it is caught as Igual and trimmed to "5".
                                if (Porcentajes.GetValue(i).ToString().Substring(0, 2) == "<=")
                                {
                                    Igual = true;
                                    Porcentajes.SetValue(Porcentajes.GetValue(i).ToString().Substring(2, Porcentajes.GetValue(i).ToString().Length - 2), i);
                                }
                            }
                            // A remaining "-" means a lower-upper pair. For example, "10-20" gives
                            // limiteInferior 10 and limiteSuperior 20. If the text does not start
                            // with a digit, the lower bound is 0.
                            if (Porcentajes.GetValue(i).ToString().IndexOf('-') >= 0)
                            {
                                if (char.IsDigit(Porcentajes.GetValue(i).ToString().Substring(0, 1), 0))
                                {
                                    limiteInferior = decimal.Parse(Porcentajes.GetValue(i).ToString().Split('-')[0]);
                                }
                                else
                                {
                                    limiteInferior = 0;
                                }
                                if (Negativo)
                                {
                                    limiteInferior = limiteInferior * -1;
                                }
                                limiteSuperior = decimal.Parse(Porcentajes.GetValue(i).ToString().Split('-')[1]);
                            }
                            else if (Mayor)
                            {
                                limiteInferior = -9999;
                                limiteSuperior = decimal.Parse(Porcentajes.GetValue(i).ToString());
                            }
                            else if (Igual)
                            {
                                limiteInferior = -9999;
                                // The tiny addition keeps the value itself inside the range. For
                                // example, "<=5" gives [-9999, 5.000001].
                                limiteSuperior = decimal.Parse(Porcentajes.GetValue(i).ToString()) + 0.000001M;
                            }
                            else
                            {
                                // A plain number is a lower bound with no real cap. For example,
                                // "20" gives [20, 9999].
                                if (char.IsDigit(Porcentajes.GetValue(i).ToString().Substring(0, 1), 0))
                                {
                                    limiteInferior = decimal.Parse(Porcentajes.GetValue(i).ToString());
                                }
                                else
                                {
                                    limiteInferior = 0;
                                }
                                limiteSuperior = 9999;
                            }

                            // The first range containing the row's Porcentaje wins, and later
                            // specs are skipped. Both bounds are inclusive, so with "<10_10-20" a
                            // value of 10 takes the first color.
                            if (PintarControlesdeColores(dr, Pintar, limiteInferior, limiteSuperior))
                            {
                                break;
                            }
                        }
                             
                    }
                }
               }
            y = y + 1;
        }

        /// <summary>
        /// The detail text boxes are shared by all rows. A miss resets them to black so a color
        /// from an earlier row does not linger. If a row matches no range, every check resets it,
        /// so it ends black.
        /// </summary>
        private bool PintarControlesdeColores(dynamic entidad, Color pintar, decimal p1, decimal p2)
        {
            // Inclusive range test on the row's Porcentaje against p1 (lower bound) and p2 (upper
            // bound).
            if (entidad.Porcentaje >= p1 && entidad.Porcentaje <= p2)
            {
                txtSerieFolio.ForeColor = pintar;
                txtFechaFactura.ForeColor = pintar;
                txtUnidadMedida.ForeColor = pintar;
                txtCantidadPedidaRemision.ForeColor = pintar;
                txtCantidadPedidaRemision.ForeColor = pintar;
                txtCostoVentaRemision.ForeColor = pintar;
                txtImporteCostoRemision.ForeColor = pintar;
                txtPrecioVentaRemision.ForeColor = pintar;
                txtImporteVentaRemision.ForeColor = pintar;
                txtutilidadoPerdidaRemision.ForeColor = pintar;
                txtPorcentajeRemision.ForeColor = pintar;
                return true;
            }
            else
            {
                txtSerieFolio.ForeColor = System.Drawing.Color.Black;
                txtFechaFactura.ForeColor = System.Drawing.Color.Black;
                txtUnidadMedida.ForeColor = System.Drawing.Color.Black;
                txtCantidadPedidaRemision.ForeColor = System.Drawing.Color.Black;
                txtCantidadPedidaRemision.ForeColor = System.Drawing.Color.Black;
                txtCostoVentaRemision.ForeColor = System.Drawing.Color.Black;
                txtImporteCostoRemision.ForeColor = System.Drawing.Color.Black;
                txtPrecioVentaRemision.ForeColor = System.Drawing.Color.Black;
                txtImporteVentaRemision.ForeColor = System.Drawing.Color.Black;
                txtutilidadoPerdidaRemision.ForeColor = System.Drawing.Color.Black;
                txtPorcentajeRemision.ForeColor = System.Drawing.Color.Black;
                return false;
            }
        }
    }
}
