using DataDynamics.ActiveReports;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The prospecting follow-up printed by Reportes/Visualizador after Crm/ImpresionSeguimientoProspectacion (015
    /// CRM/PopupSeguimientoProspectacion): Entidad "ProspectoComportamiento". One block per seller: the monthly goal of
    /// the profile and of the user, then per month of the year the prospects registered and not converted (first line)
    /// and those converted (second line).
    /// </summary>
    public class rptProspectoComportamiento : rptCatalogoColumnas
    {
        static readonly string[] Meses = { "Enero", "Febrero", "Marzo", "Abril", "Mayo", "Junio", "Julio", "Agosto", "Septiembre", "Octubre", "Noviembre", "Diciembre" };

        public rptProspectoComportamiento()
            : base("No. Vendedores:",
                   "Vendedor|Vendedor.Nombre|1.4",
                   "Perfil|ProspectosPorPerfil|0.38",
                   "Usuario|ProspectosPorUsuario|0.38",
                   "Ene|EneroProspectado|0.38", "Feb|FebreroProspectado|0.38", "Mar|MarzoProspectado|0.38",
                   "Abr|AbrilProspectado|0.38", "May|MayoProspectado|0.38", "Jun|JunioProspectado|0.38",
                   "Jul|JulioProspectado|0.38", "Ago|AgostoProspectado|0.38", "Sep|SeptiembreProspectado|0.38",
                   "Oct|OctubreProspectado|0.38", "Nov|NoviembreProspectado|0.38", "Dic|DiciembreProspectado|0.38")
        {
            // The converted prospects under each month's registered ones.
            this.detail.Controls.Add(new Label
            {
                Name = "lblConvertidos", Text = "Convertidos", Left = this.detail.Controls[0].Left, Top = 0.17F, Width = 1.4F, Height = 0.17F,
                Style = "font-family: Arial; font-size: 7.5pt; font-style: italic"
            });
            for (int i = 0; i < Meses.Length; i++)
            {
                ARControl arriba = this.detail.Controls[3 + i];
                this.detail.Controls.Add(new TextBox
                {
                    Name = "txtConvertido" + i, DataField = Meses[i] + "Convertido", Left = arriba.Left, Top = 0.17F, Width = arriba.Width, Height = 0.17F,
                    Style = "font-family: Arial; font-size: 8pt"
                });
            }
            this.detail.Height = 0.36F;
        }
    }
}
