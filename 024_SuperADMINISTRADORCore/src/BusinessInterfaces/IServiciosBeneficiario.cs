/*
 * Declares the contract for Beneficiario services keyed by int. It adds one builder that takes
 * identity, print format, logo and a flat address as separate arguments, with nullable ids for
 * pais and estado.
 */
using System;
using VelleLio.Infraestructure.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosBeneficiario : IGenericServices<Beneficiario, int>
    {
        Beneficiario ObtenerBeneficiario(int id, String serie, String nombre, String rfc, int tipoPersona, String formatoImpresion, String logotipo, int direccion_id, Nullable<int> pais_id, String pais_nombre, String codigo_postal, String calle, String colonia, String ciudad, String municipio, Nullable<int> estado_id, String estado_nombre, string referencia, String telefonos, String internet, String numeroInterior, String numeroExterior);
    }
}
