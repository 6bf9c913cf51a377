/*
 * Declares the service contract for Cheque records keyed by long. Several members identify a
 * cheque by a five-part key of company, branch, payment type, chequera and folio. There are two
 * ImprimirCheque overloads returning strings, and poliza members that exchange CapturaPoliza and
 * CapturaPolizaDetalle values. The rest are report queries and calls that attach documents to a
 * cheque by its id.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using VelleLio.Infraestructure.Core;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.Dashboard;

namespace SuperADMINISTRADOR.Core.BusinessInterfaces
{
    public interface IServiciosCheque : IGenericServices<Cheque, long>
    {
        void BloquearTablaCheques();

        void EnviarCorreo(long idCheque, string comentarioGlobal);

        IList<FlujoDash> ObtenerGastosDelDia(int idEmpresa, bool acumulado = false, string fecha = "");

        long ObtenerNumeroComprobantes(int idEmpresa, int idSucursal, int idTipoPago, int chequera);

        /// <summary>
        /// Takes the same five arguments, in the same order, as BuscarChequePorEncabezado. All but
        /// folio are int, so two swapped ids still compile.
        /// </summary>
        Cheque BuscarChequePorEmpresaSucursal(int idEmpresa, int idSucursal, int idTipoPago, int idChequera,
                                              long folio);

        String ImprimirCheque(Cheque oEntity, bool bEsUpdate = false, bool vistaPrevia = false, string segundoFormatoImpresion="");
        /// <summary>
        /// A bare null first argument is ambiguous between this overload and the single-Cheque one
        /// and does not compile, so cast it to the intended type.
        /// </summary>
        String ImprimirCheque(List<Cheque> Cheques, bool bEsUpdate = false, bool vistaPrevia = false, string segundoFormatoImpresion="");

        void CancelarCheque(long idCompra, string fechaCancelacion, bool esCancelarCero, int idEmpresa, int idSucursal,string currentDB);

        /// <summary>
        /// Only idcheque and currentDB are required. Every later argument has a default, so callers
        /// usually pass them by name, for example aplicaAnticipo: true.
        /// </summary>
        bool AplicarMovimientosCXPTesoreria(long idcheque, string currentDB, string fechaAplicado = "",
            string cheque = "", int cuentaCXP = 0, int conceptoCXP = 0, string strJsonAnt = "", Boolean aplicaAnticipo = false);
      

        void ObtenerChequesSL(string parametrosSL);

        bool BuscarPagosActivos(IList<ChequeDetalle> cd,string conexion);


        List<ChequeSinAplicar> BuscarChequeSinAplicar(string where);

        /// <summary>
        /// The period bounds, where and orderBy are plain strings, so their format is the caller's
        /// to get right and the compiler cannot check it.
        /// </summary>
        List<RptVerificadorTesoreriaEnt> ObtenerVerificadorTesoreria(string FechaInicio, string FechaFin,
                                                                     string where, string orderBy, bool isDetalle);

        void Delete(Cheque entity, int idUsuario);

        List<ChequeRegenerar> ObtenerChequesRegenerar(rptRegenerarPolizasChequeUI parametros);
        /// <summary>
        /// Like ObtenerChequesIds, takes the cheque ids packed into one string rather than a
        /// collection.
        /// </summary>
        void RegenerarChequesPoliza(int idPolizaGenerar, string ids);

        /// <summary>
        /// cheque defaults to null and grabarPoliza to true. The CapturaPoliza returned is the type
        /// generacioArchivoTXTPoliza accepts, and RenglonesPolizaCheque yields the matching
        /// CapturaPolizaDetalle list.
        /// </summary>
        CapturaPoliza GenerarPolizaCheque(int idPolizaGenerar, long id, Cheque cheque = null, bool grabarPoliza = true);
        List<CapturaPolizaDetalle> RenglonesPolizaCheque(Cheque oCheque, int idPolizaGenerar, List<ChequeDetalle> lista);

        string generacioArchivoTXTPoliza(CapturaPoliza cp, string tipoPoliza);
        string obtenerMensaje();
        List<Cheque> ObtenerChequesIds(string ids);
        IList<Cheque> ObtenerCheques(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, string hql);
        Cheque BuscarChequePorEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio);

        /// <summary>
        /// Takes the five-part key of BuscarChequePorEncabezado, followed by a cheque id and the
        /// consecutivoMensual flag.
        /// </summary>
        void CambiarChequeEncabezado(int idEmpresa, int idSucursal, int idTipoPago, int idChequera, long folio, long id,
                                     bool consecutivoMensual);

        List<BusquedaTransferenciaResultado> BuscarTransferencias(BusquedaTransferencia parametros);

        DocumentoVentaCompra ObtenerDocumentosPorIdCheque(long idCheque);

        void EliminarDocumentoVentaCompra(int idDetalle);

        /// <summary>
        /// Uses the same cheque id as ObtenerDocumentosPorIdCheque, with the file given as a
        /// PostedFile plus an idDocumento.
        /// </summary>
        void GuardarActualizarDocumentoVentaCompra(long idCheque, string comentario, int idUsuario, PostedFile doc, int idDocumento);


        /// <summary>The treasury journal's cheques of the period, left for Reportes/Visualizador (rptDiarioTesoreria).</summary>
        void ObtenerDiarioTesoreriaSL(string parametrosSL);
        /// <summary>The cheque verifier's rows, left for Reportes/Visualizador (rptVerificadorCheques).</summary>
        void ObtenerVerificadorChequesSL(rptVerificadorComprobantesTesoreria parametros);
    }
}
