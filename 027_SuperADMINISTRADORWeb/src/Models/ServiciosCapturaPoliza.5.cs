/*
 * Builds the rows shown by the poliza verifier and fetches a poliza DTO through the data access
 * object. Each row gets the company and branch data, plus either the fields of one captured poliza
 * detail line or only the fields of an accounting account. When an account is passed, all poliza
 * and line fields become zero, empty or DateTime.MinValue.
 */
using System;
using System.Data.SqlClient;
using System.Web;
using VelleLio.Infraestructure.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;
using VelleLio.Infraestructure;
using System.Web.Mail;
using Spring.Context.Support;
using Spring.Context;
using NHibernate.Linq;
using System.Xml.Serialization;
using System.Security.Cryptography;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosCapturaPoliza : ServiciosBarraBotones<CapturaPoliza, int>, IServiciosCapturaPoliza
    {
        /// <summary>
        /// Empresa and sucursal must be non-null. Every read of _cpd sits behind the `_cuenta ==
        /// null` check, so _cpd may be null only when _cuenta is given. Without _cuenta, _cpd, its
        /// CapturaPoliza, that poliza's TipoPoliza and its CuentaContable must be non-null, while
        /// CentroCosto may be null and then gives an empty line.
        /// </summary>
        private object ObtenerDetalleVerificador(CapturaPolizaDetalle _cpd, EmpresaDTO empresa, SucursalDTO sucursal, string _capturaSAT = "", CuentaContable _cuenta = null)
        {
            // A non-empty _capturaSAT zeroes both amounts but is still copied to CapturaSAT. For
            // example, type key "D" with poliza key 15 renders PolizaRender as "D15".
            return new VerificadorPolizaDetalle
            {
                EmpresaId = empresa.Id,
                EmpresaClave = empresa.Clave,
                EmpresaNombre = empresa.Nombre,
                SucursalId = sucursal.Id,
                SucursalClave = sucursal.Clave,
                SucursalNombre = sucursal.Nombre,

                CapturaPolizaId = _cuenta == null ? _cpd.CapturaPoliza.Id : 0,
                TipoPolizaId = _cuenta == null ? _cpd.CapturaPoliza.TipoPoliza.Id : 0,
                TipoPoliza = _cuenta == null ? _cpd.CapturaPoliza.TipoPoliza.Clave : "",
                TipoPolizaNombre = _cuenta == null ? _cpd.CapturaPoliza.TipoPoliza.Nombre : "",
                PolizaRender = _cuenta == null ? String.Format("{0}{1}", _cpd.CapturaPoliza.TipoPoliza.Clave, _cpd.CapturaPoliza.Clave) : "",
                Numero = _cuenta == null ? _cpd.CapturaPoliza.Clave : 0,
                CapturaPolizaFecha = _cuenta == null ? _cpd.CapturaPoliza.Fecha : DateTime.MinValue,
                CapturaPolizaConcepto = _cuenta == null ? _cpd.CapturaPoliza.Concepto : "",

                Id = _cuenta == null ? _cpd.Id : 0,

                CuentaContableId = _cuenta == null ? _cpd.CuentaContable.Id : _cuenta.Id,
                CuentaContableLineaImpresion = _cuenta == null ? _cpd.CuentaContable.LineaImpresion : _cuenta.LineaImpresion,
                CuentaContableNombre = _cuenta == null ? _cpd.CuentaContable.Nombre : _cuenta.Nombre,
                CuentaContableNumeroNivel = _cuenta == null ? _cpd.CuentaContable.NumeroNivel : _cuenta.NumeroNivel,
                CuentaContableNumeroHijos = _cuenta == null ? _cpd.CuentaContable.NumeroHijos : _cuenta.NumeroHijos,

                Concepto = _cuenta == null ? _cpd.Concepto : "",
                ImporteCargo = _cuenta == null ? (string.IsNullOrEmpty(_capturaSAT) ? _cpd.ImporteCargo : 0) : 0,
                ImporteAbono = _cuenta == null ? (string.IsNullOrEmpty(_capturaSAT) ? _cpd.ImporteAbono : 0) : 0,
                Orden = _cuenta == null ? _cpd.Orden : 0,
                CentroICGLineaImpresion = _cuenta == null ? (_cpd.CentroCosto != null ? _cpd.CentroCosto.LineaImpresion : "") : "",
                CapturaSAT = _cuenta == null ? _capturaSAT : ""
            };
        }

        public CapturaPolizaDTO ObtenerCapturaPolizaDTO(int idCapturaPoliza)
        {
            // Passes the id straight to the DAO and returns its result unchanged.
            return _DAO.ObtenerCapturaPolizaDTO(idCapturaPoliza);
        }
    }
}
