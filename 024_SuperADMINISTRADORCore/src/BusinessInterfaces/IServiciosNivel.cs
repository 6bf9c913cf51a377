/*
 * Declares services over Nivel entities keyed by int. The level kind is passed as a string to some
 * members and as an int to others, so the two forms cannot be swapped at a call site.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using NHibernate.Type;


namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosNivel : IGenericServices<Nivel, int>
    {
        int BuscarSubNiveles(int id, string tipo);        

        int ClaveSiguiente(int nivel, string tipo, int idPadre);        

        object CargaNivel(int id, string tipo);

        IList<ClaseGenericaDTO> CargarNivelPorTipo(int tipo, int idPadre);

        /// <summary>
        /// Overloaded by the DateTime version below: a bool argument binds here, and a DateTime
        /// binds there.
        /// </summary>
        void GuardarFechaSubNiveles(int id, string tipo, bool nulo);
        
        void GuardarFechaSubNiveles(int id, string tipo, DateTime fechaBaja);
        
        bool VerificaNivelesEstructura(int tipo, string est);

        bool VerificaNivelesEstructuraConceptoGasto(string est, int idNumeroCatalogo);
      
        bool VerificaNivelesEstructuraCuentaContable(string est, int idEmpresa);
       
        bool VerificaNivelesEstructuraCentroCosto(string est, int idEmpresa);

        bool VerificaNivelesEstructuraCuentaTesoreriaNivel(string est, int idEmpresa);

        bool VerificaNivelesEstructuraActivoFijo(string est, int idEmpresa, int idSucursal);

        string GeneraFiltrosNiveles(int tipo, string valor);

        /// <summary>
        /// The extra argument defaults to an empty string.
        /// </summary>
        ItemNivel AltaCambioItemNivel(ItemNivel entity, string extra = "");
    }
}
