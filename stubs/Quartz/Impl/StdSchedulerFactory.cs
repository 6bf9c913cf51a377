// Stand-in for Quartz.NET 1.x's Quartz.Impl.StdSchedulerFactory, written from 016 VelleLio.Services' callers:
// it gives the served Quartz package's standard scheduler (its settings from the "quartz" section of the
// application's configuration, or its defaults), the same one for every factory while it runs.
extern alias QuartzNet;

namespace Quartz.Impl
{
    public class StdSchedulerFactory : ISchedulerFactory
    {
        private readonly QuartzNet::Quartz.Impl.StdSchedulerFactory real = new QuartzNet::Quartz.Impl.StdSchedulerFactory();

        public IScheduler GetScheduler()
        {
            return new Scheduler(real.GetScheduler().GetAwaiter().GetResult());
        }
    }
}
