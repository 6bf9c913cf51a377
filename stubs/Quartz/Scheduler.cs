// Stand-in for the Quartz.NET 1.x scheduler API (Quartz.dll 1.x: IScheduler, ISchedulerFactory), written from
// 016 VelleLio.Services' callers. It hands everything on to a scheduler of the served Quartz package (3.x):
// jobs, triggers and their data live there, and its threads fire them.
extern alias QuartzNet;
using System;
using System.Collections.Generic;
using Real = QuartzNet::Quartz;

namespace Quartz
{
    public interface ISchedulerFactory
    {
        IScheduler GetScheduler();
    }

    public interface IScheduler
    {
        bool IsStarted { get; }

        void Start();

        /// <summary>Stops firing; does not wait for running jobs.</summary>
        void Shutdown();

        /// <summary>The job of that name and group, or null.</summary>
        JobDetail GetJobDetail(string jobName, string jobGroup);

        /// <summary>The trigger of that name and group, or null.</summary>
        Trigger GetTrigger(string triggerName, string triggerGroup);

        /// <summary>Adds the job and its trigger; returns the first firing (UTC).</summary>
        DateTime ScheduleJob(JobDetail jobDetail, Trigger trigger);

        /// <summary>Puts newTrigger in place of the trigger of that name and group, for the same job; returns its
        /// first firing (UTC), or null when there is no such trigger.</summary>
        DateTime? RescheduleJob(string triggerName, string groupName, Trigger newTrigger);
    }

    /// <summary>A 1.x scheduler over one of the served Quartz.</summary>
    internal class Scheduler : IScheduler
    {
        private readonly Real.IScheduler real;

        internal Scheduler(Real.IScheduler real)
        {
            this.real = real;
        }

        public bool IsStarted
        {
            get { return real.IsStarted; }
        }

        public void Start()
        {
            real.Start().GetAwaiter().GetResult();
        }

        public void Shutdown()
        {
            real.Shutdown().GetAwaiter().GetResult();
        }

        public JobDetail GetJobDetail(string jobName, string jobGroup)
        {
            Real.IJobDetail job = real.GetJobDetail(new Real.JobKey(jobName, jobGroup)).GetAwaiter().GetResult();
            if (job == null)
            {
                return null;
            }
            Type tipo = job.JobType.IsGenericType && job.JobType.GetGenericTypeDefinition() == typeof(JobAdapter<>)
                ? job.JobType.GetGenericArguments()[0]
                : job.JobType;
            return new JobDetail(job.Key.Name, job.Key.Group, tipo);
        }

        public Trigger GetTrigger(string triggerName, string triggerGroup)
        {
            Real.ISimpleTrigger trigger = real.GetTrigger(new Real.TriggerKey(triggerName, triggerGroup)).GetAwaiter().GetResult() as Real.ISimpleTrigger;
            if (trigger == null)
            {
                return null;
            }
            SimpleTrigger resultado = new SimpleTrigger(trigger.Key.Name, trigger.Key.Group, trigger.JobKey.Name, trigger.JobKey.Group,
                trigger.StartTimeUtc.UtcDateTime, trigger.EndTimeUtc.HasValue ? trigger.EndTimeUtc.Value.UtcDateTime : (DateTime?)null,
                trigger.RepeatCount, trigger.RepeatInterval);
            foreach (KeyValuePair<string, object> entrada in trigger.JobDataMap)
            {
                resultado.JobDataMap.PutObject(entrada.Key, entrada.Value);
            }
            DateTimeOffset? siguiente = trigger.GetNextFireTimeUtc();
            resultado.SiguienteDisparoUtc = siguiente.HasValue ? siguiente.Value.UtcDateTime : (DateTime?)null;
            return resultado;
        }

        public DateTime ScheduleJob(JobDetail jobDetail, Trigger trigger)
        {
            Real.IJobDetail job = Real.JobBuilder.Create(typeof(JobAdapter<>).MakeGenericType(jobDetail.JobType))
                .WithIdentity(jobDetail.Name, jobDetail.Group)
                .Build();
            return real.ScheduleJob(job, Convertir(trigger)).GetAwaiter().GetResult().UtcDateTime;
        }

        public DateTime? RescheduleJob(string triggerName, string groupName, Trigger newTrigger)
        {
            DateTimeOffset? primera = real.RescheduleJob(new Real.TriggerKey(triggerName, groupName), Convertir(newTrigger)).GetAwaiter().GetResult();
            return primera.HasValue ? primera.Value.UtcDateTime : (DateTime?)null;
        }

        /// <summary>The served Quartz's simple trigger for a 1.x one (only SimpleTrigger is used).</summary>
        private static Real.ITrigger Convertir(Trigger trigger)
        {
            SimpleTrigger simple = (SimpleTrigger)trigger;
            Real.JobDataMap datos = new Real.JobDataMap();
            if (trigger.JobDataMap != null)
            {
                foreach (KeyValuePair<string, object> entrada in trigger.JobDataMap.Entradas)
                {
                    datos.Put(entrada.Key, entrada.Value);
                }
            }
            return Real.TriggerBuilder.Create()
                .WithIdentity(trigger.Name, trigger.Group)
                .ForJob(trigger.JobName, trigger.JobGroup)
                .StartAt(new DateTimeOffset(simple.StartTimeUtc, TimeSpan.Zero))
                .EndAt(simple.EndTimeUtc.HasValue ? new DateTimeOffset(simple.EndTimeUtc.Value, TimeSpan.Zero) : (DateTimeOffset?)null)
                .WithSchedule(simple.RepeatCount == SimpleTrigger.RepeatIndefinitely
                    ? Real.SimpleScheduleBuilder.Create().WithInterval(simple.RepeatInterval).RepeatForever()
                    : Real.SimpleScheduleBuilder.Create().WithInterval(simple.RepeatInterval).WithRepeatCount(simple.RepeatCount))
                .UsingJobData(datos)
                .Build();
        }
    }
}
