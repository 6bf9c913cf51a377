/*
 * Declares the accounting-account contract for CuentaContable keyed by int, extending the generic
 * operations with catalogue, level-tree and report members. Most members take an idEmpresa, often
 * together with a parent id or a print line. They return accounts, level items, combo rows or ids.
 * Several members relate a new catalogue to the current one and create or delete accounts in bulk.
 * A set of Metodo... members and VerificarCambioCatalogoReciente handles checking the catalogue
 * and starting or rolling back a change.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCuentaContable : IGenericServices<CuentaContable, int>
    {
        void Notification();
        List<ItemNivel> ObtenerItemsNivel(int idEmpresa);
        /// <summary>
        /// Overload of the single-argument form above; nivel is required and idPadre defaults to 0.
        /// </summary>
        List<ItemNivel> ObtenerItemsNivel(int idEmpresa, int nivel, int idPadre = 0);
        List<CuentaContable> ObtenerCuentasContablesMayor(int idEmpresa);
        /// <summary>
        /// Takes every field of an account as a separate argument, with many nullable ints,
        /// ClasesCentros as an untyped Array and fechaBaja as a string, and returns a
        /// CuentaContable.
        /// </summary>
        CuentaContable ObtenerCuentaContable(Int32 cuentaSubCuenta, Int32 idConceptoGasto, Int32 id, Int32? nivel, Int32? idPadre, string nombre, string clave, Array ClasesCentros, Int32? idNaturaleza, Int32? conceptoGastos, Int32? cuentaSA, string fechaBaja, string comentario, Int32 idUsuario, int? rubro, int? subrubro, int? subsubrubro, int? balanceResultado);
        void EliminarCuentas(int idEmpresa);
        CuentaContable ObtenerCuentaContablePorLineaImpresion(int idEmpresa, string lineaImpresion);
        /// <summary>
        /// Returns only the id, whereas ObtenerCuentaContablePorLineaImpresion above returns the
        /// whole account for the same inputs.
        /// </summary>
        int ObtenerIdCuentaContablePorLineaImpresion(int idEmpresa, string lineaImpresion);
        void ObtenerCuentasContables(rptCuentasContablesUI rptParametros);
        CuentaContable  ObtenerCuentaContableNivel(int id);
        List<CuentaContable> ObtenerCuentasContablesRubros(int idEmpresa);
        String GenerarXMLCuentasContables(GenerarXMLCuentaContableUI _parametros);
        void ReporteCuentasContablesSinCodigoAgrupador(List<CuentaContable> _listaUltimoNivel, String RFC, String tituloReporte = "", String errorDetalle = "");
        void RepararCuentasContables(int _idEmpresa,int _idCuentaContable);
        /// <summary>
        /// where defaults to an empty string; ObtenerCuentasContables and
        /// ObtenerCuentasContables_SQL below take the same parameters with the same default.
        /// </summary>
        List<CuentaContableCombo> ObtenerCuentasContablesCombo(int idEmpresa, string @where = "");
        CuentaContableCombo ObtenerCuentaContableComboPorId(int idCuentaContable);
        List<CuentaContable> ObtenerCuentasContables(int idEmpresa, string @where = "");
        List<CuentaContable> ObtenerCuentasContables_SQL(int idEmpresa, string @where = "");
        /// <summary>
        /// DesasignarTotasCuentas and EliminarTodosRubros both take a balance flag, so one call
        /// covers either the balance or the other group of accounts.
        /// </summary>
        void DesasignarTotasCuentas(Int32 idEmpresa, bool balance);
        void EliminarTodosRubros(bool balance);
        void AplicaEstadoResultadoRubro(int tipoEntidad, int idEntidad);
        CuentaContable ObtenerCuentaContableMayorPorClave(int idEmpresa, int ClaveCuentaContableMayor);
        List<ItemCuentaContable> ObtenerCuentasContablesItem(int idEmpresa);
        /// <summary>
        /// crearCuentas controls whether related accounts are also created along with the relations
        /// in the list.
        /// </summary>
        void RelacionarCatalogoNuevoActual(List<CatalogoNuevoActual> entity, bool crearCuentas);
        void EliminarRelacionCatalogoNuevoActual(int idCuentaActual);
        void EliminarRelacionesCatalogoNuevo();
        string EliminarCatalogoCuentas(int idEmpresa);
        ItemCuentaContable AltaCuentaContableCatalogoNuevo(CuentaContableCombo cuenta);
        void EliminarSubCuentas(int idPadre, bool eliminarPadre);
        /// <summary>
        /// tipoEntidad and idEntidad identify the target generically, as in
        /// AplicaEstadoResultadoRubro above; asignar chooses between setting and clearing.
        /// </summary>
        void AplicaSaldoAlMomento(int tipoEntidad, int idEntidad, bool asignar);
        void AplicaEsVenta(int idCuenta, bool asignar);
        void AplicaCuentaSubCuenta(int idCuenta, bool asignar);
        ItemNivel ObtenerItemNivelPorId(int idNivel);
        int ObtenerClaveSiguiente(int idEmpresa, int idPadre);
        string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave);
        string BuscarNombreCuentaPorNombre(int idEmpresa, int idPadre, string nombre);
        ItemNivel AltaCuentaContableTree(CuentaContableCombo cuenta);
        void AgregarCodigoAnterior(int idCuenta, string codigoAnterior);
        CuentaContableCombo ObtenerCuentaContableComboPorLineaImpresion(int idEmpresa, string lineaImpresion);
        /// <summary>
        /// Returns a bool for the company; MetodoVerificarCatalogoRollback,
        /// VerificarCambioCatalogoReciente and MetodoIniciarNuevoCambio below take no company id.
        /// </summary>
        bool MetodoVerificarCatalogo(int idEmpresa);
        void MetodoVerificarCatalogoRollback();
        string VerificarCambioCatalogoReciente();
        void MetodoIniciarNuevoCambio();
        /// <summary>
        /// Copies subaccounts between two parent account ids and returns an int count.
        /// </summary>
        int CopiadoSubCuentas(int idCuentaPadreOrigen, int idCuentaPadreDestino);
        /// <summary>
        /// numeroNivel and idPadre both default to 0.
        /// </summary>
        List<ConsultaGenerica> ObtenerCuentasContablesConsultaGenerica(int idEmpresa, int numeroNivel = 0, int idPadre = 0);
        int EliminarClaseCentroCosto(int idCuentaContable, int idClaseCentroCosto);
        int ObtenerNumeroHijos(int idCuentaContable);
        void CambiarCuentaContable(int idCuentaOrigen, int idCuentaDestino);
    }
}
