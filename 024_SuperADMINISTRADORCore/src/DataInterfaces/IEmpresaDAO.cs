/*
 * Declares data access for Empresa with int keys. It adds per-company flags and the access key,
 * company-with-branch listings in untyped and EmpresaDTO forms, lookups by name and of the first
 * or last company, and minimum process dates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface IEmpresaDAO : IGenericDAO<Empresa, int>
    {
        /// <summary>
        /// Obtiene la fecha de baja de una empresa
        /// </summary>
        bool ObtenerFechaBajaEmpresa(int idEmpresa);
        /// <summary>
        /// Cambia el estado del asistente de configuracion
        /// </summary>
        void CambiarEstadoAsistente(int idEmpresa);

        bool ObtenerEsDemoEmpresa(int idEmpresa);

        string ObtenerClaveAccesoEmpresa(int idEmpresa);

        IList ObtenerEmpresasConSucursales();

        IList<EmpresaDTO> ObtenerEmpresasConSucursalesSL();

        Empresa ObtenerEmpresaPorNombre(string nombre);
        Empresa BuscarUltimaEntidadEmpresa();
        IList BusquedaModulos();

        object BuscarPrimerEmpresa();

        string BuscarPrimerEmpresaSL();
        /// <summary>
        /// Both minimum-date queries return DateTime?, so callers must handle a null result.
        /// </summary>
        DateTime? ObtenerFechaMinimaProcesoContabilidad(int idEmpresa);
        DateTime? ObtenerFechaMinimaProcesoCXP(int idEmpresa); 
    }
}
