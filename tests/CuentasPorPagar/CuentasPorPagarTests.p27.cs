// #27 (p27): suppliers' counter-receipts and the advances available to apply, through the controller actions as the 015
// payables screens call them.
using System;
using System.Collections.Generic;
using System.Linq;
using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Web.Controllers;
using VelleLio.Base.Security;
using VelleLio.Base.View;
using Xunit;

namespace SuperADMINISTRADOR.Tests.CuentasPorPagar
{
    public partial class CuentasPorPagarTests
    {
        static void GuardarContraRecibo()
        {
            // The action reads the contra-receipt from the store as Base64-encoded JSON.
            EnPeticion<CuentasPorPagarController>(c => c.GuardarActualizarContraRecibo((string)AppDomain.CurrentDomain.GetData("contraRecibo")));
        }

        static void BuscarContraRecibo()
        {
            // Looks up the contra-receipt with key "1" in company 1, branch 1.
            EnPeticion<CuentasPorPagarController>(c => c.buscarContraRecibo(1, 1, "1"));
        }

        static void SiguienteFolioContraRecibo()
        {
            // Returns the next free folio in the answer's message.
            EnPeticion<CuentasPorPagarController>(c => c.buscarSiguienteFolio(1, 1));
        }

        static void ImprimirContraRecibo()
        {
            Imprimir<CuentasPorPagarController>(c => c.ImprimirContraRecibo(1));
        }

        static void EliminarContraRecibo()
        {
            EnPeticion<CuentasPorPagarController>(c => c.EliminarContraRecibo(1));
        }

        static ContraRecibo Decodificado(string respuesta)
        {
            // Takes the text after "message:'" (9 characters), trims the trailing quote and brace,
            // Base64-decodes it and parses the JSON. For example, "{success:true, message:'xyz'}"
            // yields "xyz" before decoding.
            return (ContraRecibo)JsonManager.ConvertJsonToObject(typeof(ContraRecibo), EncryptionHelper.Base64Decode(respuesta.Substring(respuesta.IndexOf("message:'") + 9).TrimEnd('}', '\'')));
        }

        [Fact]
        public void ContraReciboDeDosFacturasSeGuardaSeEncuentraSeImprimeYSeElimina()
        {
            // Only the ids of the company, branch and supplier are sent. The supplier's key and
            // name come back from the search below.
            var contraRecibo = new ContraRecibo
            {
                Empresa = new EmpresaDTO { Id = 1 }, Sucursal = new SucursalDTO { Id = 1 }, Clave = 1, Proveedor = new ProveedorDTO { Id = 1 }, Fecha = new DateTime(2024, 3, 15),
                Detalle = new List<ContraReciboDetalle>
                {
                    new ContraReciboDetalle { FacturaProveedor = "FP-10", Fecha = new DateTime(2024, 3, 1), Importe = 1160m, Observacion = "MATERIAL" },
                    new ContraReciboDetalle { FacturaProveedor = "FP-11", Fecha = new DateTime(2024, 3, 5), Importe = 580m, Observacion = "" }
                }
            };
            aplicacion.Dato("contraRecibo", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(contraRecibo)));
            // The saved contra-receipt comes back with its new id, 1.
            Assert.Equal(1L, Decodificado(Respuesta(GuardarContraRecibo)).Id);
            // After key 1 has been saved, the next folio is 2.
            Assert.Equal("{success:true, message:'2'}", Respuesta(SiguienteFolioContraRecibo));

            var leido = Decodificado(Respuesta(BuscarContraRecibo));
            Assert.Equal(new object[] { 1L, 7, "ACEROS DEL NORTE" }, new object[] { leido.Clave, leido.Proveedor.Clave, leido.Proveedor.Nombre });
            // Sorted by invoice so the check does not depend on the order of the detail rows. The
            // six decimals are the scale the amounts carry back from the database.
            Assert.Equal(new[] { "FP-10 1160.000000", "FP-11 580.000000" }, leido.Detalle.OrderBy(d => d.FacturaProveedor).Select(d => d.FacturaProveedor + " " + d.Importe));

            string impreso = Respuesta(ImprimirContraRecibo);
            foreach (string dato in new[] { "ACEROS DEL NORTE", "FP-10", "FP-11", "MATERIAL" })
                Assert.True(impreso.Contains(dato), impreso);

            Assert.Equal("{success:true}", Respuesta(EliminarContraRecibo));
            // After deletion, the search still answers with a decodable contra-receipt whose Id is
            // 0, not with null.
            Assert.Equal(0L, Decodificado(Respuesta(BuscarContraRecibo)).Id);
        }

        static void AnticiposDisponibles()
        {
            // Lists the advances available for company 1, branch 1.
            EnPeticion<CuentasPorPagarController>(c => c.ObtenerAnticiposDisponibles(1, 1));
        }

        [Fact]
        public void AnticiposDelProveedorSonLosCargosDeSuCuentaDeAnticiposMenosLoAplicado()
        {
            // The advances' account (no screen saves it: by SQL), account 2; an advance of 1000 paid by cheque 55, 300 applied.
            Ejecutar("insert into tblCuentasDeCuentasPorPagar (clave, nombre) values (2, 'ANTICIPOS')");
            // Account 2 is set as the advances account, and the charges in idcxp 2 below belong to
            // it.
            Ejecutar("insert into tblConfiguracionAplicacionAnticiposCXP (idCuentaAnticipo) values (2)");
            Ejecutar("insert into tblCheques (idEmpresa, idSucursal, idTipoPago, idChequera, folio, fechaEmision, numeroPoliza) values (1, 1, 1, 1, 55, '20240301', 9)");
            Ejecutar("insert into tblMovimientosCXP (idEmpresa, idSucursal, clave, fecha) values (1, 1, 1, '20240301')");
            // Two charges paid by the cheque: advance AN-1 for 1000 in account 2, and X-2 for 500
            // in account 1, which is not the advances account.
            Ejecutar("insert into tblMovimientosCXPDetalle (idMovimientoCXP, idcxp, idProveedor, idConceptoCargoAbonoCXP, cargoAbono, docuSerie, docuNumero, importeCargo, importeAbono, idCheque) values " +
                     "(1, 2, 1, 1, 'C', 'AN', 1, 1000, 0, 1), (1, 1, 1, 1, 'C', 'X', 2, 500, 0, 1)");
            // A credit of 300 applied against AN-1 through its docuAfectaSerie and
            // docuAfectaNumero.
            Ejecutar("insert into tblMovimientosCXPDetalle (idMovimientoCXP, idcxp, idProveedor, idConceptoCargoAbonoCXP, cargoAbono, docuSerie, docuNumero, docuAfectaSerie, docuAfectaNumero, importeCargo, importeAbono) values " +
                     "(1, 2, 1, 1, 'A', 'F', 3, 'AN', 1, 0, 300)");

            var anticipos = (List<AnticipoDisponibleProveedor>)JsonManager.ConvertJsonToObject(typeof(List<AnticipoDisponibleProveedor>), Respuesta(AnticiposDisponibles));
            var anticipo = Assert.Single(anticipos);
            // Worked numbers: 1000 − 300 = 700 still available. The cheque's folio 55 and policy
            // number 9 come back as text, and X-2 is left out, so one advance remains.
            Assert.Equal(new object[] { "AN", 1L, 1000m, 300m, 700m, "55", "9" }, new object[] { anticipo.Serie, anticipo.Folio, anticipo.AnticipoOriginal, anticipo.AnticipoUsado, anticipo.AnticipoDisponible, anticipo.Cheque, anticipo.Egreso });
        }

        static void DatosMedicos()
        {
            // The second argument is the purchase id, 1, which GuardarCompra returned.
            EnPeticion<ComprasController>(c => c.ActualizarInformacionMedicaCompra((string)AppDomain.CurrentDomain.GetData("medica"), 1));
        }

        [Fact]
        public void DatosMedicosYFletePorPiezaDeLaCompraSeGuardanYSeLeenConLaCompra()
        {
            CatalogosCompras();
            Ejecutar("insert into tblInformacionMedicaCompraTipo (clave, nombre) values (1, 'CONSULTA')");
            Ejecutar("insert into tblInformacionMedicaCompraGrupo (clave, nombre) values (1, 'HOSPITALES')");
            aplicacion.Dato("compra", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(CompraDeDosArticulos())));
            Assert.Equal("{success:true, message:'1'}", Respuesta(GuardarCompra));
            // The second patient is given no type, to check how a patient without one reads back.
            var medica = new InformacionMedicaCompra
            {
                Paciente = "JUAN PEREZ", Afiliacion = "AF-1", Diagnostico = "GRIPE", Tipo = new InformacionMedicaCompraTipo { Id = 1 }, Grupo = new InformacionMedicaCompraGrupo { Id = 1 },
                Ingreso = new DateTime(2024, 3, 1), Descuento = 10m,
                Pacientes = new List<InformacionMedicaCompraPaciente>
                {
                    new InformacionMedicaCompraPaciente { Nombre = "JUAN PEREZ", Tipo = new InformacionMedicaCompraTipo { Id = 1 }, Subtotal = 100m, IVA = 16m, Total = 116m },
                    new InformacionMedicaCompraPaciente { Nombre = "ANA LOPEZ", Subtotal = 50m, IVA = 8m, Total = 58m }
                }
            };
            aplicacion.Dato("medica", EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(medica)));
            string guardada = Respuesta(DatosMedicos);
            // The same message decoding as Decodificado, here for the saved medical data.
            var respuesta = (InformacionMedicaCompra)JsonManager.ConvertJsonToObject(typeof(InformacionMedicaCompra), EncryptionHelper.Base64Decode(guardada.Substring(guardada.IndexOf("message:'") + 9).TrimEnd('}', '\'')));
            Assert.Equal(1, respuesta.Id);

            // The purchase read whole, as the copy screen reads it (BuscarCompraPorEmpresaSucursalSQL).
            var leida = Assert.Single((List<Compra>)JsonManager.ConvertJsonToObject(typeof(List<Compra>), Respuesta(ComprasCopiadas)));
            Assert.Equal(new object[] { "JUAN PEREZ", "GRIPE", 10m, 1, 1 }, new object[] { leida.InformacionMedica.Paciente, leida.InformacionMedica.Diagnostico, leida.InformacionMedica.Descuento, leida.InformacionMedica.Tipo.Id, leida.InformacionMedica.Grupo.Id });
            // Sorted for a stable order. The patient without a type ends with an empty name after
            // the space, and CONSULTA is filled in from the catalog, although only its id was
            // sent.
            Assert.Equal(new[] { "ANA LOPEZ 58.000000 ", "JUAN PEREZ 116.000000 CONSULTA" },
                leida.InformacionMedica.Pacientes.Select(p => p.Nombre + " " + p.Total + " " + (p.Tipo == null ? "" : p.Tipo.Nombre)).OrderBy(t => t));

            // An extra charge of the purchase (freight) with its freight by piece of the screw, read with it.
            Ejecutar("insert into tblOtrosCargosCompras (clave, nombre) values (1, 'FLETE')");
            // Adds a FLETE extra charge of 30 to purchase 1. The freight row inserted next hangs
            // from this charge.
            Ejecutar("insert into tblCargosExtrasCompras (idCompra, idCargoCompra, importe, total) values (1, 1, 30, 30)");
            Ejecutar("insert into tblCargoFletePorPieza (idCargoExtra, idArticulo, piezas, importeKilo, importe, total) values (1, 1, 10, 2, 20, 20)");
            // Each Single also checks the count: one purchase, one extra charge and one
            // freight-by-piece row.
            var flete = Assert.Single(Assert.Single(Assert.Single((List<Compra>)JsonManager.ConvertJsonToObject(typeof(List<Compra>), Respuesta(ComprasCopiadas))).CargosExtras).CargoFletePorPieza);
            Assert.Equal(new object[] { 1L, 10m, 20m }, new object[] { flete.Articulo.Id, flete.Piezas, flete.Importe });
        }

        static void VerificadorDatosMedicos()
        {
            // Contenido is unboxed from the store, so "contenido" must be stored first. The
            // parameters are sent as Base64 of their JSON.
            var parametros = new rptInformacionMedicaCompraUI { NombreReporte = "DATOS MEDICOS", FechaInicioRender = "20240301", Contenido = (int)AppDomain.CurrentDomain.GetData("contenido"), Orden = 1 };
            Imprimir<ComprasController>(c => c.ObtenerInformacionMedicaCompras(EncryptionHelper.Base64Encode(JsonManager.ConvertObjectToJSON(parametros))));
        }

        [Fact]
        public void VerificadorDeDatosMedicosImprimeLasComprasDelMesConSusPacientes()
        {
            // Two medical records. Only the first gets patients, and each purchase below points to
            // one of them.
            Ejecutar("insert into tblInformacionMedicaCompra (paciente, afiliacion, diagnostico) values ('JUAN PEREZ', 'AF-1', 'GRIPE'), ('LUIS RUIZ', 'AF-2', 'OTRO')");
            Ejecutar("insert into tblInformacionMedicaCompraPaciente (idInformacionMedicaCompra, nombre, total) values (1, 'ANA LOPEZ', 58), (1, 'JUAN PEREZ', 116)");
            // March's purchase with medical data; April's one left out.
            Ejecutar("insert into tblDocumentosComprasEmitidos (idEmpresa, idSucursal, idDocumentoCompra, serie, folio, fechaEmision, horaEmision, estado, idProveedor, idInformacionMedica, subtotal, iva, total) values " +
                     "(1, 1, 1, 'M', 5, '20240310', '20240310 10:00', 1, 1, 1, 150, 24, 174), (1, 1, 1, 'M', 6, '20240410', '20240410 10:00', 1, 1, 2, 10, 0, 10)");

            aplicacion.Dato("contenido", 1);
            string impreso = Respuesta(VerificadorDatosMedicos);
            foreach (string dato in new[] { "DATOS MEDICOS", "M5", "ACEROS DEL NORTE", "JUAN PEREZ", "GRIPE", "174.00" })
                Assert.True(impreso.Contains(dato), impreso);
            // The April purchase and its record's patient are outside March, so they do not print.
            Assert.DoesNotContain("LUIS RUIZ", impreso);
            aplicacion.Dato("contenido", 2);
            // Content 2 adds the patient lines with their totals.
            impreso = Respuesta(VerificadorDatosMedicos);
            foreach (string dato in new[] { "ANA LOPEZ", "58.00", "116.00" })
                Assert.True(impreso.Contains(dato), impreso);
        }

        static void GrabarListaDePrecio()
        {
            // Unlike the other helpers, this one Base64-encodes the stored JSON itself before
            // passing it to GrabarEntidad under the entity name "ListaDePrecio".
            EnPeticion<ConfigController>(c => c.GrabarEntidad(EncryptionHelper.Base64Encode((string)AppDomain.CurrentDomain.GetData("lista")), "ListaDePrecio"));
        }

        [Fact]
        public void ListaDePrecioSeGuardaConLaUtilidadDeCadaCategoria()
        {
            Ejecutar("insert into tblCategoriasArticulos (clave, nombre) values (1, 'TORNILLERIA'), (2, 'HERRAMIENTA')");
            // The profits are sent as text, "25" and "30.5".
            var lista = new ListaDePrecio { Clave = 1, Nombre = "PUBLICO", CategoriaUtilidadDetalle = new List<ListaPrecioCategoriaUtilidad>
            {
                new ListaPrecioCategoriaUtilidad { Categoria = new CategoriaArticulo { Id = 1 }, Utilidad = "25" },
                new ListaPrecioCategoriaUtilidad { Categoria = new CategoriaArticulo { Id = 2 }, Utilidad = "30.5" }
            } };
            aplicacion.Dato("lista", JsonManager.ConvertObjectToJSON(lista));
            // Success is checked only by the "true|" prefix of the answer.
            Assert.StartsWith("true|", Respuesta(GrabarListaDePrecio));
            // As the price list prints read it: the profit of the list's category.
            Assert.Equal("1:1 25|1:2 30.5", Consultar("select lp.clave, concat(lpcu.idCategoria, ' ', lpcu.utilidad) from tblListaDePreciosCategoriaUtilidad lpcu inner join tblListaDePrecios lp on lp.id = lpcu.idListaPrecio order by lpcu.idCategoria"));
        }
    }
}
