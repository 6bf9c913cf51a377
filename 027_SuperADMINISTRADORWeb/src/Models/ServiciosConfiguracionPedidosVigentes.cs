using SuperADMINISTRADOR.Core;
using SuperADMINISTRADOR.Core.BusinessInterfaces;
using SuperADMINISTRADOR.Core.DataInterfaces;

namespace SuperADMINISTRADOR.Web.Models
{
    /// <summary>
    /// The settings of the orders still in force of a company's branch (hours before an order shows in red, the series
    /// to invoice, whether overdue balances block invoicing and who may authorise). As ServiciosConfiguracionNotaCreditoAutomatica.
    /// </summary>
    public class ServiciosConfiguracionPedidosVigentes : ServiciosBarraBotones<ConfiguracionPedidosVigentes, int>, IServiciosConfiguracionPedidosVigentes
    {
        private readonly IConfiguracionPedidosVigentesDAO _DAO;

        public ServiciosConfiguracionPedidosVigentes(IConfiguracionPedidosVigentesDAO dao)
            : base(dao)
        {
            _DAO = dao;
        }

        /// <summary>
        /// Builds unsaved settings from the values; the caller saves them. A user id of 0 means nobody.
        /// </summary>
        public ConfiguracionPedidosVigentes ParametrizarConfiguracion(int idEmpresa, int idSucursal, int idTipo, string serie, int horasVigencia, bool noFacturarVencido,
            int numeroDiasSaldosVencido, int idUsuarioAutoriza, bool seleccionarSerie, bool noTomarVigencia, int idUsuarioAutoriza2)
        {
            return new ConfiguracionPedidosVigentes
            {
                IdEmpresa = idEmpresa,
                IdSucursal = idSucursal,
                IdTipoComprobante = idTipo,
                Serie = serie,
                HoraMinimaMarcarRojo = horasVigencia,
                NoFacturarConSaldoVencido = noFacturarVencido,
                NumeroDiasSaldoVencido = numeroDiasSaldosVencido,
                UsuarioAutoriza = idUsuarioAutoriza > 0 ? new UsuarioDTO { Id = idUsuarioAutoriza } : null,
                SeleccionarSerieAlFacturar = seleccionarSerie,
                NoTomarHorasVigencia = noTomarVigencia,
                UsuarioAutoriza2 = idUsuarioAutoriza2 > 0 ? new UsuarioDTO { Id = idUsuarioAutoriza2 } : null
            };
        }

        /// <summary>
        /// The branch's settings, or null when it has none.
        /// </summary>
        public ConfiguracionPedidosVigentes ObtenerConfiguracion(int idEmpresa, int idSucursal)
        {
            return _DAO.FindByProperties(new[] { "IdEmpresa", "IdSucursal" }, idEmpresa, idSucursal);
        }
    }
}
