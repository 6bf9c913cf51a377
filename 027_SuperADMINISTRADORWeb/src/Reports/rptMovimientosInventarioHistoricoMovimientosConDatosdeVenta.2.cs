/*
 * Decides, each time a group footer of the inventory movement report is formatted, whether that
 * footer's entry and output totals are worth printing and how tall the footer must be. The
 * constructor stores the session and reads page-break flags and formatting options from an array
 * of extra string parameters. Each footer handler compares the text of its own total boxes with
 * the totals of a lower level. When they match, the footer adds nothing and is collapsed to zero
 * height; otherwise it is shown at 0.25 and shrunk for each empty total row. All handlers share
 * one string field as their hide flag and reset it before use.
 */
using System;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptMovimientosInventarioHistoricoMovimientosConDatosdeVenta : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// The page-break flags hold text that is later passed to bool.Parse, so each must read
        /// "true" or "false" in any letter case. Anything else, including the empty default, throws
        /// FormatException when the matching footer is formatted.
        /// </summary>
        private string saltoHojaEmpresa = string.Empty;
        private string saltoHojaSucursal = string.Empty;
        private string saltoHojaCuentaInventario = string.Empty;
        private string saltoHojaArticuloServicio = string.Empty;
        /// <summary>
        /// Every footer handler below uses this as its hide decision. Each one sets it to "false"
        /// before reading it and may then set it to "true", so the value copied from the parameters
        /// in the constructor never reaches a footer's decision.
        /// </summary>
        private string OcultarTotalesCuentaSucursalEmpresa = string.Empty;
        private int IdEmpresa = 0;
        private string _claveArticulo = string.Empty;
        private int y = 0;
        /// <summary>
        /// Index 7 is kept as raw text and is not parsed in the constructor, so any string is
        /// accepted here.
        /// </summary>
        private string senalarSalidasComoNegativos = string.Empty;
        /// <summary>
        /// Holds the number of decimals from the ninth extra parameter; the value 2 holds only
        /// until the constructor replaces it.
        /// </summary>
        private int _numeroDecimalesFormato=2;

        /// <summary>
        /// ParametrosExtras must hold at least nine entries because index 8 is read, and a shorter
        /// array throws IndexOutOfRangeException in this constructor. Indexes 4 and 6 are not read
        /// here.
        /// </summary>
        public rptMovimientosInventarioHistoricoMovimientosConDatosdeVenta(string[] ParametrosExtras, ISession db, int IdEmpresa)
        {
            this.db = db;
            InitializeComponent();
            // Indexes 0 to 3 feed the four page-break flags, in the order article or service,
            // inventory account, branch and company; swapping entries in the caller swaps which
            // level breaks pages.
            saltoHojaArticuloServicio = ParametrosExtras[0];
            saltoHojaCuentaInventario = ParametrosExtras[1];
            saltoHojaSucursal = ParametrosExtras[2];
            saltoHojaEmpresa = ParametrosExtras[3];
            OcultarTotalesCuentaSucursalEmpresa = ParametrosExtras[5];
            this.IdEmpresa = IdEmpresa;
            senalarSalidasComoNegativos = ParametrosExtras[7];
            // int.Parse throws FormatException for text such as "" or "2.5" and OverflowException
            // beyond the int range; "4" gives 4.
            _numeroDecimalesFormato = int.Parse(ParametrosExtras[8]);
        }

        #region Eventos del reporte
        #region Format
        #region Group Footer
        /// <summary>
        /// Formateador del foote del grupo de artículo o servicio
        /// </summary>
        /// <param name="sender"> Grupo de artículo o servicio</param>
        /// <param name="e">Nada</param>
        private void groupFooterArticuloServicio_Format(object sender, System.EventArgs e)
        {
            // Resetting first means a "true" left by a previously formatted footer cannot hide
            // this one.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // When the flag is "true", this sets NewPage.Before on the article group each time the
            // footer formats. Nothing in these handlers sets it back.
            if (bool.Parse(saltoHojaArticuloServicio))
                groupArticuloServicio.NewPage = NewPage.Before;

            // This compares displayed text, not numbers. The footer hides when the entry amount
            // total reads the same as the current movement amount and the detail quantity reads
            // the same as the output quantity total. Example: a movement showing "150.00" and "3",
            // with totals "150.00" and "3", collapses the footer. Equal values formatted
            // differently, such as "3" and "3.00", do not match.
            if (txtTotalArticulosEntradasImporte.Text == txtImporteMovimiento.Text && txtCantidad.Text == txtTotalArticulosSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }

           

            int a = 0;
            // Hidden branch: the footer gets zero height and every total and label box is hidden,
            // so no blank strip is left on the page.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterArticuloServicio.Height = 0;
                groupFooterArticuloServicio.Visible = false;
                
                txtTotalArticulosEntradasCantidad.Visible = false;
                txtTotalArticulosEntradasImporte.Visible = false;
                txtTotalArticulosSalidasCantidad.Visible = false;
                txtTotalArticulosSalidasImporte.Visible = false;

                
                txtFooterClaveArticulo.Visible = false;
                
                
                
                txtTotalSalidasArticulo.Visible = false;
                txtTotalEntradasArticulo.Visible = false;
                
                
                
            }
            else
            {
                // The shown branch starts again from the full 0.25 height and turns every box back
                // on, because an earlier footer of the same group may have left them hidden or
                // shrunk.
                groupFooterArticuloServicio.Height = 0.25F;
                groupFooterArticuloServicio.Visible = true;
                
                txtTotalArticulosEntradasCantidad.Visible = true;
                txtTotalArticulosEntradasImporte.Visible = true;
                txtTotalArticulosSalidasCantidad.Visible = true;
                txtTotalArticulosSalidasImporte.Visible = true;

                
                txtFooterClaveArticulo.Visible = true;
                
                
                txtTotalSalidasArticulo.Visible = true;
                txtTotalEntradasArticulo.Visible = true;
                
                
                
                // An empty output quantity means there is no output row to print. Its three boxes
                // are hidden and the footer loses one row, measured by the height of the output
                // amount box.
                if (string.IsNullOrEmpty(txtTotalArticulosSalidasCantidad.Text) )
                {
                    groupFooterArticuloServicio.Height = groupFooterArticuloServicio.Height - txtTotalArticulosSalidasImporte.Height;
                    txtTotalArticulosSalidasCantidad.Visible = false;
                    txtTotalArticulosSalidasImporte.Visible = false;
                    txtTotalSalidasArticulo.Visible = false;
                   
                }
                // An empty entry quantity removes a second row, again measured by the output
                // amount box, and the output boxes move up to the entry row's Y. Example: if each
                // box were 0.125 high and both quantities were empty, the height would end at 0.25
                // − 0.125 − 0.125 = 0.
                if (string.IsNullOrEmpty(txtTotalArticulosEntradasCantidad.Text))
                {
                    groupFooterArticuloServicio.Height = groupFooterArticuloServicio.Height - txtTotalArticulosSalidasImporte.Height;
                    txtTotalArticulosEntradasCantidad.Visible = false;
                    txtTotalArticulosEntradasImporte.Visible = false;
                    
                    txtTotalEntradasArticulo.Visible = false;
                    // Only Y changes; X is kept so the output boxes stay in their columns and
                    // print on the first line instead of below an empty gap.
                    txtTotalArticulosSalidasCantidad.Location = new System.Drawing.PointF(txtTotalArticulosSalidasCantidad.Location.X, txtTotalArticulosEntradasCantidad.Location.Y);
                    txtTotalArticulosSalidasImporte.Location = new System.Drawing.PointF(txtTotalArticulosSalidasImporte.Location.X, txtTotalArticulosEntradasImporte.Location.Y);
                    txtTotalSalidasArticulo.Location = new System.Drawing.PointF(txtTotalSalidasArticulo.Location.X, txtTotalEntradasArticulo.Location.Y);
                }
               

                a++;
            }
            
            
        }
        #endregion
        #region groupFooterCuentaInventario
        /// <summary>
        /// Formateado del foote de la cuenta de inventario
        /// </summary>
        /// <param name="sender">Cuenta de inventario</param>
        /// <param name="e">Nada</param>
        private void groupFooterCuentaInventario_Format(object sender, System.EventArgs e)
        {

            // This is the same reset as in the article footer, so the account decision starts from
            // "false".
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // When the flag is "true", this sets NewPage.Before on the account group every time
            // the account footer formats.
            if (bool.Parse(saltoHojaCuentaInventario))
                groupCuentaInventario.NewPage = NewPage.Before;

            // The lower level used for the comparison depends on whether the line group is
            // visible: line totals when it is, sub-line totals otherwise.
            if (groupLinea.Visible)
            {
                if (txtTotalCuentaEntradasCantidad.Text == txtTotalLineaEntradasCantidad.Text && txtTotalCuentaSalidasCantidad.Text == txtTotalLineaSalidasCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }
            else
            {
                // The account footer hides when its entry and output quantity texts equal the
                // sub-line totals, as happens when those figures were already printed one level
                // down.
                if (txtTotalCuentaEntradasCantidad.Text == txtTotalSubLineaEntradasCantidad.Text && txtTotalCuentaSalidasCantidad.Text == txtTotalSubLineaSalidasCantidad.Text)
                {
                    OcultarTotalesCuentaSucursalEmpresa = "true";
                }
            }

            
             
            int a = 0;
            // This follows the same collapse-or-restore pattern as the article footer, applied to
            // the account boxes, including the account key and label.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterCuentaInventario.Height = 0;
                groupFooterCuentaInventario.Visible = false;
                txtTotalCuentaEntradasCantidad.Visible = false;
                txtTotalCuentaEntradasImporte.Visible = false;
                txtTotalCuentaSalidasCantidad.Visible = false;
                txtTotalCuentaSalidasImporte.Visible = false;
                txtFooterCuentaClave.Visible = false;
                txtFooterCuentaLabel.Visible = false;
                txtTotalSalidasCuentaInventarios.Visible = false;
                txtTotalEntradasCuentaInventarios.Visible = false;
                
            }
            else
            {
                groupFooterCuentaInventario.Height = 0.25F;
                groupFooterCuentaInventario.Visible = true;
                txtTotalCuentaEntradasCantidad.Visible = true;
                txtTotalCuentaEntradasImporte.Visible = true;
                txtTotalCuentaSalidasCantidad.Visible = true;
                txtTotalCuentaSalidasImporte.Visible = true;
                txtFooterCuentaClave.Visible = true;
                txtFooterCuentaLabel.Visible = true;
                txtTotalSalidasCuentaInventarios.Visible = true;
                txtTotalEntradasCuentaInventarios.Visible = true;
                
                // With no output quantity, the output row is dropped and the footer shrinks by one
                // output amount height.
                if (string.IsNullOrEmpty(txtTotalCuentaSalidasCantidad.Text))
                {
                    groupFooterCuentaInventario.Height = groupFooterCuentaInventario.Height - txtTotalCuentaSalidasImporte.Height;
                    txtTotalCuentaSalidasCantidad.Visible = false;
                    txtTotalCuentaSalidasImporte.Visible = false;
                    txtTotalSalidasCuentaInventarios.Visible = false;

                   
                }
                // The second reduction also uses the output amount height, so both rows are
                // treated as equally tall. The outputs then take over the entry row.
                if (string.IsNullOrEmpty(txtTotalCuentaEntradasCantidad.Text))
                {
                    groupFooterCuentaInventario.Height = groupFooterCuentaInventario.Height - txtTotalCuentaSalidasImporte.Height;
                    txtTotalCuentaEntradasCantidad.Visible = false;
                    txtTotalCuentaEntradasImporte.Visible = false;
                    txtTotalEntradasCuentaInventarios.Visible = false;
                    txtTotalCuentaSalidasCantidad.Location = new System.Drawing.PointF(txtTotalCuentaSalidasCantidad.Location.X, txtTotalCuentaEntradasCantidad.Location.Y);
                    txtTotalCuentaSalidasImporte.Location = new System.Drawing.PointF(txtTotalCuentaSalidasImporte.Location.X, txtTotalCuentaEntradasImporte.Location.Y);
                    txtTotalSalidasCuentaInventarios.Location = new System.Drawing.PointF(txtTotalSalidasCuentaInventarios.Location.X, txtTotalEntradasCuentaInventarios.Location.Y);
                }
                    


                a++;
            }
            
            
        }

        #endregion
        #region groupFooterSubLinea
        /// <summary>
        /// Formateador del footer de sub-línea
        /// </summary>
        /// <param name="sender">Sub-línea</param>
        /// <param name="e">Nada</param>
        private void groupFooterSubLinea_Format(object sender, System.EventArgs e)
        {
            // The sub-line decision also starts from "false" and depends on nothing else from
            // other footers.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // The sub-line footer hides when its entry and output quantity texts match the article
            // totals, so a sub-line whose figures equal those of its article does not repeat them.
            // Example: "12" and "5" at both levels collapse it; "12" against "12.0" does not.
            if (txtTotalSubLineaEntradasCantidad.Text == txtTotalArticulosEntradasCantidad.Text && txtTotalSubLineaSalidasCantidad.Text == txtTotalArticulosSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            
            
             
            int a = 0;
            // If hidden, the footer gets zero height and its key and total boxes disappear; if
            // not, it returns to 0.25 with all boxes shown before empty rows are trimmed.
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterSubLinea.Height = 0;
                groupFooterSubLinea.Visible = false;
                txtTotalSubLineaEntradasCantidad.Visible = false;
                txtTotalSubLineaEntradasImporte.Visible = false;
                txtTotalSubLineaSalidasCantidad.Visible = false;
                txtTotalSubLineaSalidasImporte.Visible = false;
                txtFooterClaveSubLinea.Visible = false;
                txtTotalSalidasSubLinea.Visible = false;
                txtTotalEntradasSubLinea.Visible = false;
                
                
            }
            else
            {
                groupFooterSubLinea.Height = 0.25F;
                groupFooterSubLinea.Visible = true;
                txtTotalSubLineaEntradasCantidad.Visible = true;
                txtTotalSubLineaEntradasImporte.Visible = true;
                txtTotalSubLineaSalidasCantidad.Visible = true;
                txtTotalSubLineaSalidasImporte.Visible = true;
                txtFooterClaveSubLinea.Visible = true;
                txtTotalSalidasSubLinea.Visible = true;
                txtTotalEntradasSubLinea.Visible = true;
                
                if (string.IsNullOrEmpty(txtTotalSubLineaSalidasCantidad.Text))
                {
                    groupFooterSubLinea.Height = groupFooterSubLinea.Height - txtTotalSubLineaSalidasImporte.Height;
                    txtTotalSubLineaSalidasCantidad.Visible = false;
                    txtTotalSubLineaSalidasImporte.Visible = false;
                    txtTotalSalidasSubLinea.Visible = false;

                    
                }
                // As in the other footers, emptying both quantity rows leaves 0.25 minus two
                // output amount heights, and the output boxes sit on the entry row.
                if (string.IsNullOrEmpty(txtTotalSubLineaEntradasCantidad.Text))
                {
                    groupFooterSubLinea.Height = groupFooterSubLinea.Height - txtTotalSubLineaSalidasImporte.Height;
                    txtTotalSubLineaEntradasCantidad.Visible = false;
                    txtTotalSubLineaEntradasImporte.Visible = false;
                    
                    txtTotalEntradasSubLinea.Visible = false;
                    txtTotalSubLineaSalidasCantidad.Location = new System.Drawing.PointF(txtTotalSubLineaSalidasCantidad.Location.X, txtTotalSubLineaEntradasCantidad.Location.Y);
                    txtTotalSubLineaSalidasImporte.Location = new System.Drawing.PointF(txtTotalSubLineaSalidasImporte.Location.X, txtTotalSubLineaEntradasImporte.Location.Y);
                    txtTotalSalidasSubLinea.Location = new System.Drawing.PointF(txtTotalSalidasSubLinea.Location.X, txtTotalEntradasSubLinea.Location.Y);
                }
                    
                
                a++;
            }

            
        }

        #endregion
        #region groupFootherLinea
        /// <summary>
        /// Formateador del footer de la línea
        /// </summary>
        /// <param name="sender">Línea</param>
        /// <param name="e">Nada</param>
        private void groupFooterLinea_Format(object sender, System.EventArgs e)
        {

            // Reset so that only this comparison decides the line footer.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // The entry quantity is checked against the sub-line total and the output quantity
            // against the article total; both must match for the line footer to hide.
            if (txtTotalLineaEntradasCantidad.Text == txtTotalSubLineaEntradasCantidad.Text && txtTotalLineaSalidasCantidad.Text == txtTotalArticulosSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            
            // Any adjustment happens only while the line footer is currently visible. Once this
            // handler hides it, the check fails on later calls, so this handler never reaches the
            // show branch for it again.
            if (groupFooterLinea.Visible)
            {
                
                int a = 0;
                // Inside the visible case, this uses the same zero-height hide or 0.25 restore as
                // the other levels, including the line label.
                if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
                {
                    groupFooterLinea.Height = 0;
                    groupFooterLinea.Visible = false;
                    txtTotalLineaEntradasCantidad.Visible = false;
                    txtTotalLineaEntradasImporte.Visible = false;
                    txtTotalLineaSalidasCantidad.Visible = false;
                    txtTotalLineaSalidasImporte.Visible = false;
                    txtFooterClaveLinea.Visible = false;
                    txtFooterLabelLinea.Visible = false;
                    txtTotalSalidasLinea.Visible = false;
                    txtTotalEntradasLinea.Visible = false;
                    
                    
                }
                else
                {
                    groupFooterLinea.Visible = true;
                    groupFooterLinea.Height = 0.25F;
                    txtTotalLineaEntradasCantidad.Visible = true;
                    txtTotalLineaEntradasImporte.Visible = true;
                    txtTotalLineaSalidasCantidad.Visible = true;
                    txtTotalLineaSalidasImporte.Visible = true;
                    txtFooterClaveLinea.Visible = true;
                    txtFooterLabelLinea.Visible = true;
                    txtTotalSalidasLinea.Visible = true;
                    txtTotalEntradasLinea.Visible = true;
                    
                    // An empty output quantity drops the output row and one output amount height.
                    if (string.IsNullOrEmpty(txtTotalLineaSalidasCantidad.Text))
                    {
                        groupFooterLinea.Height = groupFooterLinea.Height - txtTotalLineaSalidasImporte.Height;
                        txtTotalLineaSalidasCantidad.Visible = false;
                        txtTotalLineaSalidasImporte.Visible = false;
                        txtTotalSalidasLinea.Visible = false;

                        
                    }
                    // An empty entry quantity drops a second row and lifts the output boxes to the
                    // entry row's Y, keeping their X.
                    if (string.IsNullOrEmpty(txtTotalLineaEntradasCantidad.Text))
                    {
                        groupFooterLinea.Height = groupFooterLinea.Height - txtTotalLineaSalidasImporte.Height;
                        txtTotalLineaEntradasCantidad.Visible = false;
                        txtTotalLineaEntradasImporte.Visible = false;
                        
                        txtTotalEntradasLinea.Visible = false;
                        txtTotalLineaSalidasCantidad.Location = new System.Drawing.PointF(txtTotalLineaSalidasCantidad.Location.X, txtTotalLineaEntradasCantidad.Location.Y);
                        txtTotalLineaSalidasImporte.Location = new System.Drawing.PointF(txtTotalLineaSalidasImporte.Location.X, txtTotalLineaEntradasImporte.Location.Y);
                        txtTotalSalidasLinea.Location = new System.Drawing.PointF(txtTotalSalidasLinea.Location.X, txtTotalEntradasLinea.Location.Y);
                    }
                        
                    
                    a++;
                }
            }
            
        }
        #endregion
        #region groupFooterSucursal
        /// <summary>
        /// Formateador del footer de sucursal
        /// </summary>
        /// <param name="sender">Sucursal</param>
        /// <param name="e">Nada</param>
        private void groupFooterSucursal_Format(object sender, System.EventArgs e)
        {
            // The branch decision starts from "false" like the others.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // Unlike the other levels, the branch break sets NewPage.After on the footer itself,
            // so the page break comes after the branch's totals.
            if (bool.Parse(saltoHojaSucursal))
                groupFooterSucursal.NewPage = NewPage.After;
            // The branch footer hides when its entry and output quantity texts match the inventory
            // account totals, as when all of the branch's figures come from one account.
            if (txtTotalSucursalEntradasCantidad.Text == txtTotalCuentaEntradasCantidad.Text && txtTotalCuentaSalidasCantidad.Text == txtTotalSucursalSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            
             
            int a = 0;
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterSucursal.Height = 0;
                groupFooterSucursal.Visible = false;
                txtTotalSucursalEntradasCantidad.Visible = false;
                txtTotalSucursalEntradasImporte.Visible = false;
                txtTotalSucursalSalidasCantidad.Visible = false;
                txtTotalSucursalSalidasImporte.Visible = false;
                txtFooterSucursalClave.Visible = false;
                txtTotalSalidasSucursal.Visible = false;
                txtTotalEntradasSucursal.Visible = false;
                
                
            }
            else
            {
                groupFooterSucursal.Height = 0.25F;
                groupFooterSucursal.Visible = true;
                txtTotalSucursalEntradasCantidad.Visible = true;
                txtTotalSucursalEntradasImporte.Visible = true;
                txtTotalSucursalSalidasCantidad.Visible = true;
                txtTotalSucursalSalidasImporte.Visible = true;
                txtFooterSucursalClave.Visible = true;
                txtTotalSalidasSucursal.Visible = true;
                txtTotalEntradasSucursal.Visible = true;
                
                // Only an empty output row is removed here. An empty entry quantity keeps its row,
                // so the footer stays at 0.25, or 0.25 minus one output amount height.
                if (string.IsNullOrEmpty(txtTotalSucursalSalidasCantidad.Text))
                {
                    groupFooterSucursal.Height = groupFooterSucursal.Height - txtTotalSucursalSalidasImporte.Height;
                    txtTotalSucursalSalidasCantidad.Visible = false;
                    txtTotalSucursalSalidasImporte.Visible = false;
                    txtTotalSalidasSucursal.Visible = false;

                   
                }
                a++;
            }
            
        }

        #endregion
        #region groupFooterEmpresa
        /// <summary>
        /// Formateador del footer de empresa
        /// </summary>
        /// <param name="sender">Empresa</param>
        /// <param name="e">Nada</param>
        private void groupFooterEmpresa_Format(object sender, System.EventArgs e)
        {
            // The company decision also resets the shared flag to "false" first.
            OcultarTotalesCuentaSucursalEmpresa = "false";
            // When the flag is "true", this sets NewPage.Before on the company group each time the
            // company footer formats.
            if (bool.Parse(saltoHojaEmpresa))
                groupEmpresa.NewPage = NewPage.Before;
            // Company totals are compared with branch totals. A company whose figures match one
            // branch's has identical texts, and its footer is hidden.
            if (txtTotalEmpresaEntradasCantidad.Text == txtTotalSucursalEntradasCantidad.Text && txtTotalEmpresaSalidasCantidad.Text == txtTotalSucursalSalidasCantidad.Text)
            {
                OcultarTotalesCuentaSucursalEmpresa = "true";
            }
            
             
            int a = 0;
            if (bool.Parse(OcultarTotalesCuentaSucursalEmpresa))
            {
                groupFooterEmpresa.Height = 0;
                groupFooterEmpresa.Visible = false;
                txtTotalEmpresaEntradasCantidad.Visible = false;
                txtTotalEmpresaEntradasImporte.Visible = false;
                txtTotalEmpresaSalidasCantidad.Visible = false;
                txtTotalEmpresaSalidasImporte.Visible = false;
                txtFooterEmpresaClave.Visible = false;
                txtFooterEmpresaLabel.Visible = false;
                txtTotalSalidasEmpresa.Visible = false;
                txtTotalEntradasEmpresa.Visible = false;
                
                
            }
            else
            {
                groupFooterEmpresa.Height = 0.25F;
                groupFooterEmpresa.Visible = true;
                txtTotalEmpresaEntradasCantidad.Visible = true;
                txtTotalEmpresaEntradasImporte.Visible = true;
                txtTotalEmpresaSalidasCantidad.Visible = true;
                txtTotalEmpresaSalidasImporte.Visible = true;
                txtFooterEmpresaClave.Visible = true;
                txtFooterEmpresaLabel.Visible = true;
                txtTotalSalidasEmpresa.Visible = true;
                txtTotalEntradasEmpresa.Visible = true;
                
                
                // Like the branch footer, this can remove only the output row; when the footer
                // shows, the entry row always remains, even if its quantity is empty.
                if (string.IsNullOrEmpty(txtTotalEmpresaSalidasCantidad.Text))
                {
                    groupFooterEmpresa.Height = groupFooterEmpresa.Height - txtTotalEmpresaSalidasImporte.Height;
                    txtTotalEmpresaSalidasCantidad.Visible = false;
                    txtTotalEmpresaSalidasImporte.Visible = false;
                    txtTotalSalidasEmpresa.Visible = false;

                   
                }
                a++;
            }
            
        }
        #endregion
        #endregion
        #endregion
    }
}
