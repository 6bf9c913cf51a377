/*
 * Declares the option sets used by the controls in this namespace. They cover editor kind, focus
 * message color, check label side, read or write mode, CURP and RFC validation outcomes, alert
 * kinds and button kinds. They also cover entity search direction, input data kinds, column data
 * types, level control kinds, RFC person type and dialog button sequences. Each member has an
 * explicit value, so stored or transmitted numbers keep their meaning even if members are
 * reordered.
 */
namespace VelleLio.Silverlight.Controls
{
    #region Enumeraciones
    public enum TipoEditor
    {
        Texto = 1,
        Fecha = 2,
        Combo = 3,
        Check = 4,
        Ninguno = 5,
    }

    public enum enumColorMensajeFoco
    {
        Ninguno = 0,
        Amarillo = 1,
        Rojo = 2,
    }

    public enum enumEtiquetaCheck
    {
        Izquierdo = 0,
        Derecho = 1,
    }

    public enum enumModalidad
    {
        Lectura = 1,
        Escritura = 2,
        Ninguno = 3,
    }

    /// <summary>
    /// Zero means the CURP passed every check, and each other value names the first kind of check
    /// that failed.
    /// </summary>
    public enum enumResultadoValidacionCURP
    {
        CURP_Correcta = 0,
        Formato_Incorrecto = 1,
        Iniciales_Incorrectas = 2,
        Fecha_Incorrecta = 3,
        Sexo_Incorrecto = 4,
        Entidad_Incorrecta = 5,
        Consonantes_Incorrectas = 6,
        Homoclave_Incorrecta = 7,
        DigitoVerificador_Incorreto = 8,
        DigitoVerificador_NoPermitido = 9,
    }

    /// <summary>
    /// Zero means the RFC is valid. The failure codes follow a different numbering from the CURP
    /// result, so the two enums cannot be compared by their numbers.
    /// </summary>
    public enum enumResultadoValidacionRFC
    {
        RFC_Correcto = 0,
        Formato_Incorrecto = 1,
        Iniciales_Incorrectas = 2,
        Fecha_Incorrecta = 3,
        Homoclave_Incorrecta = 4,
        DigitoVerificador_Incorrecto = 5,
        DigitoVerificador_NoPermitido = 6,
    }

    public enum enumTipoAlerta
    {
        /// <summary>
        /// These member names are lowercase, unlike the other enums here, so any code that maps
        /// them by name must match that casing.
        /// </summary>
        error = 0,
        info = 1,
        question = 2,
        warning = 3,
        nothing = 4,
    }

    public enum enumTipoBoton
    {
        Aceptar = 0,
        Anterior = 1,
        Ayuda = 2,
        Buscar = 3,
        Deshacer = 4,
        Eliminar = 5,
        Guardar = 6,
        Imprimir = 7,
        NuevoConDatos = 8,
        NuevoSinDatos = 9,
        Otro = 10,
        Primero = 11,
        Salir = 12,
        Siguiente = 13,
        Ultimo = 14,
        Configuracion = 15,
        Ninguno = 16,
    }

    /// <summary>
    /// Salir has the value 5 and comes after Ninguno (4), so Ninguno is not the highest value in
    /// this set.
    /// </summary>
    public enum enumTipoBotonAlerta
    {
        Aceptar = 0,
        Si = 1,
        No = 2,
        Cancelar = 3,
        Ninguno = 4,
        Salir = 5,
    }

    public enum enumTipoBusquedaEntidad
    {
        Ultima = 0,
        Primera = 1,
        Siguiente = 2,
        Anterior = 3,
        PorId = 4,
    }

    /// <summary>
    /// Ninguno is the last value, 17, so adding a new data kind in front of it would change its
    /// number.
    /// </summary>
    public enum enumTipoDato
    {
        Alfabetico = 0,
        Alfanumerico = 1,
        AlfanumericoCURP = 2,
        AlfanumericoGuion = 3,
        AlfanumericoRFC = 4,
        Caracteres = 5,
        CaracteresPipe = 6,
        Email = 7,
        Estructura = 8,
        Fecha = 9,
        Numerico = 10,
        NumericoComa = 11,
        NumericoEspacio = 12,
        NumericoFiltro = 13,
        NumericoGuion = 14,
        NumericoSinPunto = 15,
        Hora = 16,
        Ninguno = 17,
    }

    public enum enumTipoDatoColumna
    {
        String = 0,
        Datetime = 1,
        Int = 2,
    }

    public enum enumTipoNivelControlControl
    {
        Linea = 1,
        Puesto = 2,
        CentroCosto = 3,
        CuentaContable = 4,
        ConceptoGasto = 5,
        Ninguno = 6,
        CuentaTesoreriaNivel = 7,
        ActivoFijo = 8,
        LineaComision = 9,
    }

    /// <summary>
    /// Ambos has the value 3, which equals Fisico plus Moral, but the enum is not marked as flags,
    /// so the values are not combined bitwise.
    /// </summary>
    public enum enumTipoRFC
    {
        Fisico = 1,
        Moral = 2,
        Ambos = 3,
    }

    /// <summary>
    /// Each value names a fixed group of alert buttons, for example SiNoCancelar for Si, No and
    /// Cancelar.
    /// </summary>
    public enum enumTipoSecuenciaBotones
    {
        Aceptar = 0,
        SiNo = 1,
        SiNoCancelar = 2,
        AceptarCancelar = 3,
    }
    #endregion
}
