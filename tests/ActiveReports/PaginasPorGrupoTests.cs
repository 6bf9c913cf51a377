using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using DataDynamics.ActiveReports;
using Xunit;

namespace SuperADMINISTRADOR.Tests.ActiveReports
{
    public class PaginasPorGrupoTests
    {
        /// <summary>A "Página {PageNumber} de {PageCount}" ReportInfo that runs per group (SummaryGroup, SummaryRunning
        /// Group), as rptOrdenSurtidoConcentrado's, numbers and counts the pages of each group: a group of two pages
        /// prints 1 de 2 and 2 de 2, the next group, on a new page, 1 de 1.</summary>
        [Fact]
        public void ReportInfoPorGrupoCuentaLasPaginasDeSuGrupo()
        {
            var reporte = new ActiveReport();
            var encabezado = new GroupHeader { Name = "groupHeader1", DataField = "Grupo", NewPage = NewPage.Before, Height = 0.3f };
            encabezado.Controls.Add(new TextBox { DataField = "Grupo", Width = 2f, Height = 0.2f });
            var detalle = new Detail { Height = 0.5f };
            detalle.Controls.Add(new TextBox { DataField = "Nombre", Width = 2f, Height = 0.2f });
            var pie = new PageFooter { Height = 0.3f };
            pie.Controls.Add(new ReportInfo { FormatString = "Página {PageNumber} de {PageCount}", SummaryGroup = "groupHeader1", SummaryRunning = SummaryRunning.Group, Width = 2f, Height = 0.2f });
            reporte.Sections.Add(encabezado);
            reporte.Sections.Add(detalle);
            reporte.Sections.Add(new GroupFooter());
            reporte.Sections.Add(pie);
            var filas = new List<object>();
            for (int i = 0; i < 20; i++) filas.Add(new { Grupo = "A", Nombre = "A" + i });
            for (int i = 0; i < 3; i++) filas.Add(new { Grupo = "B", Nombre = "B" + i });
            reporte.DataSource = filas;

            reporte.Run(false);

            var texto = new MemoryStream();
            reporte.Document.Save(texto);
            var paginas = Encoding.UTF8.GetString(texto.ToArray()).TrimStart('\uFEFF').Split('\f').Where(p => p.Length > 0).ToList();
            Assert.Equal(3, paginas.Count);
            Assert.Contains("Página 1 de 2", paginas[0]);
            Assert.Contains("A0", paginas[0]);
            Assert.Contains("Página 2 de 2", paginas[1]);
            Assert.Contains("A19", paginas[1]);
            Assert.Contains("Página 1 de 1", paginas[2]);
            Assert.Contains("B2", paginas[2]);
        }
    }
}
