/*
 * Data-access contract for ActivoFijo records keyed by int, covering catalog deletion,
 * depreciation schedules, repair, combo lists and key lookups by company and branch. Several
 * methods take a SqlTransaction so they can join a caller's open transaction.
 */
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IActivoFijoDAO : IGenericDAO<ActivoFijo, int>
    {
        #region Métodos Personalizados

        /// <summary>
        /// The transaction defaults to null, so callers outside a transaction may omit it.
        /// </summary>
        string EliminarCatalogo(int idEmpresa, int idSucursal, SqlTransaction sqlTrans = null);
        /// <summary>
        /// Shares one rptCedulaDepreciacionUI parameter object with the Light variant below.
        /// </summary>
        List<ActivoFijo> ObtenerCedulaDepreciacion(rptCedulaDepreciacionUI _parametros);
        List<ActivoFijo> ObtenerCedulaDepreciacionLight(rptCedulaDepreciacionUI _parametros);
        void RepararActivosFijos(int _idEmpresa, int _idSucursal, int _idActivoFijo, SqlTransaction sqlTrans = null);
        List<ActivoFijoCombo> ObtenerActivosFijosCombo(int idEmpresa, int idSucursal);
        ActivoFijoCombo ObtenerActivoFijoComboPorId(int idActivoFijo, SqlTransaction sqlTrans = null);
        /// <summary>
        /// Unlike the optional transactions elsewhere here, this one has no default and must always
        /// be passed, even if null.
        /// </summary>
        int TieneRelacionCuentaContable(int idCuentaContable, SqlTransaction SqlTrans);
        List<ActivoFijo> ObtenerActivosFijosLight();
        List<ConsultaGenerica> ObtenerActivosFijosConsultaGenerica(int idEmpresa, int idSucursal, SqlTransaction sqlTrans);
        /// <summary>
        /// Takes idPadre, as does BuscarNombreCuentaPorClave, which also takes the int key.
        /// </summary>
        int ObtenerClaveSiguiente(int idEmpresa, int idSucursal, int idPadre);
        string BuscarNombreCuentaPorClave(int idEmpresa, int idSucursal, int idPadre, int clave);
        
        #endregion
    }
}
