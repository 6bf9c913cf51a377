/*
 * Data-access contract for CSDContabilidad records keyed by int, picking the record for a company
 * at a given DateTime.
 */
using System;
using VelleLio.Infraestructure.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Core.DataInterfaces
{
    public interface ICSDContabilidadDAO : IGenericDAO<CSDContabilidad, int>
    {
        #region Métodos Personalizados

        CSDContabilidad ObtenerCSDVigente(int idEmpresa, DateTime fecha);

        #endregion
    }
}
