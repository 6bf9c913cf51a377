/*
 * Declares the supervisor cash-cut contract for CorteCajaGeneralSupervisor keyed by long, with
 * lookups by date and company and a save taking srtJson and a user id.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
    {
    public interface IServiciosCorteCajaSupervisor : IGenericServices<CorteCajaGeneralSupervisor, long>
        {
        decimal ObtenerImportePendienteCorteCajaGeneral(DateTime fechaCorte);
        CorteCajaGeneralSupervisor BuscarCorteCajaSupervisorPorParametros(DateTime fecha, int idEmpresa);
        CorteCajaGeneralSupervisor GuardarCorte(string srtJson, Int32 idUsuario);
        }
    }
