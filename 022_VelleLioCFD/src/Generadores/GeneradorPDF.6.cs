using DataDynamics.ActiveReports;

namespace VelleLio.CFD.Generadores
{
    public partial class GeneradorPDF : GeneradorBase
    {
        /// <summary>
        /// Lectura de cada registro del origen de datos del reporte: lleva la cuenta de los registros leídos.
        /// </summary>
        private void rptCFD_FetchData(object sender, ActiveReport.FetchEventArgs eArgs)
        {
            contFetchData++;
        }
    }
}
