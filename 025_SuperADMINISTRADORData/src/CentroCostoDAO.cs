using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Data;
using SuperADMINISTRADOR.Core;
using VelleLio.Infraestructure.Core;
using SuperADMINISTRADOR.Core.DataInterfaces;
using System.Data.SqlClient;

namespace SuperADMINISTRADOR.Data
{
    /// <summary>
    /// Data access for CentroCosto entities with Int32 keys; the generic NHibernate DAO supplies
    /// the shared create, read, update and delete operations.
    /// </summary>
    public class CentroCostoDAO : GenericNHibernateDAO<CentroCosto, Int32>, ICentroCostoDAO
    {
        /// <summary>
        /// The string is handed unchanged to the generic base, which uses it to reach the
        /// NHibernate session source.
        /// </summary>
        public CentroCostoDAO(String sf)
            :
            base(sf)
        { }

        #region Métodos Requeridos Para Esta Clase Pero No Implementados En Esta Versión

        public List<VelleLio.Infraestructure.Core.ConsultaGenerica> ObtenerCentrosICGCombo()
        {
            throw new NotImplementedException();
        }

        public void RepararCentrosCostos(int _idCentroCosto, SqlTransaction sqlTrans = null)
        {
            throw new NotImplementedException();
        }

        public List<CentroCostoCombo> ObtenerCentrosCostosCombo(int idEmpresa)
        {
            throw new NotImplementedException();
        }

        public CentroCostoCombo ObtenerCentroCostoComboPorId(int idCentroCosto, SqlTransaction sqlTrans = null)
        {
            throw new NotImplementedException();
        }

        public CentroCostoCombo ObtenerCentroCostoComboPorLineaImpresion(int idEmpresa, String lineaImpresion, SqlTransaction sqlTrans = null)
        {
            throw new NotImplementedException();
        }

        public String EliminarCatalogoCentros(int idEmpresa, SqlTransaction sqlTrans = null)
        {
            throw new NotImplementedException();
        }

        public int ObtenerClaveSiguiente(int idEmpresa, int idPadre)
        {
            throw new NotImplementedException();
        }

        public string BuscarNombreCuentaPorClave(int idEmpresa, int idPadre, int clave)
        {
            throw new NotImplementedException();
        }

        public void EliminarSubCentros(int idPadre,bool eliminarPadre,SqlTransaction sqlTrans = null)
        {
            throw new NotImplementedException();
        }

        public void RepararCentrosCostos(SqlTransaction sqlTrans=null)
        {
            throw new NotImplementedException();
        }
        #endregion
    }
}
