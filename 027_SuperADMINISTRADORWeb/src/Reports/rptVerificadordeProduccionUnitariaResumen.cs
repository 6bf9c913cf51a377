/*
 * Sets up a summary production report whose grouping levels depend on a numeric ordering code
 * passed as the third extra parameter. The constructor reads that code and turns off the group
 * bands that do not belong to it by clearing their DataField and hiding their header and footer.
 * As records are fetched, FetchData keeps the latest detail count text. Each group footer's Format
 * handler hides the footer when its own count text equals that value or when the ordering code
 * does not select its group. The branch and company footers hide themselves after printing when
 * their texts match.
 */
using System;
using System.IO.Compression;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;
using NHibernate.Criterion;

namespace SuperADMINISTRADOR.Web.Reports
{
    public partial class rptVerificadordeProduccionUnitariaResumen : DataDynamics.ActiveReports.ActiveReport
	{
        string _extraParams = string.Empty;
        /// <summary>
        /// Ordering code parsed from ParametrosExtras[2]. The switch handles codes 1 through 8; any
        /// other value leaves the designed layout unchanged. The footer handlers compare against
        /// it.
        /// </summary>
        int _primerOrdenado = 0;
        /// <summary>
        /// Turns on the vehicle/equipment layout for ordering code 5. It starts as true.
        /// </summary>
        bool esBachUnit = true;
        /// <summary>
        /// Latest detail count text, written by FetchData. It is empty until the first record is
        /// fetched, so a footer count compared against it before then only matches an empty text.
        /// </summary>
        string cantidadDetalleS = string.Empty;
        
        public rptVerificadordeProduccionUnitariaResumen(string[] ParametrosExtras,
                                          NHibernate.ISession db, int IdEmpresa
                                          )
		{
			InitializeComponent();

            string[] parametrosSeparados = ParametrosExtras;

            // The array needs at least three elements, or indexing throws
            // IndexOutOfRangeException. int.Parse throws FormatException on non-numeric text.
            _primerOrdenado = int.Parse(parametrosSeparados[2]);

            switch (_primerOrdenado)
            {
                // Code 1 keeps the date group and drops the other five. Clearing DataField stops
                // the group from breaking on a field, and hiding the header and footer removes
                // their bands from the output.
                case 1:
                    groupHeaderArticulo.DataField = "";
                    groupFooterArticulo.Visible = false;
                    groupHeaderArticulo.Visible = false;
                    groupHeaderTipo.DataField = "";
                    groupFooterTipo.Visible = false;
                    groupHeaderTipo.Visible = false;
                    groupHeaderEstatus.DataField = "";
                    groupFooterEstatus.Visible = false;
                    groupHeaderEstatus.Visible = false;
                    groupHeaderUbicacion.DataField = "";
                    groupFooterUbicacion.Visible = false;
                    groupHeaderUbicacion.Visible = false;
                    groupHeaderOperador.DataField = "";
                    groupFooterOperador.Visible = false;
                    groupHeaderOperador.Visible = false;
                    break;
                // Codes 3 and 4 share this layout and keep only the article group.
                case 3:
                case 4:
                    groupHeaderFecha.DataField = "";
                    groupFooterFecha.Visible = false;
                    groupHeaderFecha.Visible = false;
                    groupHeaderTipo.DataField = "";
                    groupFooterTipo.Visible = false;
                    groupHeaderTipo.Visible = false;
                    groupHeaderEstatus.DataField = "";
                    groupFooterEstatus.Visible = false;
                    groupHeaderEstatus.Visible = false;
                    groupHeaderUbicacion.DataField = "";
                    groupFooterUbicacion.Visible = false;
                    groupHeaderUbicacion.Visible = false;
                    groupHeaderOperador.DataField = "";
                    groupFooterOperador.Visible = false;
                    groupHeaderOperador.Visible = false;
                    break;
                // Codes 2 and 8 drop all six of these groups. Their detail rows then fall only
                // under groups this switch never touches, such as branch and company.
                case 2:
                case 8:
                    groupHeaderArticulo.DataField = "";
                    groupFooterArticulo.Visible = false;
                    groupHeaderArticulo.Visible = false;
                    groupHeaderFecha.DataField = "";
                    groupFooterFecha.Visible = false;
                    groupHeaderFecha.Visible = false;
                    groupHeaderTipo.DataField = "";
                    groupFooterTipo.Visible = false;
                    groupHeaderTipo.Visible = false;
                    groupHeaderEstatus.DataField = "";
                    groupFooterEstatus.Visible = false;
                    groupHeaderEstatus.Visible = false;
                    groupHeaderUbicacion.DataField = "";
                    groupFooterUbicacion.Visible = false;
                    groupHeaderUbicacion.Visible = false;
                    groupHeaderOperador.DataField = "";
                    groupFooterOperador.Visible = false;
                    groupHeaderOperador.Visible = false;
                    break;
                // Code 5 keeps both the Tipo and Operador groups and drops the other four.
                case 5:
                    if (esBachUnit)
                    {
                        // The Tipo group is rebound to break on VehiculoReporte. Its labels and
                        // fields switch to the vehicle's key and name, and the previously hidden
                        // pump fields show the alternate vehicle's key and name.
                        groupHeaderTipo.DataField = "VehiculoReporte";
                        lblHeModeloEstilo.Text = "Vehiculo/Equipo:";
                        txtClaveVehiculo.DataField = "CamionVehiculo.Clave";
                        txtNombreVehiculo.DataField = "CamionVehiculo.Nombre";
                        txtFooterVehiculo.Text = "Totales/Prom. por Vehiculo/Equipo:";
                        txtLabelOperadores.Text = "Operador : ";
                        lblBomba.Visible = true;
                        txtBomba.Visible = true;
                        txtBombaNombre.Visible = true;
                        txtBomba.DataField = "CamionVehiculoAlterno.Clave";
                        txtBombaNombre.DataField = "CamionVehiculoAlterno.Nombre";
                    }
                    groupHeaderArticulo.DataField = "";
                    groupFooterArticulo.Visible = false;
                    groupHeaderArticulo.Visible = false;
                    groupHeaderFecha.DataField = "";
                    groupFooterFecha.Visible = false;
                    groupHeaderFecha.Visible = false;
                    groupHeaderEstatus.DataField = "";
                    groupFooterEstatus.Visible = false;
                    groupHeaderEstatus.Visible = false;
                    groupHeaderUbicacion.DataField = "";
                    groupFooterUbicacion.Visible = false;
                    groupHeaderUbicacion.Visible = false;
                    break;
                // Code 6 keeps only the location group.
                case 6:
                    groupHeaderArticulo.DataField = "";
                    groupFooterArticulo.Visible = false;
                    groupHeaderArticulo.Visible = false;
                    groupHeaderFecha.DataField = "";
                    groupFooterFecha.Visible = false;
                    groupHeaderFecha.Visible = false;
                    groupHeaderTipo.DataField = "";
                    groupFooterTipo.Visible = false;
                    groupHeaderTipo.Visible = false;
                    groupHeaderEstatus.DataField = "";
                    groupFooterEstatus.Visible = false;
                    groupHeaderEstatus.Visible = false;
                    groupHeaderOperador.DataField = "";
                    groupFooterOperador.Visible = false;
                    groupHeaderOperador.Visible = false;
                    break;
                // Code 7 keeps only the status group.
                case 7:
                    groupHeaderArticulo.DataField = "";
                    groupFooterArticulo.Visible = false;
                    groupHeaderArticulo.Visible = false;
                    groupHeaderFecha.DataField = "";
                    groupFooterFecha.Visible = false;
                    groupHeaderFecha.Visible = false;
                    groupHeaderTipo.DataField = "";
                    groupFooterTipo.Visible = false;
                    groupHeaderTipo.Visible = false;
                    groupHeaderUbicacion.DataField = "";
                    groupFooterUbicacion.Visible = false;
                    groupHeaderUbicacion.Visible = false;
                    groupHeaderOperador.DataField = "";
                    groupFooterOperador.Visible = false;
                    groupHeaderOperador.Visible = false;
                    break;
            }

        }

        /// <summary>
        /// Runs after the branch footer has printed, so the instance just rendered is still shown.
        /// The Visible flag set here is not set back to true by this handler.
        /// </summary>
        private void groupFooterSucursal_AfterPrint(object sender, EventArgs e)
        {
            if (txtSucursal.Text == cantidadDetalleS)
            {
                groupFooterSucursal.Visible = false;
            }
        }

        /// <summary>
        /// Compares the branch text with the company count text, not with the stored detail count.
        /// As with the branch footer, hiding takes effect only after this print.
        /// </summary>
        private void groupFooterEmpresa_AfterPrint(object sender, EventArgs e)
        {
            
                if (txtSucursal.Text == txtCantidadEmpresa.Text)
                {
                    groupFooterEmpresa.Visible = false;
                }
            
        }

        private void rptVerificadordeProduccionUnitariaResumen_ReportStart(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Example: with code 7, txtCantidadEstatus "4" and last detail count "4", the footer is
        /// hidden. With "5" against "4", it is shown. With any code other than 7 it is always
        /// hidden. Visible is set in both branches, so each group instance is decided on its own.
        /// </summary>
        private void groupFooterEstatus_Format(object sender, EventArgs e)
        {
            if (txtCantidadEstatus.Text == cantidadDetalleS || _primerOrdenado != 7)
            {
                groupFooterEstatus.Visible = false;
            }
            else
            {
                groupFooterEstatus.Visible = true;
            }
        }

        /// <summary>
        /// Same rule as the status footer, but the footer can show only under ordering code 6.
        /// </summary>
        private void groupFooterUbicacion_Format(object sender, EventArgs e)
        {
            if (txtCantidadUbicacion.Text == cantidadDetalleS || _primerOrdenado != 6)
            {
                groupFooterUbicacion.Visible = false;
            }
            else
            {
                groupFooterUbicacion.Visible = true;
            }
        }

        /// <summary>
        /// Same rule, but the footer can show only under code 5, where the Tipo group may be
        /// regrouped by vehicle.
        /// </summary>
        private void groupFooterTipo_Format(object sender, EventArgs e)
        {
            if (txtCantidadTipoProductoTerminado.Text == cantidadDetalleS || _primerOrdenado != 5)
            {
                groupFooterTipo.Visible = false;
            }
            else
            {
                groupFooterTipo.Visible = true;
            }
        }

        /// <summary>
        /// Fires for each record fetched, before the footers format. The footers therefore compare
        /// against the count text of the most recently fetched detail.
        /// </summary>
        private void rptVerificadordeProduccionUnitariaResumen_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
            cantidadDetalleS = txtCantidadDetalle.Text;
        }

        private void groupFooterArticulo_Format(object sender, EventArgs e)
        {
            // && binds tighter than ||, so the footer is hidden when the counts match or when the
            // code is neither 3 nor 4. Under code 3 with "2" against "7", it is shown.
            if (txtCantidadArticulo.Text == cantidadDetalleS || _primerOrdenado != 3 && _primerOrdenado != 4)
            {
                groupFooterArticulo.Visible = false;
            }
            else
            {
                groupFooterArticulo.Visible = true;
            }
        }

        private void groupFooterFecha_Format(object sender, EventArgs e)
        {
            // Same rule as the other footers, but the date footer can show only under code 1.
            if (txtCantidadFecha.Text == cantidadDetalleS || _primerOrdenado != 1)
            {
                groupFooterFecha.Visible = false;
            }
            else
            {
                groupFooterFecha.Visible = true;
            }
        }

	}
}
