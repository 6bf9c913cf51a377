using System.IO;
using System.Text;
using DataDynamics.ActiveReports;
using Xunit;

namespace SuperADMINISTRADOR.Tests.ActiveReports
{
    public class FetchDataPorRenglonTests
    {
        /// <summary>What FetchData sets on a control for a record (as rptMovimientosInventarioFisico shows the lots
        /// subreport only for rows that have lots) applies to that record's detail: the first row shows its note,
        /// the second, whose FetchData hides the box, does not.</summary>
        [Fact]
        public void LoQueFetchDataPoneEnUnControlValeParaSuRenglon()
        {
            var reporte = new ActiveReport();
            var nota = new TextBox { DataField = "Nota", Left = 2f, Width = 2f, Height = 0.2f };
            var detalle = new Detail { Height = 0.3f };
            detalle.Controls.Add(new TextBox { DataField = "Nombre", Width = 2f, Height = 0.2f });
            detalle.Controls.Add(nota);
            reporte.Sections.Add(detalle);
            reporte.Fields.Add("ConNota");
            reporte.FetchData += (s, e) => nota.Visible = (bool)reporte.Fields["ConNota"].Value;
            reporte.DataSource = new[] { new { Nombre = "A", Nota = "Nota de A", ConNota = true }, new { Nombre = "B", Nota = "Nota de B", ConNota = false } };

            reporte.Run(false);

            var texto = new MemoryStream();
            reporte.Document.Save(texto);
            var paginas = Encoding.UTF8.GetString(texto.ToArray());
            Assert.Contains("Nota de A", paginas);
            Assert.DoesNotContain("Nota de B", paginas);
        }
    }
}
