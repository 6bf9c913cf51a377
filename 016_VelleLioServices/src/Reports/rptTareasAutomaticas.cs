/*
 * Builds the layout in code. Two helpers make 8-point Arial text boxes and bold labels one row
 * high, and InitializeComponent places labels and bound fields on shared column offsets, then adds
 * the sections to Sections.
 */
using System;
using DataDynamics.ActiveReports;

namespace VelleLio.Services.Reports
{
    /// <summary>
    /// The daily report of the sales reps' tasks and visits that the service e-mails after 23:00
    /// (RespaldosService.EnviarCorreoTareasTareasDiarias): its DataSource is a list of Core.Tarea, grouped by
    /// company, branch and sales rep; each row is a task or a visit with its customer, time and description,
    /// and for a visit its type and arrival and leaving times.
    /// </summary>
    public class rptTareasAutomaticas : ActiveReport
    {
        private ReportHeader reportHeader;
        private PageHeader pageHeader;
        private GroupHeader groupEmpresa;
        private GroupHeader groupSucursal;
        private GroupHeader groupVendedor;
        private Detail detail;
        private GroupFooter groupFooterVendedor;
        private GroupFooter groupFooterSucursal;
        private GroupFooter groupFooterEmpresa;
        private PageFooter pageFooter;
        private ReportFooter reportFooter;

        public rptTareasAutomaticas()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Height 0.17 matches the detail band. A null outputFormat leaves the value's default
        /// formatting.
        /// </summary>
        private static TextBox Campo(string nombre, string dataField, float left, float width, string outputFormat = null)
        {
            return new TextBox
            {
                Name = nombre,
                DataField = dataField,
                Left = left,
                Top = 0F,
                Width = width,
                Height = 0.17F,
                OutputFormat = outputFormat,
                Style = "font-family: Arial; font-size: 8pt;"
            };
        }

        private static Label Etiqueta(string nombre, string texto, float left, float width)
        {
            return new Label
            {
                Name = nombre,
                Text = texto,
                Left = left,
                Top = 0F,
                Width = width,
                Height = 0.17F,
                Style = "font-family: Arial; font-size: 8pt; font-weight: bold;"
            };
        }

        /// <summary>
        /// The title's date is taken when the report object is built, not from the data. Columns
        /// start at 0, 1, 3, 5, 6, 6.6 and 7.2 inches, and the last ends at 7.2 + 0.5 = 7.7, the
        /// PrintWidth. A group starts whenever its key changes, so the list must come ordered by
        /// company, branch and sales rep.
        /// </summary>
        private void InitializeComponent()
        {
            reportHeader = new ReportHeader { Name = "reportHeader", Height = 0.25F };
            reportHeader.Controls.Add(new Label
            {
                Name = "lblTitulo",
                Text = "Tareas/Visitas de Vendedores del día: " + DateTime.Today.ToString("dd/MM/yyyy"),
                Left = 0F,
                Top = 0F,
                Width = 7.5F,
                Height = 0.22F,
                Style = "font-family: Arial; font-size: 11pt; font-weight: bold;"
            });

            pageHeader = new PageHeader { Name = "pageHeader", Height = 0.2F };
            pageHeader.Controls.AddRange(new ARControl[]
            {
                Etiqueta("lblFecha", "Fecha", 0F, 1F),
                Etiqueta("lblCliente", "Cliente", 1F, 2F),
                Etiqueta("lblDescripcion", "Descripción", 3F, 2F),
                Etiqueta("lblTipoVisita", "Tipo visita", 5F, 1F),
                Etiqueta("lblLlegada", "Llegada", 6F, 0.6F),
                Etiqueta("lblSalida", "Salida", 6.6F, 0.6F),
                Etiqueta("lblActiva", "Activa", 7.2F, 0.5F)
            });

            groupEmpresa = new GroupHeader { Name = "groupEmpresa", DataField = "EmpresaClave", Height = 0.2F };
            groupEmpresa.Controls.AddRange(new ARControl[]
            {
                Campo("txtEmpresaClave", "EmpresaClave", 0F, 1F),
                Campo("txtEmpresaNombre", "EmpresaNombre", 1F, 5F)
            });

            groupSucursal = new GroupHeader { Name = "groupSucursal", DataField = "SucursalClave", Height = 0.2F };
            groupSucursal.Controls.AddRange(new ARControl[]
            {
                Campo("txtSucursalClave", "SucursalClave", 0.2F, 0.8F),
                Campo("txtSucursalNombre", "SucursalNombre", 1F, 5F)
            });

            groupVendedor = new GroupHeader { Name = "groupVendedor", DataField = "VendedorClave", Height = 0.2F };
            groupVendedor.Controls.AddRange(new ARControl[]
            {
                Campo("txtVendedorClave", "VendedorClave", 0.4F, 0.6F),
                Campo("txtVendedorNombre", "VendedorNombre", 1F, 5F)
            });

            detail = new Detail { Name = "detail", Height = 0.17F };
            detail.Controls.AddRange(new ARControl[]
            {
                Campo("txtFecha", "Fecha", 0F, 1F, "dd/MM/yyyy HH:mm"),
                Campo("txtCliente", "ClienteNombre", 1F, 2F),
                Campo("txtDescripcion", "Descripcion", 3F, 2F),
                Campo("txtTipoVisita", "TipoVisita", 5F, 1F),
                Campo("txtLlegada", "HoraLlegada", 6F, 0.6F, "HH:mm"),
                Campo("txtSalida", "HoraSalida", 6.6F, 0.6F, "HH:mm"),
                Campo("txtActiva", "=Activa ? \"Sí\" : \"No\"", 7.2F, 0.5F)
            });

            groupFooterVendedor = new GroupFooter { Name = "groupFooterVendedor", Height = 0F };
            groupFooterSucursal = new GroupFooter { Name = "groupFooterSucursal", Height = 0F };
            groupFooterEmpresa = new GroupFooter { Name = "groupFooterEmpresa", Height = 0F };
            pageFooter = new PageFooter { Name = "pageFooter", Height = 0F };
            reportFooter = new ReportFooter { Name = "reportFooter", Height = 0F };

            PageSettings.PaperHeight = 11F;
            PageSettings.PaperWidth = 8.5F;
            PrintWidth = 7.7F;
            Sections.Add(reportHeader);
            Sections.Add(pageHeader);
            Sections.Add(groupEmpresa);
            Sections.Add(groupSucursal);
            Sections.Add(groupVendedor);
            Sections.Add(detail);
            Sections.Add(groupFooterVendedor);
            Sections.Add(groupFooterSucursal);
            Sections.Add(groupFooterEmpresa);
            Sections.Add(pageFooter);
            Sections.Add(reportFooter);
        }
    }
}
