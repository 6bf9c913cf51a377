/*
 * Declares numeric codes for levels, catalogs, origin and destination accounts, account items,
 * promissory-note statuses and persons, result-statement configuration and user items. Every
 * member's number is set explicitly.
 */
namespace SuperADMINISTRADOR.Core
{
    /// <summary>
    /// The values of enumTipoNivel are not contiguous: they run 1 to 9, then 90, 91, 98, 99, 108,
    /// 109, 998 and 999. No member is 0, so default(enumTipoNivel) matches no named value.
    /// </summary>
    public enum enumTipoNivel
    {
        Linea = 1,

        Puesto = 2,

        CentroCosto = 3,

        CuentaContable = 4,

        ConceptoGasto = 5,

        Ninguno = 6,

        CuentaTesoreriaNivel = 7,

        ActivoFijo = 8,

        LineaComision = 9,

        Empresa = 90,

        Sucursal = 91,

        LineaEncabezado = 108,

        LineaComisionEncabezado = 109,

        PolizaGenerar = 99,

        PolizaGenerarEncabezado = 999,

        AsientoContablePoliza = 98,

        AsientoContableEncabezado = 998
    }
    public enum enumCatalogo
    {
        Ninguno = 0,
        Empresas = 1,
        Sucursales = 2,
        Usuarios = 3,
        Proveedores = 4,
        Clientes = 5
    }

    /// <summary>
    /// Origen is 0 here, so an unset enumTipoCuentaOrigenDestino reads as Origen, unlike
    /// TipoOrigenDestino, where 0 is Ambos.
    /// </summary>
    public enum enumTipoCuentaOrigenDestino
    {
        Origen = 0,
        Destino = 1
    }

    public enum enumTipoItemCuentaContable
    {
        Ninguno = 0,
        Empresa = 1,
        CuentaContable = 2,
        CuentaContableRelacionada = 3

    }

    public enum enumTipoEstatusPagare
    {
        Nada = 0,
        Cancelado = 1,
        Pagado = 2
    }

    public enum enumTipoPersonaPagare
    {
        Ninguno = 0,
        Beneficiario = 1,
        Deudor = 2,
        Aval = 3
    }

    public enum enumTipoConfEdoRes
    {
        Ninguno = 0,
        EstadoResultado = 1,
        Rubro = 2,
        SubRubro = 3,
        SubSubRubro = 4,
        CuentaContable = 5,
        Balance = 6
    }

    public enum enumTipoItemUsuario
    {
        Ninguno = 0,
        Empresa = 1,
        Usuario = 2

    }
}
