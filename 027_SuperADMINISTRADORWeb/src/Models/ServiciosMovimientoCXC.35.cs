/*
 * Adds accounts-receivable movement operations to the service class, and most methods pass their
 * arguments unchanged to the inherited dao and return its result. A few add logic of their own:
 * two listing methods filter the dao's applied-document rows in memory, and ActualizaMovimientos
 * updates a batch except its "CC" movement. CancelarAplicacionMovCXC switches a found movement
 * from one Pagado label to another. DesCoberturaXDocumento writes coverage amounts, saves them,
 * deletes a movement and then resets Pagado on two linked movements, in that order. The only state
 * shared between methods is the dao reached through the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using System.Web;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using VelleLio.Infraestructure; 


namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosMovimientoCXC : ServiciosBarraBotones<MovimientoCXC, int>, IServiciosMovimientoCXC
    {
        public IList<CoberturaXDocumento> ListaCoberturasXDocumentoXMovCXC(int MovimientosCXC_Id)
        {
            // Returns the dao's coverage rows for the given movement id as they come, with no
            // filtering here.
            return dao.ListaCoberturasXDocumentoXMovCXC(MovimientosCXC_Id);
        }

        public MovimientoCXC InfoFacturaContabilidad(long EmpresaId, long SucursalId, string Serie, string Folio)
        {
            // Forwards the company, branch, series and folio to the dao; whatever it returns,
            // including no match, goes straight back to the caller.
            return dao.InfoFacturaContabilidad(EmpresaId, SucursalId, Serie, Folio);
        }

        public void EliminaAnalisis(long MovimientoCXC_id)
        {
            dao.EliminaAnalisis(MovimientoCXC_id);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisis(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            return dao.ListaDocumentosParaAplicarAnalisis(ClaveEmpresa, ClaveSucursal, ClaveCliente, FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosAplicadosAnalisis(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            IList<AnalisisSaldoDTO> Movimientos = dao.ListaDocumentosAplicadosAnalisis(ClaveEmpresa, ClaveSucursal, ClaveCliente, FechaInicial, FechaFinal);
            // Keeps rows of two kinds and joins them with Union, which drops duplicates. The first
            // kind has neither series nor number, belongs to ClaveCliente and is not negative. The
            // second kind has both series and number, has CargoAbono "A", belongs to ClaveCliente
            // and has a series other than "SD" in any letter case. For example, a row with series
            // "sd" and type "A" is dropped. A row with a series but a null number fits neither
            // kind and is also dropped.
            return Movimientos.Where(P => P.DocuSerie == null && P.DocuNumero == null && P.ClienteId == ClaveCliente && P.EsNegativo == false).Union(Movimientos.Where(P => P.DocuSerie != null && P.DocuNumero != null && P.CargoAbono == "A" && P.ClienteId == ClaveCliente && P.DocuSerie.ToUpper() != "SD")).ToList();
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosAplicadosAnalisis(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, DateTime? FechaInicial, DateTime? FechaFinal, string numeroReferencia, long cuentaId, long monedaId, string tipoMovimiento)
        {
            // Unlike the five-argument overload, this one applies no in-memory filter and returns
            // the dao rows for the extra reference, account, currency and movement-type criteria
            // as they are.
            return dao.ListaDocumentosAplicadosAnalisis(ClaveEmpresa, ClaveSucursal, ClaveCliente, FechaInicial, FechaFinal, numeroReferencia, cuentaId, monedaId, tipoMovimiento);
        }

        public IList<AnalisisSaldoDTO> ObtieneFacturasHerencia(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, long ClaveTran, string Impuesto, string ClaveFac, long MonedaClave)
        {
            return dao.ObtieneFacturasHerencia(ClaveEmpresa, ClaveSucursal, ClaveCliente, ClaveTran, Impuesto, ClaveFac, MonedaClave);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisis2(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            return dao.ListaDocumentosParaAplicarAnalisis2(ClaveEmpresa, ClaveSucursal, ClaveCliente, FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisis3(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            return dao.ListaDocumentosParaAplicarAnalisis3(ClaveEmpresa, ClaveSucursal, ClaveCliente, FechaInicial, FechaFinal);
        }

        public long ObtenerIdUltimoAnalisis(long empresaId, long cuentaId, long monedaId)
        {
            // Returns the id chosen by the dao for this company, account and currency; this code
            // adds no fallback when none exists.
            return dao.ObtenerIdUltimoAnalisis(empresaId, cuentaId, monedaId);
        }

        public List<vAnalisisSaldo> ListByAnalisisSaldo(long IdEmpresa, long ClaveCuenta, long IdSucursal , string Serie , string Folio)
        {
            return dao.ListByAnalisisSaldo(IdEmpresa, ClaveCuenta, IdSucursal, Serie, Folio);
        }

        public List<MovimientoCXC> ObtieneMOvimientosCXC(long EmpresaId, long SucursalId, string Serie, string Folio)
        {
            return dao.ObtieneMOvimientosCXC(EmpresaId, SucursalId, Serie, Folio);
        }

        public void ActualizaMovimientos(List<MovimientoCXC> movimientosCXC)
        {
            // Takes the first movement whose type code equals "CC", compared case-sensitively. The
            // list must contain one, because its Id is read on every loop pass below.
            var movimientoPadres = movimientosCXC.Where(m => m.TipoMovimientoCXC.Singlificacion.Equals("CC")).FirstOrDefault();

            foreach (var movimientoCXC in movimientosCXC)
            {
                // Movements are matched to the "CC" one by Id, so every other item is updated even
                // if it is a different object with the same data.
                if (movimientoPadres.Id != movimientoCXC.Id)
                {

                    // Uses the base class Update, whereas the other methods in this file call
                    // dao.Update directly.
                    Update(movimientoCXC);
                }
            }
        }


        public void CancelarAplicacionMovCXC(Int64 EmpresaId, Int64 Sucursalid, string cDocuSerie, long cDocuNumero, long cmonedaid, long VendedorId)
        {
            // Looks the movement up by company, branch, document series and number, currency and
            // seller.
            MovimientoCXC cMovimientosCXC =  dao.ObtieneMovimientoCXCAplicaionAnticipo(EmpresaId, Sucursalid, cDocuSerie, cDocuNumero, cmonedaid, VendedorId);

            if (cMovimientosCXC != null)
            {
                // Changes only a movement whose Pagado equals SinSaldo2, setting it to ConSaldo3
                // and persisting it. A movement with any other label, or no movement at all,
                // leaves nothing changed.
                if (cMovimientosCXC.Pagado == clsEnlabel.SinSaldo2)
                {
                    cMovimientosCXC.Pagado = clsEnlabel.ConSaldo3;
                    dao.Update(cMovimientosCXC);
                }
            }
        }

        public List<CoberturaXDocumentoDTO> ObtieneCoberturaDocumento(Int64 IdEmpresa, Int64 IdSucursal, int Idmovimiento)
        {
            return dao.ObtieneCoberturaDocumento(IdEmpresa, IdSucursal, Idmovimiento);
        }

        public void  DesCoberturaXDocumento(List<CoberturaXDocumentoDTO> listDocumentos, Int64 Idmovimiento)
        {
            CoberturaXDocumento cProcesada = null;
            MovimientoCXC cDesAplicado = null;
            MovimientoCXC cAplicacion = null;

            // One CoberturaXDocumento instance is reused for every list entry, with only its Id
            // and MontoCobertura overwritten each pass. The linked movement ids read after the
            // loop therefore come from that single object.
            cProcesada = new CoberturaXDocumento();

            foreach (var cobertura in listDocumentos)
            {
                cProcesada.MontoCobertura = cobertura.MontoCobertura;
                cProcesada.Id = cobertura.Id;
                // Changes are staged once per entry but saved together by the single SaveChanges
                // below. With an empty list, nothing is staged, but the save, the delete and the
                // lookups still run.
                dao.ApplyChanges(cProcesada);
            }

                dao.SaveChanges();

            // Deletes the movement only after the coverage amounts are saved, so the saved amounts
            // do not depend on whether this delete succeeds.
            dao.Eliminar(Idmovimiento);

            cAplicacion = dao.ObtieneMovCXC(cProcesada.MovimientosCXCAplicado_Id);
            if (cAplicacion != null)
        {
            // A movement with a zero Total keeps its current Pagado label. Any nonzero Total,
            // positive or negative, is reset to ConSaldo and persisted.
            if (cAplicacion.Total != 0)
                {
                    cAplicacion.Pagado = clsEnlabel.ConSaldo;
                    dao.Update(cAplicacion);
                }
        }

            // The movement on the other side of the coverage goes through the same null and
            // nonzero-Total checks as the applied movement above.
            cDesAplicado = dao.ObtieneMovCXC(cProcesada.MovimientosCXCPorAplicar_Id);
            if (cDesAplicado != null)
            {
                if (cDesAplicado.Total != 0)
                {
                    cDesAplicado.Pagado = clsEnlabel.ConSaldo;
                    dao.Update(cDesAplicado);
                }
            }
        }

        public void EliminaFacturacionContable(long empresaId, long sucursalId, string serie, string folio)
        {
            dao.EliminaFacturacionContable(empresaId, sucursalId, serie, folio);
        }

        public MovimientoCXC InfoFacturaContabilidadCSP(long EmpresaId, long SucursalId, string Serie, string Folio)
        {
            // A separate dao query from InfoFacturaContabilidad with the same four arguments; the
            // result is returned unchanged.
            return dao.InfoFacturaContabilidadCSP(EmpresaId, SucursalId, Serie, Folio);
        }

        public MovimientoCXC ObtieneMovimientoCXCPorFolio(long empresaId, long sucursalId, string serie, string folio)
        {
            return dao.ObtieneMovimientoCXCPorFolio(empresaId, sucursalId, serie, folio);
        }
        
        public IList<Cliente> ObteneClientesDependientes()
        {
            return dao.ObteneClientesDependientes();
        }

        public IList<MonedaDTO> ListaDeMonedasdeMovimientosCXCPendientes(long IdEmpresa, long IdSucursal, long ClaveCliente, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            // Lists the currencies the dao finds among pending movements for the client and date
            // range, which are passed as they arrive, nulls included.
            return dao.ListaDeMonedasdeMovimientosCXCPendientes(IdEmpresa, IdSucursal, ClaveCliente, FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisisConMontoAplicar(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, long MonedaClave, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            return dao.ListaDocumentosParaAplicarAnalisisConMontoAplicar(ClaveEmpresa, ClaveSucursal, ClaveCliente, MonedaClave, FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisis2ConMontoAplicar(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, long MonedaClave, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            return dao.ListaDocumentosParaAplicarAnalisis2ConMontoAplicar(ClaveEmpresa, ClaveSucursal, ClaveCliente, MonedaClave, FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisis3ConMontoAplicar(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente, long MonedaClave, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            return dao.ListaDocumentosParaAplicarAnalisis3ConMontoAplicar(ClaveEmpresa, ClaveSucursal, ClaveCliente, MonedaClave, FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisisClienteDependienteSD(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente,long MonedaClave, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            // The SD, 2 and 3 variants here and below differ only in which dao query they call;
            // each takes a currency key besides the client and dates.
            return dao.ListaDocumentosParaAplicarAnalisisClienteDependienteSD(ClaveEmpresa, ClaveSucursal, ClaveCliente,MonedaClave, FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisis2ClienteDependienteSD(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente,long MonedaClave, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            return dao.ListaDocumentosParaAplicarAnalisis2ClienteDependienteSD(ClaveEmpresa, ClaveSucursal, ClaveCliente,MonedaClave, FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosParaAplicarAnalisis3ClienteDependienteSD(long ClaveEmpresa, long ClaveSucursal, long ClaveCliente,long MonedaClave, DateTime? FechaInicial, DateTime? FechaFinal)
        {
            return dao.ListaDocumentosParaAplicarAnalisis3ClienteDependienteSD(ClaveEmpresa, ClaveSucursal, ClaveCliente, MonedaClave,FechaInicial, FechaFinal);
        }

        public IList<AnalisisSaldoDTO> ListaDocumentosAplicadosAnalisisConMontoAplicar(
                                                          long ClaveEmpresa, 
                                                          long ClaveSucursal, 
                                                          long ClaveCliente, 
                                                          DateTime? FechaInicial,  
                                                          DateTime? FechaFinal
                                                          )
        {
            IList<AnalisisSaldoDTO> Movimientos = dao.ListaDocumentosAplicadosAnalisisConMontoAplicar(ClaveEmpresa,
                                                              ClaveSucursal,
                                                              ClaveCliente,
                                                              FechaInicial,
                                                              FechaFinal);

            // Uses the same two-part filter and Union as the five-argument
            // ListaDocumentosAplicadosAnalisis, applied here to the dao rows that carry an amount
            // to apply.
            return Movimientos.Where(P => P.DocuSerie == null && P.DocuNumero == null && P.ClienteId == ClaveCliente && P.EsNegativo == false).Union(Movimientos.Where(P => P.DocuSerie != null && P.DocuNumero != null && P.CargoAbono == "A" && P.ClienteId == ClaveCliente && P.DocuSerie.ToUpper() != "SD")).ToList();
        }

        public IList<ReferenciaCXCConMonto> PagoPorReferencia(long clienteId, long monedaId, long empresaId, long sucursalId, string tipoMovimientoId
                                                              , string referencia, DateTime? fechaInicial, DateTime? fechaFinal)

        {
            // Passes the movement type as a string id together with the reference text and an
            // optional date range, and returns the dao's rows with amounts.
            return dao.PagoPorReferencia(clienteId, monedaId, empresaId, sucursalId, tipoMovimientoId
                                                              , referencia, fechaInicial, fechaFinal);

        
        }

        /// <summary>
        /// Takes no arguments, so which movement is returned is decided entirely by the dao.
        /// </summary>
        public MovimientoCXC ObtieneDatosDescargaLayout() { return dao.ObtieneDatosDescargaLayout(); }


        public void actualizaEstadoMovimientoCXCPorFolio(long movimientoCXCId, string estado)
        {
            // Passes the state string through unchanged, and the dao is called even when the
            // string is null or empty.
            dao.actualizaEstadoMovimientoCXCPorFolio(movimientoCXCId, estado);
        }
    }
}
