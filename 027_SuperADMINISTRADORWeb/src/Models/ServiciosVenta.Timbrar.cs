using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using VelleLio.Base.Excepciones;
using VelleLio.Base.Security;
using Spring.Context.Support;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    public partial class ServiciosVenta
    {
        /// <summary>
        /// The folder of a series' files (its certificates and CBBs) under the application:
        /// Archivos/{database}/{company}/{branch}/{series id}/, as the CFD services join RutaRaiz with those keys.
        /// </summary>
        public static string CarpetaSerie(string idBaseDatos, int idEmpresa, int idSucursal, int idSerie)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", idBaseDatos ?? "", idEmpresa.ToString(), idSucursal.ToString(), idSerie.ToString());
        }

        /// <summary>
        /// Seals the sale's CFDI with the series' current CSD (Certificados/ of the series folder, the key's password in
        /// base64 as the series keeps it) and stamps it at the series' PAC through ServiciosCFD (GenerarEsquema70); the
        /// stamped CFDI is stored in tblCFD and its UUID in the sale. Issuer: the company's RFC and name, the series'
        /// regime and the company's postal code; receiver: the customer's RFC, name, regime and postal code. Each line is
        /// a concept of its quantity, description, article key and subtotal; its transferred VAT is its total less its
        /// subtotal, at that share of the subtotal.
        /// </summary>
        private void TimbrarVenta(Venta venta, SerieFolioDocumento serie, bool bValidarCSD)
        {
            string certificados;
            CSD csd = CsdVigente(venta, serie, out certificados);

            DataRow emisor = Emisor(venta.Empresa.Id, serie.Id), receptor = Receptor(venta.Cliente.Id);
            DataTable pago = Consultar("select top 1 isnull(f.clave,'99'), p.vencimiento from tblDocumentosVentasEmitidosPagos p left join tblMetodosPago m on m.id = p.idMetodoPago " +
                "left join tblc_FormaPago f on f.id = m.idMetodoPagoSAT33 where p.idDocumentoVentaEmitido = @p0 order by p.id", venta.Id);
            string efecto = Consultar("select isnull((select e.clave from tblDocumentosVentas t join tblEfectosCFD e on e.id = t.idEfecto where t.id = @p0),'I')", venta.TipoComprobanteVenta.Id).Rows[0][0].ToString();
            DateTime emision = venta.FechaEmision ?? DateTime.Now;
            // Paid at its issue (its payment due that day or before): PUE; else PPD.
            string metodo = pago.Rows.Count > 0 && pago.Rows[0][1] != DBNull.Value && ((DateTime)pago.Rows[0][1]).Date > emision.Date ? "PPD" : "PUE";
            string formaPago = metodo == "PPD" || pago.Rows.Count == 0 ? "99" : pago.Rows[0][0].ToString();

            var c = CultureInfo.InvariantCulture;
            var conceptos = new List<string[]>();
            var trasladosDetalle = new List<string[]>();
            var traslados = new Dictionary<decimal, decimal[]>();
            foreach (VentaDetalle d in venta.Detalle)
            {
                decimal iva = d.Total - d.Subtotal;
                decimal unitario = d.Cantidad1 == 0 ? d.Subtotal : Math.Round(d.Subtotal / d.Cantidad1, 6);
                conceptos.Add(new[] { d.Cantidad1.ToString(c), d.Descripcion, unitario.ToString(c), d.Subtotal.ToString("0.00", c), "Pieza", d.Articulo == null ? "" : d.Articulo.Clave,
                    (conceptos.Count + 1).ToString(), "", null, "", "", "", "", "", "", "", "", d.Total.ToString("0.00", c), d.Subtotal.ToString("0.00", c), unitario.ToString(c), "01010101", "H87", "" });
                if (iva > 0 && d.Subtotal > 0)
                {
                    decimal tasa = Math.Round(iva / d.Subtotal, 2);
                    trasladosDetalle.Add(new[] { "IVA", iva.ToString("0.00", c), tasa.ToString("0.000000", c), "", (conceptos.Count - 1).ToString(), "002", "", d.Subtotal.ToString("0.00", c) });
                    decimal[] suma = traslados.ContainsKey(tasa) ? traslados[tasa] : (traslados[tasa] = new decimal[2]);
                    suma[0] += iva;
                    suma[1] += d.Subtotal;
                }
            }
            List<string[]> impTrasl = traslados.Select(t => new[] { "IVA", t.Value[0].ToString("0.00", c), (t.Key * 100).ToString("0.00", c), t.Value[1].ToString("0.00", c), "" }).ToList();
            decimal subtotal = venta.Detalle.Sum(d => d.Subtotal), total = venta.Detalle.Sum(d => d.Total);
            bool usaPac2 = serie.PacDosSeleccionado && serie.Pac2 > 0;
            string almacen = Almacen(venta.Empresa.Id, venta.Sucursal.Id);

            // The 3.3/4.0 generator writes FormaPago from the MetodoDePago field and MetodoPago from FormaDePago (GeneradorXML.2.cs).
            GenerarEsquema70(venta.Folio.ToString(), emision, 0, 0, metodo, subtotal, total, efecto == "E" ? 2 : 1, venta.Id, venta.Serie, "", 0m, "", formaPago,
                emisor[0].ToString(), emisor[1].ToString(), "", "", "", "México", emisor[2].ToString(), "", "", "", "", "", true,
                "", "", "", "", "", "", "", "", "", "",
                receptor[0].ToString(), "México", receptor[1].ToString(), "", "", "", "", receptor[2].ToString(), "", "", "", "",
                Path.Combine(certificados, csd.RutaCer), Path.Combine(certificados, csd.RutaKey), EncryptionHelper.Base64Decode(csd.Contrasena ?? ""),
                impTrasl, new List<string[]>(), conceptos, "", almacen, "", "", null, false, bValidarCSD,
                "MXN", venta.TipoCambio == 0 ? "1" : venta.TipoCambio.ToString(c), usaPac2 ? serie.Pac2 : serie.Pac,
                usaPac2 ? serie.UsuarioPac2 : serie.UsuarioPac, usaPac2 ? serie.UsuarioPassPac2 : serie.UsuarioPassPac,
                idEmpresa: venta.Empresa.Id, idSucursal: venta.Sucursal.Id, esDemo: usaPac2 ? serie.UsarDatosPruebaPAC2 : serie.UsarDatosPruebaPAC, noGenerarPDF: true, esVersion33: true,
                usoCFDIClave: venta.UsoCfdi != null && !string.IsNullOrEmpty(venta.UsoCfdi.Clave) ? venta.UsoCfdi.Clave : "G03",
                htImpTraslDetalle: trasladosDetalle, regimenFiscalClave: emisor[3].ToString(), codigoPostalEmision: emisor[2].ToString(),
                strRegimenFiscalReceptor: receptor[3].ToString(), usaCFDI40: true, idCliente: venta.Cliente.Id);

            venta.Uuid = Consultar("select top 1 UUID from tblCFD where idDocumento = @p0 and serie = @p1 and folio = @p2 order by id desc", venta.Id, venta.Serie, venta.Folio.ToString()).Rows[0][0].ToString();
            Ejecutar("update tblDocumentosVentasEmitidos set uUID = @p0 where id = @p1", venta.Uuid, venta.Id);
        }

        /// <summary>The issuer of a CFDI: RFC, name, postal code and the series' tax regime key.</summary>
        private DataRow Emisor(int idEmpresa, int idSerie)
        {
            return Consultar("select e.rfc, e.nombre, isnull(d.geneCP,''), isnull((select clave from tblc_RegimenFiscal where id = @p1),'') " +
                "from tblEmpresas e left join tblDirecciones d on d.id = e.idDireccion where e.id = @p0",
                idEmpresa, Consultar("select isnull(idRegimenSAT,0) from tblSeriesFoliosDocumentos where id = @p0", idSerie).Rows[0][0]).Rows[0];
        }

        /// <summary>The customer a CFDI is issued to: RFC, name, postal code and tax regime key.</summary>
        private DataRow Receptor(object idCliente)
        {
            return Consultar("select c.rfc, c.nombre, isnull(d.geneCP,''), isnull(r.clave,'') from tblClientes c left join tblDirecciones d on d.id = c.idDireccion " +
                "left join tblc_RegimenFiscal r on r.id = c.idRegimenSAT where c.id = @p0", idCliente).Rows[0];
        }

        /// <summary>The folder where the company's and branch's stamped CFDI are kept (made when missing).</summary>
        private string Almacen(int idEmpresa, int idSucursal)
        {
            string almacen = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Archivos", sm.idBaseDatos ?? "", idEmpresa.ToString(), idSucursal.ToString(), "CFD", "Almacen") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(almacen);
            return almacen;
        }

        /// <summary>The series' CSD in force today (the latest to start), and the folder of its files.</summary>
        private CSD CsdVigente(Venta venta, SerieFolioDocumento serie, out string certificados)
        {
            CSD csd = (serie.HistCSD ?? new List<CSD>()).Where(h => h.VigDesde <= DateTime.Now && h.VigHasta >= DateTime.Today).OrderBy(h => h.VigDesde).LastOrDefault();
            if (csd == null)
                throw new VelleLioException("La serie " + serie.Serie + " no tiene un Certificado de Sello Digital vigente, favor de verificar.", 0, "");
            certificados = Path.Combine(CarpetaSerie(sm.idBaseDatos, venta.Empresa.Id, venta.Sucursal.Id, serie.Id), "Certificados");
            return csd;
        }

        /// <summary>
        /// Cancels a stamped sale's CFDI at the series' PAC (GenerarEsquema70's cancel path, with the CSD in force) on its
        /// cancellation date, for the tax authority's reason the cancellation screen chose (two digits, "02" when none)
        /// and the UUID that replaces it.
        /// </summary>
        private void CancelarTimbre(Venta venta, bool bValidarCSD)
        {
            var serie = ((IServiciosSerieFolioDocumento)ContextRegistry.GetContext().GetObject("ServiciosSerieFolioDocumento"))
                .ObtenerSerieFolioDocumentoImpresion(venta.Empresa.Id, venta.Sucursal.Id, venta.TipoComprobanteVenta.Id, venta.Serie);
            string certificados;
            CSD csd = CsdVigente(venta, serie, out certificados);
            string rfc = Consultar("select rfc from tblEmpresas where id = @p0", venta.Empresa.Id).Rows[0][0].ToString();
            bool usaPac2 = serie.PacDosSeleccionado && serie.Pac2 > 0;
            GenerarEsquema70(venta.Folio.ToString(), venta.FechaEmision ?? DateTime.Now, 0, 0, "", 0m, 0m, 1, venta.Id, venta.Serie, "", 0m, "", "",
                rfc, "", "", "", "", "", "", "", "", "", "", "", true, "", "", "", "", "", "", "", "", "", "",
                "", "", "", "", "", "", "", "", "", "", "", "",
                Path.Combine(certificados, csd.RutaCer), Path.Combine(certificados, csd.RutaKey), EncryptionHelper.Base64Decode(csd.Contrasena ?? ""),
                null, null, null, "", "", "", "", venta.FechaCancelacion, true, bValidarCSD, "MXN", "1", usaPac2 ? serie.Pac2 : serie.Pac,
                usaPac2 ? serie.UsuarioPac2 : serie.UsuarioPac, usaPac2 ? serie.UsuarioPassPac2 : serie.UsuarioPassPac,
                observacionesCancelacion: venta.ObservacionesCancelacion ?? "", noGenerarPDF: true, idEmpresa: venta.Empresa.Id, idSucursal: venta.Sucursal.Id, esDemo: usaPac2 ? serie.UsarDatosPruebaPAC2 : serie.UsarDatosPruebaPAC, uuid: venta.Uuid,
                motivoCancelacionSAT: (venta.MotivoCancelacionSat != null && venta.MotivoCancelacionSat.Id > 0 ? venta.MotivoCancelacionSat.Id : 2).ToString("00"),
                folioSustitucionSAT: venta.UuidSustitucion ?? "");
        }
    }
}
