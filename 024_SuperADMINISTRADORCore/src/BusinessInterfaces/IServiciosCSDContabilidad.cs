/*
 * Declares the contract for CSDContabilidad services keyed by int. It adds the record in force for
 * an empresa on a date, a physical path lookup, and storage of cer and key files from a
 * PostedFile.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCSDContabilidad : IGenericServices<CSDContabilidad, int>
    {        
        CSDContabilidad ObtenerCSDVigente(int idEmpresa, DateTime fecha);
        String ObtenerRutaFisica(int idEmpresa, int id);
        void GuardarArchivosCerKey(CSDContabilidad entity, PostedFile _file);
    }
}
