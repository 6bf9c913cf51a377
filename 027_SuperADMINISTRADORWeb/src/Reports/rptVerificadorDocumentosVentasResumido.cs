/*
 * Sets up and feeds an ActiveReports report that checks sales documents. The constructor splits a
 * pipe-delimited parameter string, and the data-initialize handler uses its entries to pick which
 * group headers, footers and detail controls show and to build a grouping caption expression. The
 * fetch handler walks a list of RptVentaVerificadorEnt rows by index and loads each row's tax
 * amounts and rates into fields. The detail format handler then reads those fields and adds the
 * row's import into sixteen-slot total, flag and percentage arrays through four helper methods.
 * State passes through fields, so a row's values must be loaded before its detail section is
 * formatted.
 */
using SuperADMINISTRADOR.Core;
using System.Collections;
using System;
using System.Collections.Generic;
using System.Drawing;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadorDocumentosVentasResumido : DataDynamics.ActiveReports.ActiveReport
    {
        /// <summary>
        /// Caption expression built in DataInitialize; when it gets a leading "=" it is an
        /// ActiveReports calculated expression rather than a plain field name.
        /// </summary>
        private string dateFieldgrupos = string.Empty;
        /// <summary>
        /// Set to true in FetchData once a row's company matches idEmpresa, and never set back to
        /// false in this code.
        /// </summary>
        bool EmpresaVisible = false;
        /// <summary>
        /// Company key that FetchData compares with each row's IdEmpresa to decide whether the
        /// company group header is hidden.
        /// </summary>
        int idEmpresa = 0;

        //variables para la suma de imptraslado y retenido


        decimal[] TotalesPorcDescuentoGlobal = new decimal[16];
        /// <summary>
        /// Each tax has a pair of fields: the name without T holds the row's amount, and the name
        /// ending in T holds the matching Tasa value from the same row. FetchData reloads both on
        /// each row.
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
        /// <summary>
        /// Added into TotalIepsGasDisel by detail_Format when it and IEPSTraslad are both nonzero;
        /// no shown code assigns it, so it keeps its initial zero here.
        /// </summary>
        decimal IepsGasDisel = 0;
        /// <summary>
        /// Index of the next row that FetchData reads from the data source list; it moves forward
        /// by one per fetched row.
        /// </summary>
        int _i = 0;
        //contador para enumerar los datos del reporte
        int contador = 0;

        /// <summary>
        /// Six property names kept as a string array.
        /// </summary>
        string[] _propiedades = new string[] {"ClaveComisionista","LineaImpresion","TipoComision","ImporteComision",
            "PorcentajeComision","ComisionistaLinea"};
        /// <summary>
        /// extraParametros is split on '|' and the code reads entries by position: [0] picks
        /// detailed versus summary layout, [2] picks the grouping, and [3] controls the company and
        /// branch groups. A string with fewer than four parts makes DataInitialize throw
        /// IndexOutOfRangeException when it reads _parametros[3].
        /// </summary>
        public rptVerificadorDocumentosVentasResumido(string extraParametros, ISession db, int idEmpresa)
        {
            // The session is stored before InitializeComponent runs.
            this.db = db;
            InitializeComponent();
            this.idEmpresa = idEmpresa;
            _parametros = extraParametros.Split('|');
        }
        /// <summary>
        /// Designer-style constructor that sets none of _parametros, db or idEmpresa, so the
        /// handlers that read _parametros cannot rely on it being set.
        /// </summary>
        public rptVerificadorDocumentosVentasResumido()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Adds one to all sixteen entries of contArticulo, so each slot counts formatted detail
        /// rows in the same way.
        /// </summary>
        public void contadorArt()
        {
            for (int i = 0; i < 16; i++)
            {
                contArticulo[i]++;
            }
        }

        /// <summary>
        /// Maps Posicion to an accumulator array and adds Valor to all sixteen slots: 1 exempt IVA,
        /// 2 zero-rate, 3 taxed IVA, 4 IEPS, 5 local tax, 6 withheld ISR, 7 withheld IVA, 8 IEPS
        /// gas/diesel. Any other position changes nothing. For example, sumaTotales(3, 150) adds
        /// 150 to every TotalesGravadoIva entry.
        /// </summary>
        public void sumaTotales(int Posicion, decimal Valor)
        {
            switch (Posicion)
            {
                case 1: for (int i = 0; i < 16; i++)
                    {
                        TotalesExentoIva[i] = TotalesExentoIva[i] + Valor;
                    } break;
                case 2: for (int i = 0; i < 16; i++)
                    {
                        TotalesTasa0[i] = TotalesTasa0[i] + Valor;
                    } break;
                case 3: for (int i = 0; i < 16; i++)
                    {
                        TotalesGravadoIva[i] = TotalesGravadoIva[i] + Valor;
                    } break;
                case 4: for (int i = 0; i < 16; i++)
                    {
                        TotalesIEPS[i] = TotalesIEPS[i] + Valor;
                    } break;
                case 5: for (int i = 0; i < 16; i++)
                    {
                        TotalesImpuestoLocal[i] = TotalesImpuestoLocal[i] + Valor;
                    } break;
                case 6: for (int i = 0; i < 16; i++)
                    {
                        TotalesISRRetenido[i] = TotalesISRRetenido[i] + Valor;
                    } break;
                case 7: for (int i = 0; i < 16; i++)
                    {
                        TotalesIVARetenido[i] = TotalesIVARetenido[i] + Valor;
                    } break;
                case 8: for (int i = 0; i < 16; i++)
                    {
                        // Position 8 here means the gas/diesel IEPS total, but in ExistenTotales,
                        // sumaPorcTotales and PorcentagesTotales position 8 means the global
                        // discount.
                        TotalIepsGasDisel[i] = TotalIepsGasDisel[i] + Valor;
                    } break;
            }
        }

        /// <summary>
        /// Sets the "has this kind of total" flag in all sixteen slots for the chosen position.
        /// Positions 1 to 7 match sumaTotales, 8 is the global discount, and any other value does
        /// nothing.
        /// </summary>
        public void ExistenTotales(int Posicion, bool Valor)
        {
            switch (Posicion)
            {
                case 1:
                    for (int i = 0; i < 16; i++)
                    {
                        TotalExistExentoIva[i] = Valor;
                    } break;
                case 2: for (int i = 0; i < 16; i++)
                    {
                        TotalExistTasa0[i] = Valor;
                    } break;
                case 3: for (int i = 0; i < 16; i++)
                    {
                        TotalExistGravadoIva[i] = Valor;
                    } break;
                case 4: for (int i = 0; i < 16; i++)
                    {
                        TotalExistEIEPS[i] = Valor;
                    } break;
                case 5: for (int i = 0; i < 16; i++)
                    {
                        TotalExistImpuestoLocal[i] = Valor;
                    } break;
                case 6: for (int i = 0; i < 16; i++)
                    {
                        TotalExistISRRetenido[i] = Valor;
                    } break;
                case 7: for (int i = 0; i < 16; i++)
                    {
                        TotalExistIVARetenido[i] = Valor;
                    } break;
                case 8: for (int i = 0; i < 16; i++)
                    {
                        TotalExistDescuentoGlobal[i] = Valor;
                    } break;
            }
        }

        /// <summary>
        /// Adds a row's tax amount into the per-position rate sums. Only positions 3 to 8 are
        /// handled, so exempt (1) and zero-rate (2) never build a rate sum. For example, two rows
        /// with IVATraslad 16 and 8 leave each TotalesPorcGravadoIva slot 24 higher.
        /// </summary>
        public void sumaPorcTotales(int Posicion, decimal Valor)
        {
            switch (Posicion)
            {
                case 3: for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcGravadoIva[i] = (TotalesPorcGravadoIva[i] + Valor);
                    } break;
                case 4: for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcIEPS[i] = TotalesPorcIEPS[i] + Valor;
                    } break;
                case 5: for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcImpuestoLocal[i] = TotalesPorcImpuestoLocal[i] + Valor;
                    } break;
                case 6: for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcISRRetenido[i] = (TotalesPorcISRRetenido[i] + Valor);
                    } break;
                case 7: for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcIVARetenido[i] = (TotalesPorcIVARetenido[i] + Valor);
                    } break;
                case 8: for (int i = 0; i < 16; i++)
                    {
                        TotalesPorcDescuentoGlobal[i] = (TotalesPorcDescuentoGlobal[i] + Valor);
                    } break;

            }
        }

        /// <summary>
        /// Overwrites, rather than adds to, all sixteen slots with Valor, so each slot keeps only
        /// the value from the last row that reached this position.
        /// </summary>
        public void PorcentagesTotales(int Posicion, decimal Valor)
        {
            switch (Posicion)
            {
                case 3: for (int i = 0; i < 16; i++)
                    {
                        PorcentageGravadoIva[i] = Valor;
                    } break;
                case 4: for (int i = 0; i < 16; i++)
                    {
                        PorcentageIEPS[i] = Valor;
                    } break;
                case 5: for (int i = 0; i < 16; i++)
                    {
                        PorcentageImpuestoLocal[i] = Valor;
                    } break;
                case 6: for (int i = 0; i < 16; i++)
                    {
                        PorcentageISRRetenido[i] = Valor;
                    } break;
                case 7: for (int i = 0; i < 16; i++)
                    {
                        PorcentageIVARetenido[i] = Valor;
                    } break;
                case 8: for (int i = 0; i < 16; i++)
                    {
                        PorcentageDescuentoGlobal[i] = Valor;
                    } break;
            }
        }

        /// <summary>
        /// Runs before any row is fetched and configures the layout once. Position [3] turns on
        /// company and branch grouping, position [2] picks the grouping sections and adds a label
        /// to the caption expression, and position [0] decides whether detail rows and quantity
        /// columns show.
        /// </summary>
        private void rptVerificadorDocumentosVentas_DataInitialize(object sender, EventArgs e)
        {
            bool aux = false;

            // The comparison value includes a trailing space, so only the exact text "ninguno "
            // leaves the company and branch groups off.
            if (_parametros[3] != "ninguno ")
            {
                groupEmpresa.Visible = true;
                footerEmpresa.Visible = true;
                groupSucursal.Visible = true;
                footerSucursal.Visible = true;
                dateFieldgrupos = "=\"Empresa: \" + EmpresaClave.ToString(\"000\") + \" Sucursal: \" + SucursalClave.ToString(\"000\") +";
                aux = true;
            }

            // Without company grouping, the caption still needs its leading "=" so that the
            // document, series and folio parts form a valid expression.
            if (!aux)
            {
                dateFieldgrupos += "=";
            }

            dateFieldgrupos += "\" Documento: \" + DocumentoClave.ToString(\"00\") +\" Serie: \" + VentaSerie +\" Folio: \" + VentaFolio";

            // Runs after the company block, so the "ninguno" case hides the company and branch
            // groups even if the block above turned them on.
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

                    // The caption shows "Cancelado" when VentaEstado prints as "False" and
                    // "Activo" otherwise.
                    dateFieldgrupos += "+ \" Estado: \" + (VentaEstado.ToString()=\"False\"?\"Cancelado\":\"Activo\")";
                    break;
                case "vd.Venta.FechaEmision":
                    groupHeaderFecha.Visible = true;
                    groupHeaderFecha.DataField = "VentaFecha";
                    groupFooterFecha.Visible = true;

                    dateFieldgrupos += "+ \" Fecha: \" + VentaFecha.ToString(\"dd/MM/yyyy\")";
                    break;
                // Both the plain and the space-padded form of the client key select client
                // grouping.
                case "vd.Venta.Cliente.Clave":
                case " vd.Venta.Cliente.Clave ":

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
                // The payment-type grouping (PagoA), alone or together with vendor (8), worker (9)
                // or creating user (10), always adds folio grouping but adds no caption text.
                case " vd.Venta.PagoA ":
                    groupCrediContado.DataField = "PagoA";
                    groupCrediContado.Visible = true;
                    groupFooterCrediContado.Visible = true;
                    groupHeaderFolio.Visible = true;
                    groupHeaderFolio.DataField = "VentaFolio";
                    groupFooterFolio.Visible = true;
                    break;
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
                // Cases 12 and 13 turn on only the group and folio headers; no footers are shown
                // and nothing is added to the caption.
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

            // Modes "1" and "7" keep detail rows. Every other mode hides the detail, the quantity
            // totals and the column titles, and shrinks the header band to 0.15.
            if (_parametros[0] == "1" || _parametros[0] == "7")///detallados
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

                lblTitArticulo.Visible = false;
                lblTitArtDescrip.Visible = false;
                lblCantidad.Visible = false;
                lblPrecioBase.Visible = false;
                lblTotImporte.Visible = false;

                groupEncabezados.Height = 0.15f;

                groupFooterFolio.Visible = false;

                lblDocTotalGlobal.Visible = false;
                lblGenTotalGlobal.Visible = false;

                // Summary mode "2" shows the folio footer again after it was hidden above, so each
                // folio still gets a total line.
                if (_parametros[0] == "2")//concentrados
                {
                    groupFooterFolio.Visible = true;
                }

            }
        }


        /// <summary>
        /// Uses the tax fields that FetchData last loaded for the current row. For each nonzero tax
        /// it adds txtImporte into that tax's totals, sets its flag, adds the amount to the rate
        /// sum and stores the Tasa value. For example, with txtImporte "150", IVATraslad 16 and
        /// IVATrasladT 0.16, every TotalesGravadoIva slot gains 150, every TotalesPorcGravadoIva
        /// slot gains 16, and every PorcentageGravadoIva slot becomes 0.16.
        /// </summary>
        private void detail_Format(object sender, EventArgs e)
        {
            string blanco = "";
            bool tieneExento = false;
            bool tieneTasa0 = false;
            bool tieneIVA = false;
            bool tieneIEPS = false;
            bool tieneImpuestoLocal = false;
            bool tieneIsr = false;
            bool tieneIva = false;

            // Counts the row before any tax check, so rows with no taxes are counted too.
            contadorArt();

            if (IVATrasExento != 0)
            {
                tieneExento = true;
                // decimal.Parse throws a FormatException on empty or non-numeric text, and only
                // the withheld-IVA branch below checks for empty text first.
                sumaTotales(1, decimal.Parse(txtImporte.Text));
                ExistenTotales(1, true);
            }

            if (IVATasa0 != 0)
            {
                tieneTasa0 = true;
                sumaTotales(2, decimal.Parse(txtImporte.Text));
                ExistenTotales(2, true);
            }


            if (IVATraslad != 0)
            {
                tieneIVA = true;
                sumaTotales(3, decimal.Parse(txtImporte.Text));
                ExistenTotales(3, true);
                sumaPorcTotales(3, IVATraslad);
                PorcentagesTotales(3, IVATrasladT);
            }

            if (IEPSTraslad != 0)
            {
                tieneIEPS = true;
                // The gas/diesel amount is added before the IEPS import and only when both it and
                // IEPSTraslad are nonzero.
                if (IepsGasDisel != 0) sumaTotales(8, IepsGasDisel);
                sumaTotales(4, decimal.Parse(txtImporte.Text));
                ExistenTotales(4, true);
                sumaPorcTotales(4, IEPSTraslad);
                PorcentagesTotales(4, IEPSTrasladT);
            }
            else
            {
                blanco += " ";
            }

            if (ImpuestoLocal != 0)
            {
                tieneImpuestoLocal = true;
                sumaTotales(5, decimal.Parse(txtImporte.Text));
                ExistenTotales(5, true);
                sumaPorcTotales(5, ImpuestoLocal);
                PorcentagesTotales(5, ImpuestoLocalT);
            }
            else
            {
                blanco += " ";
            }
            if (ISRRetenido != 0)
            {
                tieneIsr = true;
                sumaTotales(6, decimal.Parse(txtImporte.Text));
                ExistenTotales(6, true);
                sumaPorcTotales(6, ISRRetenido);
                PorcentagesTotales(6, ISRRetenidoT);
            }
            else
            {
                blanco += " ";
            }
            if (IVARetenido != 0)
            {
                tieneIva = true;
                if (txtImporte.Text != "") sumaTotales(7, decimal.Parse(txtImporte.Text));
                ExistenTotales(7, true);
                sumaPorcTotales(7, IVARetenido);
                PorcentagesTotales(7, IVARetenidoT);
            }
            else
            {
                blanco += " ";
            }
            // The global discount adds no import. Its amount goes into both the rate sum and the
            // stored percentage.
            if (DescuentoGlobal != 0)
            {
                ExistenTotales(8, true);
                sumaPorcTotales(8, DescuentoGlobal);
                PorcentagesTotales(8, DescuentoGlobal);
            }

            // Later checks override earlier ones, so any transferred tax turns a withholding "R"
            // into "G", and a final "G" is then cleared to an empty string.
            if (tieneIsr)
            {
                blanco = "R";
            }
            if (tieneIva)
            {
                blanco = "R";
            }
            if (tieneExento || tieneTasa0 || tieneIVA)
            {
                blanco = "G";
            }
            if (tieneIEPS)
            {
                blanco = "G";
            }
            if (tieneImpuestoLocal)
            {
                blanco = "G";
            }
            if (blanco.Trim() == "G")
            {
                blanco = "";
            }
        }


        /// <summary>
        /// Reads the row at _i from the sender's data source, which must be an IList of
        /// RptVentaVerificadorEnt. Once _i reaches the count, the handler does nothing more.
        /// </summary>
        private void rptVerificadorDocumentosVentas_FetchData(object sender, FetchEventArgs eArgs)
        {
            int total = ((IList<RptVentaVerificadorEnt>)((ActiveReport)sender).DataSource).Count;
            if (_i < total)
            {
                RptVentaVerificadorEnt datos = ((IList<RptVentaVerificadorEnt>)((ActiveReport)sender).DataSource)[_i];

                // The company header is hidden for rows of the company given in the constructor
                // and shown for other companies only when company grouping is on.
                if (idEmpresa == datos.IdEmpresa)
                {
                    groupEmpresa.Visible = false;
                    EmpresaVisible = true;
                }
                else
                {
                    if (_parametros[3] != "ninguno ")
                    {
                        groupEmpresa.Visible = true;
                    }
                }
                // Clearing the previous row's values first means that if a parse below throws, no
                // stale amount from the last row is left.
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

                // Each value goes through ToString and decimal.Parse, so the text has to parse
                // under the current culture; a culture whose decimal separator differs from the
                // one in the text would make the parse fail or give a wrong number.
                IVATrasExento = decimal.Parse(datos.IVATrasladadoExento.ToString());
                IVATrasExentoT = decimal.Parse(datos.IVATrasladadoExentoTasa.ToString());
                IVATasa0 = decimal.Parse(datos.IVATasa0.ToString());
                IVATasa0T = decimal.Parse(datos.IVATasa0Tasa.ToString());
                IVATraslad = decimal.Parse(datos.IVATrasladado.ToString());
                IVATrasladT = decimal.Parse(datos.IVATrasladadoTasa.ToString());
                IEPSTraslad = decimal.Parse(datos.IEPSTrasladado.ToString());
                IEPSTrasladT = decimal.Parse(datos.IEPSTrasladadoTasa.ToString());
                ImpuestoLocal = decimal.Parse(datos.ImpuestoLocal.ToString());
                ImpuestoLocalT = decimal.Parse(datos.ImpuestoLocalTasa.ToString());
                ISRRetenido = decimal.Parse(datos.ISRRetenido.ToString());
                ISRRetenidoT = decimal.Parse(datos.ISRRetenidoTasa.ToString());
                IVARetenido = decimal.Parse(datos.IVARetenido.ToString());
                IVARetenidoT = decimal.Parse(datos.IVARetenidoTasa.ToString());
                DescuentoGlobal = decimal.Parse(datos.DescuentoGlobal.ToString());

                // A negative subtotal shows the import in red, and any other value sets it back to
                // black, because the control's color stays from one row to the next.
                if (datos.VentadetalleSubtotal < 0)
                {
                    txtImporte.ForeColor = Color.Red;
                }
                else
                {
                    txtImporte.ForeColor = Color.Black;
                }
                // contador numbers the fetched rows, and _i moves to the next list index only
                // after the row has been fully loaded.
                contador++;
                _i++;
            }
        }

        /// <summary>
        /// Shows textBox1 only when its text has something other than whitespace, so an empty or
        /// blank value takes no visible space in the section.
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
