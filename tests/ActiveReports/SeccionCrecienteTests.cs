using System.IO;
using System.Text;
using DataDynamics.ActiveReports;
using Xunit;

namespace SuperADMINISTRADOR.Tests.ActiveReports
{
    public class SeccionCrecienteTests
    {
        /// <summary>A text box added at run time below a report footer's Height, as rptMovimientosInventario's
        /// GeneraControles adds its summary rows, prints: the footer (CanGrow) grows to hold it.</summary>
        [Fact]
        public void PieQuePuedeCrecerImprimeElControlBajoSuAltura()
        {
            var reporte = new ActiveReport();
            var pie = new ReportFooter { Height = 0.2f };
            pie.Controls.Add(new TextBox { Text = "Resumen", Top = 0.6f, Width = 2f, Height = 0.2f });
            reporte.Sections.Add(new Detail { Height = 0.2f });
            reporte.Sections.Add(pie);

            reporte.Run(false);

            var texto = new MemoryStream();
            reporte.Document.Save(texto);
            Assert.Contains("Resumen", Encoding.UTF8.GetString(texto.ToArray()));
        }
    }
}
