/*
 * Declares the service contract for Cliente records keyed by int. It covers lookups of a client,
 * or of single attributes, by id, RFC, name, or clave within a company and branch. It also covers
 * balance and credit queries, contact-mail and report queries, and mobile and offline calls.
 * System.ServiceModel is used here only for the BasicHttpBinding parameter of
 * ActualizarClientesOffline.
 */
using System;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.ServiceModel;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
	/// <summary>
	/// Esta interfase regula los servicios que están disponibles para Cliente
	/// </summary>
	public interface IServiciosCliente : IGenericServices<Cliente, int>
	{
		string ObtenerReferenciaBancaria(Cliente entity);
		/// <summary>
		/// Takes a WCF BasicHttpBinding built by the caller, so the binding's settings are chosen
		/// outside this service.
		/// </summary>
		void ActualizarClientesOffline(BasicHttpBinding bin);
		IList<Cliente> ObtenerClientesModificadosOffline();
        /// <summary>
        /// This is one of four sibling id-with-balance queries. This one, its Tabla variant and
        /// ObtenerIdClientesConSaldo take hql, conSaldo and fecha, while the SQL variant takes an
        /// SQL where and fecha. All parameters default, so the variant is picked by name, not by
        /// overload resolution.
        /// </summary>
        List<int> ObtenerIdClientesConSaldoNuevo(string hql = "", bool conSaldo = false, string fecha = "");

        List<int> ObtenerIdClientesConSaldoNuevoTabla(string hql = "", bool conSaldo = false, string fecha = "");

        string ObtenerNombreCliente(int idCliente);

		Cliente ObtenerDireccionComplementoComercioExterior(int idCliente);

        string ObtenerCuentasCorreoContactosClienteSQL(int idCliente, bool correoSaldo = false);

		/// <summary>
		/// fechaInicio is required while fechaDel and fechaAl default. vendedores is a single
		/// string rather than a list.
		/// </summary>
		List<Cliente> ObtenerListadoClienteDejaronDeComprar(string where, string fechaInicio,string vendedores, string fechaDel = "", string fechaAl = "",
            string tipoComprobante = "", bool porRango = false);

        List<ClienteCobranza> ObtenerClientesCobranza(string where, string orderBy);

        List<ClienteCabecera> ObtenerClientesCabeceras(string where, string orderBy);

        List<rptClienteVendedor> ObtenerClientesVendedor(string where, string orderBy);

		IList<ConsultaGenerica> ObtenerClientesParaCartera(bool esVendedor);

		/// <summary>
		/// Only idClienteCXC and idVendedor have defaults. The many address and contact fields are
		/// positional strings, so an argument shifted by one place still compiles.
		/// </summary>
		void GrabarClienteMovil(int idEmpresa, int idSucursal, int id, int clave, string nombre, string nombreCorto
			, string rfc, string correo, string nombrePais, string cp, string calle, string noInterior, string noExterior
			, string colonia, string ciudad, string municipio, string estado, string referencia, string telefonos
			, string internet, int idClienteCXC = 0, int idVendedor = 0);

		int ObtenerIdClienteParaCXC(int idCliente);
        /// <summary>
        /// Unlike the other lookups, takes a connection string as its first argument, ahead of
        /// idVendedor, esVendedor and buscar.
        /// </summary>
        IList<ClienteDTO> ObtenerClientes(string cadenaConexion, int idVendedor, bool esVendedor, string buscar);
		int CrearConsignadoDesdeCliente(int idCliente);
		string ObtenerDescuentoCliente(int idCliente);
		bool ObtenerNoImprimirObservaciones(int idCliente);
		Cliente ConvertirProspectoEnCliente(int idProspecto);
		int ObtenerClaveMayorCliente(int idEmpresa, int idSucursal);

        ClienteDTO ObtenerClienteDTOPorClaveEmpresaSucursal(int claveCliente, int empresa, int sucursal);

		string ObtenerCuentasCorreoContactosClientePorRFCNombre(string rfc, string nombre);

		Cliente ObtenerFormasPago(int idCliente);

		string ObtenerRFCCliente(int idCliente);

		Cliente ObtenerClientePorClaveEmpresaSucursalVenta(int claveCliente, int empresa, int sucursal);

		/// <summary>
		/// Takes numListaPrecio in addition to the client id, unlike ObtenerIdListaPrecioCliente,
		/// which takes only the id.
		/// </summary>
		int ObtenerListaDePrecioCliente(int idCliente, int numListaPrecio);

		string ObtenerCodigoNomina(int idCliente);

		decimal ObtenerLimiteCredito(int idCliente);

		List<Contacto> ObtenerContactosCliente(int idCliente, bool correoSaldo = false, bool esRep = false);

		int ObtenerIdListaPrecioCliente(int idCliente);

		string ObtenerNombreAddendaCliente(int idCliente);

		bool ExisteCliente(int idCliente);

		bool TieneCreditoSuspendido(int idCliente);

		/// <summary>
		/// Uses the same empresa, sucursal, cliente order as ObtenerSaldos, which returns a decimal
		/// array instead of one value.
		/// </summary>
		decimal ObtenerSaldoDisponible(int empresa, int sucursal, int cliente);

        string ObtenerNombreFormaPagoCliente(int idCliente);

        List<int> ObtenerIdClientesConSaldo(string hql = "", bool conSaldo = false, string fecha = "");

        /// <summary>
        /// Unlike the three hql variants, this has no conSaldo flag and expects an SQL where
        /// fragment.
        /// </summary>
        List<int> ObtenerIdClientesConSaldoSQL(string sqlwhere = "", string fecha = "");


	    int ObtenerIdClientePorClaveEmpresaSucursal(int claveCliente, int empresa, int sucursal);

		RelacionAnaliticaCliente ObtenerRelacionAnaliticaPorMes(int idCliente, int mes, int anio);

		string ObtenerCuentasCorreoContactosClientePorRFC(string rfc);

		List<Cliente> ObtenerClientesPorIdSucursal(int idSucursal);

		/// <summary>
		/// The destination client comes first and the origin second. Both are int, so swapping them
		/// compiles without complaint.
		/// </summary>
		void TransferirMovimientos(int idCliente, int idClienteOrigen);

        /// <summary>
        /// Every parameter is positional with no default. Nullable ints accept null, but the bools
        /// and the two Arrays must always be supplied, and fechaBaja is a string.
        /// </summary>
        Cliente ObtenerCliente(int disponibleFactura, int? idCliente, int? empresaCliente, int? sucursalCliente, int? claveCliente, string nombreCliente, string nombreCortoCliente, string rfcCliente, string curpCliente, int? tipoCliente, int? claseCliente, int? totalesCliente, int? grupoCliente, int? cabeceraCliente, string codigoNomina, int? listaPrecios, int? monedaNormalVenta, int? CondicionPagoCliente, int? MetodoPagoCliente, int? limiteCreditoCliente, int? vendedorAsignado, int? trabajadorAsignado, string observaciones, string comentarios, string fechaBaja, int? idPais, string codigoPostal, string calle, string colonia, string ciudad, string municipio, int? idEstado, string direccionReferencia, string direcccionTelefonos, string direccionInternet, string[] etiquetasespeciales, string[] valoresespeciales, int? idDireccion, int? codigoUsuario, int? tipoEntrega, bool ivaIncluido, bool noCalcularIva, int? conductoEntrega, int? tipoSAT, bool rfcValido, string paisNombre, string estadoNombre, string numeroInterior, string numeroExterior, Array contactos, Array presupuestoVta, string addenda);

		Ruta ObtenerRutaVentaCliente(int cliente);

		decimal ObtenerTipoDeCambio(int idCliente);

		int ObtenerMoneda(int idCliente);

		Cliente ObtenerClienteDireccion(Cliente entity);

		MovimientoAuxiliarDetalle ObtenerInfoAdeudoFactura(Cliente entity, string serie, long folio);

		Cliente ObtenerClienteComoReceptor(int idCliente);

		Cliente ObtenerClientePorRFC(string RFC);

		/// <summary>
		/// Takes a string array of entidades, not the int company and branch pair that
		/// ObtenerClaveMayorCliente uses.
		/// </summary>
		string ObtenerClaveSiguiente(string[] entidades);

		decimal[] ObtenerSaldos(int empresa, int sucursal, int cliente);

		Cliente ObtenerClientePorClaveEmpresaSucursal(int claveCliente, int empresa, int sucursal);

		Cliente ObtenerClientePorNombreEmpresaSucursal(string nombreCliente, int empresa, int sucursal);

		int TotalClientesSucursal(int idEmpresa, int idSucursal);

		/// <summary>
		/// Has an esRep flag that ObtenerCuentasCorreoContactosClienteSQL lacks.
		/// ObtenerContactosCliente takes the same two flags but returns Contacto objects instead of
		/// a string.
		/// </summary>
		string ObtenerCuentasCorreoContactosCliente(int idCliente, bool correoSaldo = false, bool esRep = false);

		Cliente BuscarClienteRepetido(string nombre, int idEmpresa, int idSucursal);

		/// <summary>
		/// Takes company, branch, name and client id alongside the RFC, and returns a string rather
		/// than a Cliente.
		/// </summary>
		string BuscarRFCClientePorEmpresaSucursal(string RFCCliente, int idEmpresa, int idSucursal, string nombreCliente, int idCliente);

		string leerArchivo(string Ruta);

		/// <summary>
		/// Takes company, branch and clave in that order, whereas
		/// ObtenerClientePorClaveEmpresaSucursal and its siblings take clave first. All are int, so
		/// a wrong order compiles.
		/// </summary>
		Cliente ObtenerClienteSoloIDs(int iIdEmpresa, int iIdSucursal, int clave);

		ClienteDTO FindByIdDTO(int id);

		/// <summary>
		/// Returns object, so callers cast the result; campos and where are raw text and limite is
		/// an int.
		/// </summary>
		object BusquedaGenericaSQL(string textoBusqueda, string campos, int limite, string where);

        /// <summary>
        /// Scopes the RFC lookup to a company and branch, unlike ObtenerClientePorRFC, which takes
        /// only the RFC.
        /// </summary>
        Cliente ObtenerClientePorRFCEmpresaSucursal(string RFC, int idEmpresa, int idSucursal);
   }
}
