using DataDynamics.ActiveReports;
using SuperADMINISTRADOR.Core;

namespace SuperADMINISTRADOR.Web.Reports
{
    /// <summary>
    /// The shipments' verifier printed by Compras/ImprimirVerificadorEnvioPlataforma (Entidad "VerificadorEnvioPlataforma",
    /// rows PlataformaImpresion): the sending and receiving company and branch, folio, date, platform, days and state of
    /// each shipment; with colocarFechas (the screen's check, sent in ExtraParams) each of the ten steps of the settings
    /// under it with its date and comment, as rptEnvioPlataforma prints them (step 5 has no date).
    /// </summary>
    public class rptVerificadorEnvioPlataforma : rptCatalogoColumnas
    {
        public rptVerificadorEnvioPlataforma(ConfiguracionEnvioPlataforma config, bool colocarFechas)
            : base("Envíos:",
                   "Envía|EmpresaEnviaNombre|1.1",
                   "Suc. envía|SucursalEnviaNombre|0.9",
                   "Recibe|EmpresaRecibeNombre|1.1",
                   "Suc. recibe|SucursalRecibeNombre|0.9",
                   "Folio|Folio|0.5",
                   "Fecha|Fecha|0.7|dd/MM/yyyy",
                   "Plataforma|PlataformaNombre|0.9",
                   "Días|Dias|0.4",
                   "Estado|Estado|1.1")
        {
            if (!colocarFechas)
                return;
            string[] textos = config == null ? new string[10] : new[] { config.Texto1, config.Texto2, config.Texto3, config.Texto4, config.Texto5, config.Texto6, config.Texto7, config.Texto8, config.Texto9, config.Texto10 };
            for (int paso = 1; paso <= 10; paso++)
            {
                float x = paso <= 5 ? 0.3F : 4.1F, y = 0.2F + ((paso - 1) % 5) * 0.17F;
                string estilo = "font-family: Arial; font-size: 7pt";
                this.detail.Controls.Add(new Label { Name = "lblPaso" + paso, Text = paso + ".- " + textos[paso - 1], Left = x, Top = y, Width = 1.6F, Height = 0.17F, Style = estilo + "; font-weight: bold" });
                if (paso != 5)
                    this.detail.Controls.Add(new TextBox { Name = "txtFecha" + paso, DataField = "Fecha" + (paso < 5 ? paso : paso - 1), OutputFormat = "dd/MM/yyyy", Left = x + 1.62F, Top = y, Width = 0.7F, Height = 0.17F, Style = estilo });
                this.detail.Controls.Add(new TextBox { Name = "txtEstado" + paso, DataField = "Estado" + paso, Left = x + 2.34F, Top = y, Width = 1.3F, Height = 0.17F, Style = estilo });
            }
            this.detail.Height = 0.2F + 5 * 0.17F + 0.05F;
        }
    }
}
