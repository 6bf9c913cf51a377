/*
 * Declares the contracts of the services that turn accounting data (journal entries, entry
 * details, monthly balances, accounts) into the electronic-accounting XML documents. Each Generar
 * method takes a seal certificate that may be left out and then defaults to null.
 */
using System.Collections.Generic;
using System.Xml;
using SuperADMINISTRADOR.Core;

// The services of the electronic-accounting documents, as 027 asks Spring for them
// (ServiciosCapturaPoliza, ServiciosCuentaContable, ServiciosSaldoMensualCapturaPoliza).
namespace SuperADMINISTRADOR.Contabilidad.Core.BusinessInterfaces
{
    public interface IServiciosPolizas
    {
        XmlDocument GenerarXMLPolizas(List<CapturaPoliza> ListaPolizas, GenerarXMLPolizas _parametros, CSDContabilidad _csd = null);
    }

    public interface IServiciosAuxiliarCtas
    {
        XmlDocument GenerarXMLAuxialCuenta(List<CapturaPolizaDetalle> ListaDetalles, List<SaldoMensualCapturaPoliza> ListaSaldos, GenerarXMLAuxiliarCuenta _parametros, CSDContabilidad _csd = null);
    }

    public interface IServiciosRepAuxFol
    {
        XmlDocument GenerarXMLReporteAuxiliarFolios(List<CapturaPoliza> ListaPolizas, GenerarXMLReporteAuxiliarFolios _parametros, CSDContabilidad _csd = null);
    }

    public interface IServiciosCatalogo
    {
        XmlDocument GenerarXMLCuentasContables(List<CuentaContable> ListaCuentasContables, GenerarXMLCuentaContableUI _parametros, CSDContabilidad _csd = null);
        /// <summary>
        /// Gives the account lines on their own, without building or sealing a document.
        /// </summary>
        List<CatalogoCtas> ObtenerCatalogoCtas(List<CuentaContable> ListaCuentasContables);
    }

    public interface IServiciosBalanza
    {
        /// <summary>
        /// In ServiciosBalanza, TotalCargos and TotalAbonos come back through ref as the sums of
        /// the first-level accounts' debits and credits. Certificate and seal are set only when
        /// ServiciosCSD.SellarXML returns a result.
        /// </summary>
        XmlDocument GenerarXMLBalanzaMensual(List<SaldoMensualCapturaPoliza> ListaSaldos, GenerarXMLBalanzaMensual _parametros, ref decimal TotalCargos, ref decimal TotalAbonos, CSDContabilidad _csd = null);
        /// <summary>
        /// Returns the trial-balance lines that GenerarXMLBalanzaMensual serializes, ordered by
        /// LineaImpresion.
        /// </summary>
        List<BalanzaCtas> ObtenerBalanza(List<SaldoMensualCapturaPoliza> ListaSaldos, GenerarXMLBalanzaMensual _parametros);
    }
}
