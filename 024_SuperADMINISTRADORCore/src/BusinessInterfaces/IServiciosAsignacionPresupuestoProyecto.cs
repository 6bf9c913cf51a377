/*
 * Declares the contract for AsignacionPresupuestoProyecto services keyed by Int64. It adds the
 * latest assignment for an empresa and sucursal, and lookups either by fase id or by an example
 * entity.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using VelleLio.Infraestructure.Core;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosAsignacionPresupuestoProyecto : IGenericServices<AsignacionPresupuestoProyecto, Int64>
    {        
         AsignacionPresupuestoProyecto BuscarUltimaAsignacionPresupuestoProyecto(Int32 idEmpresa, Int32 idSucursal);
         AsignacionPresupuestoProyecto BuscarAsignacionPresupuestoProyecto(int idFase);
         /// <summary>
         /// This overload searches with a whole entity in place of a fase id.
         /// </summary>
         AsignacionPresupuestoProyecto BuscarAsignacionPresupuestoProyecto(AsignacionPresupuestoProyecto _entidad);
         /// <summary>
         /// Answers generic combo rows for one fase, with ingresos as a required switch.
         /// </summary>
         List<ConsultaGenerica> LlenarComboAsignacionPresupuestoProyectoDetalle(int idFase, bool ingresos);

    }
}
