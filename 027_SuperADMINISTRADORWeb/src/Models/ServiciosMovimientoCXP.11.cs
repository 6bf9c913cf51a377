#if !__MonoCS__
using Bytescout.XLS;
using SuperADMINISTRADOR.Validation;
using Spring.Context.Support;
using SuperADMINISTRADOR.Contabilidad;
using Ionic.Zip;
using System.Xml.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
#else
using VelleLio.Mono;
# endif
using System;
using System.Linq;
using System.Text;
using System.Collections;
using System.Data.SqlClient;
using System.Collections.Generic;
using SuperADMINISTRADOR.Web.Controllers;
using SuperADMINISTRADOR.Web.Models;
using VelleLio.Infraestructure;
using VelleLio.Infraestructure.Core;
using NHibernate;
using VelleLio.Base;
using SuperADMINISTRADOR.Core;
using Spring.Transaction.Interceptor;
using Spring.Transaction;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using System.Web.Security;
using Spring.Context;
using System.Security.Cryptography;
using VelleLio.CFDI.Core;
using ExcelDataReader;
using ClosedXML.Excel;
using System.Diagnostics.Eventing.Reader;
using System.Drawing.Imaging;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// Esta clase se encarga de las operaciones CRUD de las 
    /// Cuentas por Pagar (Comprobantes de compra).
    /// </summary>
    public partial class ServiciosMovimientoCXP : ServiciosBarraBotones<MovimientoCXP, int>, IServiciosMovimientoCXP
    {


        #region ANALISIS DE SALDO
        public IList<AnalisisSaldoCXPDTO> ObtenerSaldo(string hql, bool ponerDireccion, bool ponerTelefonos, string fecha,
            int primerOrdenado, int segundoOrdenado, int tercerOrdenado, int diasVencidos, int diasVencer, bool mostrarHistorico,
            bool mostarComprobantesPagados = true, bool soloPesos = false, decimal tcCierre = 0, bool UsaFechaActual = false, bool UsarFechaFacturaProveedor = false, bool mostrarColVencimientos = false, bool
            reporteEspecialAnalitico = false, bool ReporteEnColumnasVencimiento = false, int tipo = 1)
        {
            IApplicationContext context = ContextRegistry.GetContext();
            IList<string> Fechas = new List<string>();
            long id_reporte = 0;
            IList<AnalisisSaldoCXPDTO> movs = new List<AnalisisSaldoCXPDTO>();
            IList<AnalisisSaldoCXPDTO> list = new List<AnalisisSaldoCXPDTO>();
            IList<AnalisisSaldoCXPDTO> list2 = new List<AnalisisSaldoCXPDTO>();
            int prooId = 0;

            DateTime? auxFecha = null;
            DateTime? auxFechaf = null;
            string empr = "";
            string Plaza = "";
            int dias = 0;
            int dias1 = 0;
            decimal importeVencer = 0;
            decimal aux = 0;

            StringBuilder auxDir = new StringBuilder();
            StringBuilder auxtel = new StringBuilder();

            hql = hql.Substring(0, hql.IndexOf("order by ")) + " order by det.FacturaProveedor asc, det.DocuSerie asc, det.DocuNumero asc, det.CargoAbono asc";
            IList<MovimientoCXPDetalle> ordenFecha = ObtenerSaldosReporte(hql, false, UsarFechaFacturaProveedor);

            int count = ordenFecha.Count();


            for (int i = 0; i < count; i++)
            {
                bool estEsfactura = true;
                if (ordenFecha[i].Compra != null)
                {
                    estEsfactura = ordenFecha[i].Compra.Estado;
                }
                if (ordenFecha[i].Proveedor.Id != prooId)
                {
                    prooId = ordenFecha[i].Proveedor.Id;
                    auxDir.Length = 0;
                    auxtel.Length = 0;
                    if (ponerDireccion)
                    {

                        if (ordenFecha[i].Proveedor.Direccion != null)
                        {
                            auxDir.Append(ordenFecha[i].Proveedor.Direccion.DireccionFormatoReporte);
                            auxtel.Append(string.Format("Teléfonos: {0}", ordenFecha[i].Proveedor.Direccion.ReferenciaFormatoReporte));
                        }
                        else
                        {
                            auxDir.Append("");
                            auxtel.Append("");
                        }
                    }
                    else
                    {
                        auxDir.Append("Dirección:");
                        auxtel.Append("Teléfonos:");
                    }

                }


                var  movDto = ObtenerMovimientoAnalisisSaldo(fecha, true, empr, Plaza, auxDir, auxtel, ordenFecha[i], false, id_reporte, UsaFechaActual, mostrarColVencimientos);

                #region Muestra los comprobantes mostrando su saldo en una fecha hasta el comprobante con mayor numero de revisión
                //Esto se utiliza para descubrir los comprobantes que tienen un saldo
                //a la fecha de la cual se está mostrando saldos, ya que cuando son pagos se toma en cuenta la fecha
                //del pago para determinarlo, esto en el caso de los productivos que todos sus pagos son 
                //en la misma fecha y se vuelve importante tomar en cuenta la fecha de vencimiento del comprobante
                if (ordenFecha[i].FechaVencimiento != null)
                {
                    if (ordenFecha[i].FechaCancelacion == null)
                        list.Add(movDto);
                    else
                        if (ordenFecha[i].FechaCancelacion > Convert.ToDateTime(Convert.ToDateTime(fecha)))
                        list.Add(movDto);
                }

                #endregion

                id_reporte = id_reporte + 1;
            }

            decimal importevencido = 0;
            int contadorFechaVencer = 0;
            int contadorFechaVencido = 0;

            movs = list;

            int numMovs = movs.Count;

            for (int i = 0; i < numMovs; i++)
            {
                dias = 0;
                auxFecha = null;
                auxFechaf = null;

                aux = movs[i].ImporteVencer;
                importevencido = movs[i].ImporteVencido;
                if (movs[i].ImporteVencer != 0)
                    auxFecha = movs[i].FechaVencimiento;

                if (movs[i].ImporteVencido != 0)
                    auxFechaf = movs[i].FechaVencimiento;




                if (movs[i].ImporteVencer > 0 && movs[i].FechaVencimiento >= (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha)))
                    contadorFechaVencer += 1;
                if (movs[i].ImporteVencido > 0 && movs[i].FechaVencimiento < (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha)))
                    contadorFechaVencido += 1;

                if (movs[i].ImporteMovimiento < 0)
                {
                    auxFechaf = movs[i].FechaVencimiento;
                }

                AnalisisSaldoCXPDTO Skip = new AnalisisSaldoCXPDTO
                {
                    Id = movs[i].Id,
                    IdDetalle = movs[i].IdDetalle,
                    DocuNumero = movs[i].DocuNumero,
                    EmpresaId = movs[i].EmpresaId,
                    ProveedorId = movs[i].ProveedorId,
                    ProveedorClave = movs[i].ProveedorClave,
                    ProveedorNombre = movs[i].ProveedorNombre,
                    ConceptoClave = movs[i].ConceptoClave,
                    ConceptoNombre = movs[i].ConceptoNombre,
                    CuentaId = movs[i].CuentaId,
                    DocuSerie = movs[i].DocuSerie,
                    DocuAfectaSerie = movs[i].DocuAfectaSerie,
                    CuentaClave = movs[i].CuentaClave,
                    CuentaNombre = movs[i].CuentaNombre,
                    DiasPagosVencido = movs[i].DiasPagosVencido,
                    DiasPagoVencer = movs[i].DiasPagoVencer,
                    Direccion = movs[i].Direccion,
                    Documento = movs[i].Documento,
                    EmpresaClave = movs[i].EmpresaClave,
                    EmpresaNombre = movs[i].EmpresaNombre,
                    Fecha = movs[i].Fecha,
                    GrupoClave = movs[i].GrupoClave,
                    GrupoNombre = movs[i].GrupoNombre,
                    NumeroPoliza = movs[i].NumeroPoliza,
                    SucursalClave = movs[i].SucursalClave,
                    FormaPago = movs[i].FormaPago == null ? "" : movs[i].FormaPago,
                    SucursalNombre = movs[i].SucursalNombre,
                    Telefonos = movs[i].Telefonos,
                    VendedorClave = movs[i].VendedorClave,
                    VendedorNombre = movs[i].VendedorNombre,
                    SaldoComprobanteVencer = movs[i].SaldoComprobanteVencer,
                    SaldoComprobanteVencido = movs[i].SaldoComprobanteVencido,
                    FechaVencimientoVencer = auxFecha,
                    FechaVencimientoVencido = auxFechaf,
                    ImporteVencer = aux,
                    ImporteVencido = importevencido,

                    ImporteAbonado = movs[i].ImporteAbonado,
                    CargoAbono = movs[i].CargoAbono,

                    IVA = movs[i].IVA,
                    SubTotal = movs[i].SubTotal,
                    IvaRetenido = movs[i].IvaRetenido,
                    IsrRetenido = movs[i].IsrRetenido,
                    Ieps = movs[i].Ieps,
                    FacturaProveedor = movs[i].FacturaProveedor == "" || movs[i].FacturaProveedor == null ? "" : movs[i].FacturaProveedor,
                    EsPago = movs[i].EsPago,
                    TipoCambio = movs[i].TipoCambio
                };

                TimeSpan ts = Convert.ToDateTime(auxFecha) - (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha));
                dias = ts.Days;
                if (auxFecha == null)
                {
                    dias = -1;
                    aux = 0;
                }

                Skip.DiasVencer = dias;
                if (contadorFechaVencer > 1)
                {
                    Skip.DiasPagoVencer = dias.ToString();
                }
                else
                {
                    Skip.DiasPagoVencer = dias == 0 ? "1" : dias.ToString();
                }
                Skip.DiasVencer = dias;

                Skip.ImporteMovimiento = aux;


                ts = (UsaFechaActual ? DateTime.Now : Convert.ToDateTime(fecha)) - Convert.ToDateTime(auxFechaf);
                dias1 = ts.Days;
                if (auxFechaf == null)
                {
                    dias1 = -1;
                    importevencido = 0;
                }

                Skip.DiasVencido = dias1;
                if (contadorFechaVencido > 1)
                {
                    Skip.DiasPagosVencido = dias1.ToString();
                }
                else
                {
                    Skip.DiasPagosVencido = dias1 == 0 ? "1" : dias1.ToString();
                }
                Skip.DiasVencidos = dias1;

                Skip.ImporteMovimiento += importevencido;


                if (Skip.ImporteVencer >= Convert.ToDecimal(.01) || Skip.ImporteVencido >= Convert.ToDecimal(.01) ||
                    (Skip.ImporteVencer < 0 || Skip.ImporteVencido < 0))
                    list2.Add(Skip);
            }

            switch (primerOrdenado)
            {
                case 1:
                    list2 = (from P in list2.ToList()
                             orderby Convert.ToInt32(P.ProveedorClave), P.FacturaProveedor, P.DocuSerie, P.Documento, P.CargoAbono, P.Fecha, P.ImporteMovimiento descending
                             select P).ToList();
                    break;

                case 2:
                case 3:
                    list2 = (from P in list2.ToList()
                             orderby P.ProveedorNombre, P.FacturaProveedor, P.Documento, P.Fecha, P.ImporteMovimiento descending
                             select P).ToList();
                    break;

                case 4:
                    list2 = (from p in list2.ToList()
                             orderby p.GrupoClave
                             orderby p.ProveedorClave, p.Fecha
                             select p).ToList();
                    break;
                case 5:
                    list2 = (from p in list2.ToList()
                             orderby p.GrupoClave
                             orderby p.ProveedorNombre, p.Fecha
                             select p).ToList();
                    break;

            }

            switch (segundoOrdenado)
            {
                case 1:
                    {
                        list2 = (from p in list2.ToList()
                                 orderby Convert.ToInt32(p.CuentaClave), p.Fecha
                                 select p).ToList();
                    }
                    break;
                case 2:
                    {
                        list2 = (from p in list2.ToList()
                                 orderby Convert.ToInt32(p.VendedorClave), p.Fecha
                                 select p).ToList();
                    }
                    break;
            }

            switch (tercerOrdenado)
            {
                case 1:
                    {
                        list2 = (from p in list2.ToList()
                                 orderby Convert.ToInt32(p.EmpresaClave)
                                 orderby p.SucursalClave, p.Fecha
                                 select p).ToList();
                    }
                    break;
            }

            //Eliminando los abonos de los resultados
            string aux1 = "";
            string aux2 = "";
            string auxfac = "";
            int contadorA = 0;
            int contadorM = 0;

            List<long> idsEliminar = new List<long>();

            count = list2.Count();
            for (int i = 0; i < count; i++)
            {
                if (list2[i].ImporteMovimiento < 0)
                {
                    if (list2[i].Documento == aux2 &&
                        list2[i].ProveedorClave == aux1 &&
                        list2[i].FacturaProveedor == auxfac)
                    {


                        if (list2[contadorM].ImporteVencer > 0)
                        {
                            if (mostrarHistorico)
                            {
                                list2[i].ImporteVencido = 0;
                                list2[i].ImporteVencer = list2[i].ImporteMovimiento;
                            }
                            else
                            {
                                list2[contadorM].ImporteVencer += list2[i].ImporteMovimiento;
                                list2[contadorM].ImporteMovimiento += list2[i].ImporteMovimiento;
                                idsEliminar.Add(list2[i].Id);
                            }

                        }
                        else if (list2[contadorM].ImporteVencido > 0)
                        {
                            if (mostrarHistorico)
                            {
                                list2[i].ImporteVencer = 0;
                                list2[i].ImporteVencido = list2[i].ImporteMovimiento;
                            }
                            else
                            {
                                list2[contadorM].ImporteVencido += list2[i].ImporteMovimiento;
                                list2[contadorM].ImporteMovimiento += list2[i].ImporteMovimiento;
                                idsEliminar.Add(list2[i].Id);
                            }
                        }

                        if (!mostrarHistorico)
                        {
                            list2[contadorM].SubTotal -= list2[i].SubTotal;
                            list2[contadorM].IVA -= list2[i].IVA;
                            list2[contadorM].IvaRetenido -= list2[i].IvaRetenido;
                            list2[contadorM].Ieps -= list2[i].Ieps;
                        }
                    }
                }
                if (list2[i].ImporteMovimiento > 0)
                {
                    if (list2[i].Documento == aux2 &&
                      list2[i].ProveedorClave == aux1 &&
                      list2[i].FacturaProveedor == auxfac)
                    {
                        list2[contadorM].SubTotal += list2[i].SubTotal;
                        list2[contadorM].IVA += list2[i].IVA;
                        list2[contadorM].IvaRetenido += list2[i].IvaRetenido;
                        list2[contadorM].Ieps += list2[i].Ieps;

                        if (list2[contadorM].ImporteVencido > 0)
                        {
                            list2[contadorM].ImporteVencido += list2[i].ImporteMovimiento;
                        }
                        else
                        {
                            list2[contadorM].ImporteVencer += list2[i].ImporteMovimiento;
                        }
                        list2[contadorM].ImporteMovimiento += list2[i].ImporteMovimiento;
                        idsEliminar.Add(list2[i].Id);
                    }
                    else
                    {
                        aux1 = list2[i].ProveedorClave;
                        aux2 = list2[i].Documento;
                        auxfac = list2[i].FacturaProveedor;
                        contadorM = contadorA;
                    }

                }


                contadorA++;
            }

            // Si no se muestra el historico se eliminan los movimientos
            // ya acumulados en su comprobante


            if (!mostrarHistorico)
            {
                idsEliminar = idsEliminar.Distinct().ToList();
                list2 = (from P in list2.ToList() where !idsEliminar.Contains(P.Id) select P).ToList();
            }


            #region se determina cual es el Saldos a un comprobante en cierta fecha
            if (mostrarHistorico)
            {
                string Proove = string.Empty;
                string Compra = string.Empty;
                decimal sumTemp = 0;
                int cont = 0;
                int count2 = list2.Count;

                foreach (AnalisisSaldoCXPDTO MD in list2)
                {
                    AnalisisSaldoCXPDTO movD = MD;
                    if (cont + 1 < count2)
                    {
                        if (list2[cont].ImporteMovimiento > 0)
                        {
                            if (sumTemp != 0)
                            {

                                if (cont > 0)
                                {
                                    if (list2[cont - 1].ImporteVencer != 0)
                                        list2[cont - 1].SaldoComprobanteVencer = sumTemp;
                                    else if (list2[cont - 1].ImporteVencido != 0)
                                        list2[cont - 1].SaldoComprobanteVencido = sumTemp;

                                    sumTemp = 0;
                                }
                            }
                            sumTemp = list2[cont].ImporteMovimiento;
                        }
                        else
                        {
                            if (Proove == movD.ProveedorClave && Compra == movD.Documento)
                            {
                                sumTemp += movD.ImporteMovimiento;
                                if (list2[cont].ImporteVencido != 0)
                                    list2[cont].SaldoComprobanteVencido = sumTemp;
                            }
                            else
                            {
                                sumTemp = 0;
                            }
                        }
                    }
                    else
                    {
                        if (Proove == movD.ProveedorClave && Compra == movD.Documento)
                        {
                            sumTemp += movD.ImporteMovimiento;
                        }
                        else
                        {
                            if (sumTemp > 0)
                            {

                                if (list2[cont - 1].ImporteVencer != 0)
                                    list2[cont - 1].SaldoComprobanteVencer = sumTemp;
                                else if (list2[cont - 1].ImporteVencido != 0)
                                    list2[cont - 1].SaldoComprobanteVencido = sumTemp;
                            }
                            sumTemp = 0;
                        }
                        if (list2[cont].ImporteVencer != 0)
                            list2[cont].SaldoComprobanteVencer = sumTemp;
                        else if (list2[cont].ImporteVencido != 0)
                            list2[cont].SaldoComprobanteVencido = sumTemp;
                    }
                    Proove = movD.ProveedorClave;
                    Compra = movD.Documento;
                    cont++;
                }
            }
            #endregion

            idsEliminar.Clear();


            foreach (AnalisisSaldoCXPDTO vMD in list2)
            {
                AnalisisSaldoCXPDTO movD = vMD;
                if (movD.ImporteMovimiento == movD.SaldoComprobanteVencer) movD.SaldoComprobanteVencer = 0;
                if (movD.ImporteMovimiento == movD.SaldoComprobanteVencido) movD.SaldoComprobanteVencido = 0;
            }

            idsEliminar.AddRange((from P in list2.ToList() where P.ImporteMovimiento == 0 select P.Id).ToList());
            idsEliminar = idsEliminar.Distinct().ToList();


            if (idsEliminar.Count > 0)
            {
                list2 = (from P in list2.ToList() where !idsEliminar.Contains(P.Id) select P).ToList();
            }

            idsEliminar.Clear();

            #region Se eliminan los Saldos de los comprobantes pagados
            if (!mostrarHistorico)
            {
                string AuxProveedor = string.Empty;
                string AuxComprobante = string.Empty;
                string AuxComprobanteserie = string.Empty;
                IList<long> idsEliminarlong = new List<long>();
                int cont = 0;
                foreach (AnalisisSaldoCXPDTO MD in list2)
                {
                    AnalisisSaldoCXPDTO movD = MD;

                    if (movD.CargoAbono == "A")
                    {
                        if (mostarComprobantesPagados)
                        {
                            if (movD.Fecha.Month != Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Month ||
                            movD.Fecha.Year != Convert.ToDateTime(Convert.ToDateTime(fecha).ToString("dd/MM/yyyy")).Year)
                                EliminarComprobantesPagados(fecha, list2, idsEliminar, movD, true);
                        }
                        else
                        {
                            EliminarComprobantesPagados(fecha, list2, idsEliminar, movD, false);
                        }
                    }


                }

                idsEliminar = idsEliminar.Distinct().ToList();
                if (idsEliminar.Count > 0)
                {
                    list2 = (from P in list2.ToList() where !idsEliminar.Contains(P.Id) select P).ToList();
                }
            }
            #endregion

            foreach (AnalisisSaldoCXPDTO val in list2)
            {
                AnalisisSaldoCXPDTO aux3 = val;

                if (mostrarColVencimientos)
                {
                    if (aux3.DiasVencidos < 0) { aux3.DiasPagosVencido = ""; aux3.ImporteVencido = 0; }

                    // 1 - 3 dias desde la fecha (hoy o la que se define) 
                    if (aux3.DiasVencer >= 1 && aux3.DiasVencer <= 3) { aux3.Entre1a3 = aux3.ImporteVencer; }

                    // 4 - 8 dias desde la fecha (hoy o la que se define) 
                    if (aux3.DiasVencer >= 4 && aux3.DiasVencer <= 8) { aux3.Entre4a8 = aux3.ImporteVencer; }

                    // 9   dias desde la fecha(hoy o la que se define) 
                    if (aux3.DiasVencer > 8) { aux3.MasDe8 = aux3.ImporteVencer; }

                }
                else
                {
                    if (reporteEspecialAnalitico)
                    {
                        if (aux3.FechaVencimientoVencido != null) { aux3.DiasPagosVencido = ""; aux3.ImporteVencido = 0; }

                        if (aux3.FechaVencimientoVencer != null)
                        {
                            if (aux3.FechaVencimientoVencer.ToString() != "")
                            {
                                if (DateTime.Parse(aux3.FechaVencimientoVencer.ToString()).Month - 1 == DateTime.Parse(fecha).Month)
                                {
                                    aux3.PorVenceMes1 = aux3.ImporteVencer;
                                }

                                if (DateTime.Parse(aux3.FechaVencimientoVencer.ToString()).Month - 2 == DateTime.Parse(fecha).Month)
                                {
                                    aux3.PorVenceMes2 = aux3.ImporteVencer;
                                }

                                if (DateTime.Parse(aux3.FechaVencimientoVencer.ToString()).Month - 3 == DateTime.Parse(fecha).Month)
                                {
                                    aux3.PorVenceMes3 = aux3.ImporteVencer;
                                }
                            }
                        }
                    }
                }


                if (ReporteEnColumnasVencimiento)
                {
                    if (aux3.FechaVencimientoVencer != null)
                    {
                        aux3.Dias = aux3.DiasVencer;
                    }
                    else
                    {
                        //Primer columna de dias vencidos el resultado es negativo sin embargo en el reporte de saldos x vencer solo incluyo el 0 dias
                        //en el cual es un registro sin fecha de vencimiento 
                        if (aux3.DiasVencido < 0) { aux3.Dias = 0; aux3.ImporteVencer = aux3.ImporteVencido; }
                        else { aux3.Dias = (aux3.DiasVencidos) * -1; }

                        if (!soloPesos)
                        {
                            if (aux3.DiasVencido >= 0 && aux3.DiasVencido <= 15) { aux3.DiasVencidos1a15 = aux3.ImporteVencido; }
                            if (aux3.DiasVencido > 15 && aux3.DiasVencido <= 30) { aux3.DiasVencidos16a30 = aux3.ImporteVencido; }
                            if (aux3.DiasVencido > 30 && aux3.DiasVencido <= 45) { aux3.DiasVencidos31a45 = aux3.ImporteVencido; }
                            if (aux3.DiasVencido > 45 && aux3.DiasVencido <= 60) { aux3.DiasVencidos46a60 = aux3.ImporteVencido; }
                            if (aux3.DiasVencido > 60) { aux3.DiasVencidos61aMas = aux3.ImporteVencido; }
                        }
                        else
                        {
                            if (aux3.TipoCambio > Convert.ToDecimal(.01))
                            {
                                if (aux3.DiasVencido >= 0 && aux3.DiasVencido <= 15) { aux3.DiasVencidos1a15 = aux3.ImporteVencido * aux3.TipoCambio; }
                                if (aux3.DiasVencido > 15 && aux3.DiasVencido <= 30) { aux3.DiasVencidos16a30 = aux3.ImporteVencido * aux3.TipoCambio; }
                                if (aux3.DiasVencido > 30 && aux3.DiasVencido <= 45) { aux3.DiasVencidos31a45 = aux3.ImporteVencido * aux3.TipoCambio; }
                                if (aux3.DiasVencido > 45 && aux3.DiasVencido <= 60) { aux3.DiasVencidos46a60 = aux3.ImporteVencido * aux3.TipoCambio; }
                                if (aux3.DiasVencido > 60) { aux3.DiasVencidos61aMas = aux3.ImporteVencido * aux3.TipoCambio; }
                            }
                            else
                            {
                                if (aux3.DiasVencido >= 0 && aux3.DiasVencido <= 15) { aux3.DiasVencidos1a15 = aux3.ImporteVencido; }
                                if (aux3.DiasVencido > 15 && aux3.DiasVencido <= 30) { aux3.DiasVencidos16a30 = aux3.ImporteVencido; }
                                if (aux3.DiasVencido > 30 && aux3.DiasVencido <= 45) { aux3.DiasVencidos31a45 = aux3.ImporteVencido; }
                                if (aux3.DiasVencido > 45 && aux3.DiasVencido <= 60) { aux3.DiasVencidos46a60 = aux3.ImporteVencido; }
                                if (aux3.DiasVencido > 60) { aux3.DiasVencidos61aMas = aux3.ImporteVencido; }
                            }
                        }
                    }

                }


                if (aux3.TipoCambio > Convert.ToDecimal(.01))
                {
                    aux3.ImporteMovimientoMonedaNacional = aux3.ImporteMovimiento * aux3.TipoCambio;
                    if (soloPesos)
                    {
                        aux3.SubTotal = aux3.SubTotal * aux3.TipoCambio;
                        aux3.IVA = aux3.IVA * aux3.TipoCambio;
                        aux3.IvaRetenido = aux3.IvaRetenido * aux3.TipoCambio;
                        aux3.IsrRetenido = aux3.IsrRetenido * aux3.TipoCambio;
                        aux3.Ieps = aux3.Ieps * aux3.TipoCambio;
                        aux3.ImporteMovimiento = aux3.ImporteMovimiento * aux3.TipoCambio;
                        aux3.ImporteVencer = aux3.ImporteVencer != 0 ? aux3.ImporteVencer * aux3.TipoCambio : 0;
                        aux3.ImporteVencido = aux3.ImporteVencido != 0 ? aux3.ImporteVencido * aux3.TipoCambio : 0;
                    }
                    if (tcCierre > Convert.ToDecimal(.01))
                    {
                        aux3.ImporteCierreMonedaNacional = aux3.ImporteMovimiento * tcCierre;
                        aux3.DiferenciaCambiaria = aux3.ImporteCierreMonedaNacional - aux3.ImporteMovimientoMonedaNacional;
                    }
                }
            }


            if (diasVencidos > 0)
            {
                if (tipo == 1)
                    list2 = (from p in list2.ToList() where p.DiasVencidos >= diasVencidos select p).ToList();
                else if (tipo == 2)
                    list2 = (from p in list2.ToList() where p.DiasVencidos <= diasVencidos select p).ToList();
                else if (tipo == 3)
                    list2 = (from p in list2.ToList() where p.DiasVencidos == diasVencidos select p).ToList();
            }

            if (diasVencer > 0)
            {
                if (tipo == 1)
                    list2 = (from p in list2.ToList() where p.DiasVencer >= diasVencer select p).ToList();
                else if (tipo == 2)
                    list2 = (from p in list2.ToList() where p.DiasVencer <= diasVencer select p).ToList();
                else if (tipo == 3)
                    list2 = (from p in list2.ToList() where p.DiasVencer == diasVencer select p).ToList();
            }

            return list2;
        }
        #endregion

    }

}
