/*
 * Extends the generic int-keyed LotesdeInventario service with lot assignment on a Venta, balance
 * regeneration, lot lookups, balance adjustment and lot edits. The ids are mixed. The key is int,
 * yet lot ids appear as long in RegenerarSaldoslotes and ObtenerLotePorArticuloCuentaIdLote and as
 * int elsewhere. Company and branch are strings in ObtenerLotesporEmpresaSucursalCuentaArticulo.
 */
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using System.Collections.Generic;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces{
	
	public interface IServiciosLotesdeInventario : IGenericServices<LotesdeInventario, int>
	{
        /// <summary>
        /// Returns a Venta. Every flag defaults to false, and ordenado defaults to
        /// enumOrdenadoLotesDisponibles.FechaCaducidad.
        /// </summary>
        Venta AsignarLotesaVentaDetalleAutomatico(Venta venta, bool surtirSoloExistencia = false, bool lotePorDetalle = false, enumOrdenadoLotesDisponibles ordenado = enumOrdenadoLotesDisponibles.FechaCaducidad, bool SoloSurteLotes = false);
        /// <summary>
        /// Overload that takes only a long lot id. The wider overload below takes claves and ids,
        /// with pidLote as an int that defaults to 0.
        /// </summary>
        string RegenerarSaldoslotes(long pidLote);
        /// <summary>
        /// Every value arrives as a string except cantidad and idCuentaInventario.
        /// </summary>
        LotesdeInventario InsertarLotesNoRegistrados(string articulo, string serie, string folio, string lote, string fechaCaducidad, decimal cantidad,
                                                            string fechaRegistro, string observaciones, int idCuentaInventario);
        /// <summary>
        /// pId defaults to 0. The result is an untyped object list.
        /// </summary>
        List<object> ObtenerLotePorArticuloCuentaIdLote(int pidEmpresa, int pidSucursal, int pidCuentaInventario, long pidArticulo, long pId = 0);

        /// <summary>
        /// pIdentificador defaults to an empty string, and pId and cantidadProcesar default to 0.
        /// </summary>
        LotesdeInventario ObtenerLotePorArticuloCuentaIndentificador(int pidEmpresa, int pidSucursal, int pidCuentaInventario, long pidArticulo,
            string pIdentificador = "", long pId = 0, decimal cantidadProcesar = 0);

        string RegenerarSaldoslotes(int pidEmpresa, int pidSucursal, int claveCuentaInventario, string claveArticulo, string Identificador, int idCuentaInventario,long idArtirculo, 
            int pidLote = 0);

        /// <summary>
        /// Takes the account and article by clave. cantidadAsignar defaults to 0, soloLotesASurtir
        /// to false and ordenado to FechaCaducidad.
        /// </summary>
        List<LotesdeInventario> ObtenerLotesDisponiblesPorEmpresaSucursalCuentaArticulo(int idEmpresa, int idSucursal, int claveCuentaInventario, string claveArticulo, int tipoSaldo,
            decimal cantidadAsignar = 0, bool soloLotesASurtir = false, enumOrdenadoLotesDisponibles ordenado = enumOrdenadoLotesDisponibles.FechaCaducidad);

        /// <summary>
        /// Company and branch arrive as strings, and the articles and accounts arrive as a
        /// ProduccionInsumos list.
        /// </summary>
        List<LotesdeInventario> ObtenerLotesporEmpresaSucursalCuentaArticulo(string idEmpresa, string idSucursal, List<ProduccionInsumos> articulosCuentas,
           enumTipoSaldoLotes tipoSaldo);

        List<LotesdeInventario> BuscarLotedeInventarioporIdentificador(string identificador);
        IList<object> ObtenerLotesInventarioVerificador(string fInicio, string fFin, string where, string orderBy, bool fechasCaducidad = false, enumTipoSaldoLotes tipoSaldo =  enumTipoSaldoLotes.Todos);      
        
        /// <summary>
        /// Takes entradas, salidas, saldo and saldoAjustado as decimals, plus razonAjuste, and
        /// returns the lot.
        /// </summary>
        LotesdeInventario AplicarAjusteSaldoLote(int idLote, decimal entradas, decimal salidas, decimal saldo, decimal saldoAjustado, string razonAjuste);
        List<LotesMovimientosDetalle> ObtenerLotesporIdMovimientoInventarioDetalle(long idMID);

        /// <summary>
        /// Returns a list even though it takes a single int id.
        /// </summary>
        List<LotesdeInventario> BuscarLotedeInventarioporId(int id);
        
        /// <summary>
        /// The identifier, fechaCaducidad and observaciones all arrive as strings.
        /// </summary>
        LotesdeInventario EditarDatosdeIdentificaciondeLotes(int idLote, string identificadorLote, string fechaCaducidad, string observaciones);

    }
}
