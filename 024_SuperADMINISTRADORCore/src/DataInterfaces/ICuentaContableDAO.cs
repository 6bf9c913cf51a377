/*
 * Declares data access for CuentaContable with int as the key type argument. It covers account
 * lookups and combo views, clave numbering, subtree and catalog deletion, and rubro and flag
 * assignment. It also covers links between a new catalog and the current one, catalog switching
 * with a rollback call, and removal of cost-center classes. Most of the members that write take an
 * optional SqlTransaction that defaults to null, which lets a caller run several of them in one
 * transaction.
 */
using System.Collections.Generic;
using System.Data.SqlClient;
using VelleLio.Infraestructure.Core.DataInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ICuentaContableDAO : IGenericDAO<CuentaContable, int>
    {
        List<CuentaContable> ObtenerCuentasContablesMayor(int idEmpresa);
        void RepararCuentasContables(SqlTransaction sqlTrans = null);
        List<CuentaContable> ObtenerCuentasContables(rptCuentasContablesUI rptParametros);
        void EliminarCuentasContables(int idEmpresa);
        /// <summary>
        /// Both this method and the ObtenerCuentasContables overload below take a where string that
        /// defaults to empty, so a call with only idEmpresa passes an empty where.
        /// </summary>
        List<CuentaContableCombo> ObtenerCuentasContablesCombo(int idEmpresa, string where = "");
        List<CuentaContable> ObtenerCuentasContables(int idEmpresa, string where = "", SqlTransaction sqlTrans = null);
        List<CuentaContable> ObtenerCuentasContablesRubros(int idEmpresa, SqlTransaction sqlTrans = null);
        void DesasignarTotasCuentas(int idEmpresa, bool balance, SqlTransaction sqlTrans = null);
        void EliminarTodosRubros(bool balance, SqlTransaction sqlTrans = null);
        void AplicaEstadoResultadoRubro(int tipoEntidad, int idEntidad, SqlTransaction sqlTrans = null);
        CuentaContable ObtenerCuentaContableMayorPorClave(int idEmpresa, int ClaveCuentaContableMayor);
        CuentaContableCombo ObtenerCuentaContableComboPorId(int idCuentaContable, SqlTransaction sqlTrans = null);
        List<CatalogoNuevoActual> ObtenerCatalogoNuevoActualRealacion();
        /// <summary>
        /// The two RelacionarCatalogoNuevoActual overloads take either one CatalogoNuevoActual or a
        /// list of them; both take crearCuentas, and only the list overload takes
        /// EliminarRelaciones.
        /// </summary>
        void RelacionarCatalogoNuevoActual(CatalogoNuevoActual entity, bool crearCuentas, SqlTransaction sqlTrans = null);
        void RelacionarCatalogoNuevoActual(List<CatalogoNuevoActual> entity, bool crearCuentas, bool EliminarRelaciones, SqlTransaction sqlTrans = null);
        void EliminarRelacionCatalogoNuevoActual(int idCuentaActual);
        void EliminarRelacionesCatalogoNuevo(SqlTransaction sqlTrans = null);
        /// <summary>
        /// AltaCuentaContableCatalogoNuevo and AltaCuentaContableTree give sqlTrans no default, so
        /// each call must pass a transaction argument explicitly; both return a
        /// CuentaContableCombo.
        /// </summary>
        CuentaContableCombo AltaCuentaContableCatalogoNuevo(CuentaContableCombo cuenta, SqlTransaction sqlTrans);
        void EliminarSubCuentas(int idPadre, bool eliminarPadre, SqlTransaction sqlTrans = null);
        void AplicaSaldoAlMomento(int tipoEntidad, int idEntidad, bool asignar, SqlTransaction sqlTrans = null);
        void AplicaEsVenta(int idCuenta, bool asignar, SqlTransaction sqlTrans = null);
        void AplicaCuentaSubCuenta(int idCuenta, bool asignar, SqlTransaction sqlTrans = null);
        int ObtenerClaveSiguiente(int idEmpresa, int idPadre);
        string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave);
        string BuscarNombreCuentaPorNombre(int idEmpresa, int idPadre, string nombre);
        CuentaContableCombo AltaCuentaContableTree(CuentaContableCombo cuenta, SqlTransaction sqlTrans);
        string EliminarCatalogoCuentas(int idEmpresa, SqlTransaction sqlTrans = null);
        CuentaContableCombo ObtenerCuentaContableComboPorLineaImpresion(int idEmpresa, string lineaImpresion, SqlTransaction sqlTrans = null);
        List<CuentaContable> ObtenerCuentasPorIdPadre(int idCuentaPadre);
        void AgregarCodigoAnterior(int idCuenta, string codigoAnterior);
        /// <summary>
        /// Of the four catalog switch members, only CambiarCatalogo takes a company id, and
        /// VerificarCambioCatalogoReciente reports its result through a string.
        /// </summary>
        void CambiarCatalogo(int idEmpresa, SqlTransaction sqlTrans = null);
        void CambiarCatalogoRollback(SqlTransaction sqlTrans = null);
        string VerificarCambioCatalogoReciente(SqlTransaction sqlTrans = null);
        void MetodoIniciarNuevoCambio(SqlTransaction sqlTrans = null);
        /// <summary>
        /// A call with only idEmpresa passes numeroNivel 0, sqlTrans null and idPadre 0. Because
        /// idPadre comes after sqlTrans, setting it by position also needs a transaction argument,
        /// or else a named argument.
        /// </summary>
        List<ConsultaGenerica> ObtenerCuentasContablesConsultaGenerica(int idEmpresa, int numeroNivel = 0, SqlTransaction sqlTrans = null, int idPadre = 0);
        void EliminarClasesCentrosCostos(CuentaContable entity, SqlTransaction sqlTrans = null);
        int EliminarClaseCentroCosto(int idCuentaContable, int idClaseCentroCosto, SqlTransaction sqlTrans = null);
    }
}
