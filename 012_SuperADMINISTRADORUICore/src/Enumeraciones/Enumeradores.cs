/*
 * Declares three enums whose members carry Description attributes with display text. That text can
 * differ from the member name: Total shows as "Completa" and Ninguno in enumEstastusCompra shows
 * as "Ninguna". All values are explicit. enumEstastusCompra and enumModulosEmpresa start at 1, so
 * the default value 0 matches no member of either. enumTipoCosteoArticulo does define Ninguno as
 * 0.
 */
using System.ComponentModel;

namespace SuperADMINISTRADOR.UI.Core.Enumeraciones
{
    public enum enumEstastusCompra
    {
        [Description("Completa")]
        Total = 1,
        [Description("Parcial")]
        Parcial = 2,
        [Description("Ninguna")]
        Ninguno = 3
    }

    /// <summary>
    /// Module numbers run from 1 to 14 without gaps, one value per module. The Description strings
    /// are the text that a description lookup would show.
    /// </summary>
    public enum enumModulosEmpresa
    {
        [Description("Facturación")]
        Facturacion = 1,
        [Description("Cuentas por cobrar")]
        CuentasPorCobrar = 2,
        [Description("Inventarios")]
        Inventarios = 3,
        [Description("Compras")]
        Compras = 4,
        [Description("Cuentas por pagar")]
        CuentasPorPagar = 5,
        [Description("Tesorería")]
        Tesoreria = 6,
        [Description("Comisiones")]
        Comisiones = 7,
        [Description("Generación de pólizas")]
        GeneracionPolizas = 8,
        [Description("Contabilidad Electrónica")]
        ContabilidadElectronica = 9,
        [Description("Producción")]
        Produccion = 10,
        [Description("CRM interfases a dispositivos")]
        CrmInterfazDispositivos = 11,
        [Description("Tiket Basico")]
        Tickets = 12,
        [Description("Tiket en Internet")]
        TicketsInternet = 13,
        [Description("Comercio electrónico")]
        ComercioElectronico = 14

    }

    /// <summary>
    /// Ninguno = 0 is also the value an unassigned field of this type holds.
    /// </summary>
    public enum enumTipoCosteoArticulo
    {
        /// <summary>
        /// Cargar todos sin .. especifificar 
        /// </summary>
        [Description("Ninguno")]
        Ninguno =0,
        /// <summary>
        /// Cuando es promedio
        /// </summary>
        [Description("Promedio")]
        Promedio = 1,
        /// <summary>
        /// Cuando es UEPS
        /// </summary>
        [Description("UEPS")]
        UEPS = 2,
        /// <summary>
        /// Cuando es PEPS
        /// </summary>
        [Description("PEPS")]
        PEPS = 3
    }
}
