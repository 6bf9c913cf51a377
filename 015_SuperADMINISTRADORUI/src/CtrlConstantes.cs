/*
 * Shared constants for the UI: one interface and a set of enums spread over several namespaces. No
 * member has behavior, and the interface only sets a contract of a Message string plus an
 * Initialize call.
 */
using System.Windows;
using VelleLio.Silverlight.Controls;
using VelleLio.Silverlight.Base;
using SuperADMINISTRADOR.UI.Core;
using SuperADMINISTRADOR.UI.Servicios;

namespace SuperADMINISTRADOR.UI
{
    public interface ICloseHandler
    {
        string Message { get; set; }
        void Initialize();
    }
}

namespace SuperADMINISTRADOR.UI.Catalagos
{
    /// <summary>
    /// No explicit values are given, so Ninguna is 0, Subir 1 and Seleccionar 2; Ninguna is also
    /// what an unassigned field of this type holds.
    /// </summary>
    public enum EnumTipoRecibirXML
    {
        Ninguna, Subir, Seleccionar
    }

    public enum EnumPagina
    {
        Siguiente = 1,
        Anterior = 2
    }

    /// <summary>
    /// Values start at 1, so the value of an unassigned field of this type is 0 and matches no
    /// named member; Ninguno must be set explicitly.
    /// </summary>
    public enum enumModalidad
    {
        Lectura = 1,
        Escritura = 2,
        Ninguno = 3
    }

    /// <summary>
    /// Unlike the neighbouring enums this one starts at 0, so an unassigned field reads as Emitido,
    /// not Ninguno.
    /// </summary>
    public enum enumTipoBusquedaComprobante
    {
        Emitido = 0,
        Recibido = 1,
        Ninguno = 2
    }

    public enum enumTipoConsignado
    {
        Ninguno = 0,
        Cliente = 1,
        Proveedor = 2,
        Compra = 3,
        Destinatario = 4
    }

    public enum TipoDireccion
    {
        DireccionEpedicion = 1,
        DireccionFiscal = 2,
        Direccion = 3
    }
}

namespace SuperADMINISTRADOR.UI.Compras
{
    public enum enumTipoPersona
    {
        Fisica = 1,
        Moral = 2,
        Ninguno = 3
    }

    public enum enumTipoImpuesto
    {
        IVATrasladado = 1,
        IVARetenido = 2,
        ISRRetenido = 3,
        IEPS = 4,
        ImpuestoLocalTrasladado = 5,
        Ninguo = 6,
    }
}

namespace SuperADMINISTRADOR.UI.Configuracion
{
    public enum enumDireccion
    {
        Atras = 1,
        Siguiente = 2
    }
}

namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public enum ContextMenuOpciones
    {
        Ninguno = 0,
        Copiar = 1,
        Pegar = 2,
        Insertar = 3,
        Eliminar = 4,
    }
}

namespace SuperADMINISTRADOR.UI.Catalagos.ControlesTemp
{
    public enum TipoExportar
    {
        XML = 1,
        PDF = 2,
        Ninguno = 3
    }
}

namespace SuperADMINISTRADOR.UI.Catalagos.BusquedaGenerica
{
    public enum enumTipoDatoColumna
    {
        String = 0,
        Datetime = 1,
        Int = 2,
        Bool = 3,
        Check = 4,
    }
}

namespace SuperADMINISTRADOR.UI.Contabilidad
{
    public enum enumTipoGeneracionPoliza
    {
        Ninguna = 0,
        GeneracionPoliza = 1,
        ActivosFijos = 2,
        PolizaGastos = 3,
    }
}
