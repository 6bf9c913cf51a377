// Stand-in for the Quartz.NET 1.x job API (Quartz.dll 1.x: IJob, JobDetail, JobDataMap, JobExecutionContext),
// written from 016 VelleLio.Services' callers. The jobs run on the served Quartz package (see Scheduler.cs).
extern alias QuartzNet;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Quartz
{
    /// <summary>A job: the scheduler calls Execute each time one of its triggers fires.</summary>
    public interface IJob
    {
        void Execute(JobExecutionContext context);
    }

    /// <summary>The name, group and class of a job.</summary>
    public class JobDetail
    {
        public JobDetail(string name, string group, Type jobType)
        {
            Name = name;
            Group = group;
            JobType = jobType;
        }

        public string Name { get; private set; }

        public string Group { get; private set; }

        public Type JobType { get; private set; }
    }

    /// <summary>The data a job is given: string keys to values; a key never put reads as null.</summary>
    [Serializable]
    public class JobDataMap
    {
        private readonly Dictionary<string, object> valores = new Dictionary<string, object>();

        public void Put(string key, string value)
        {
            valores[key] = value;
        }

        public string GetString(string key)
        {
            object valor;
            return valores.TryGetValue(key, out valor) ? (string)valor : null;
        }

        internal IEnumerable<KeyValuePair<string, object>> Entradas
        {
            get { return valores; }
        }

        internal void PutObject(string key, object value)
        {
            valores[key] = value;
        }
    }

    /// <summary>What a running job is handed: its scheduler and the trigger's and job's data merged.</summary>
    public class JobExecutionContext
    {
        internal JobExecutionContext(IScheduler scheduler, JobDataMap mergedJobDataMap)
        {
            Scheduler = scheduler;
            MergedJobDataMap = mergedJobDataMap;
        }

        public IScheduler Scheduler { get; private set; }

        public JobDataMap MergedJobDataMap { get; private set; }
    }

    /// <summary>The served Quartz's job that runs a 1.x job of class T: a new instance each firing, as Quartz does.</summary>
    internal class JobAdapter<T> : QuartzNet::Quartz.IJob
    {
        public Task Execute(QuartzNet::Quartz.IJobExecutionContext context)
        {
            JobDataMap datos = new JobDataMap();
            foreach (KeyValuePair<string, object> entrada in context.MergedJobDataMap)
            {
                datos.PutObject(entrada.Key, entrada.Value);
            }
            IJob job = (IJob)Activator.CreateInstance(typeof(T));
            job.Execute(new JobExecutionContext(new Scheduler(context.Scheduler), datos));
            return Task.FromResult(0);
        }
    }
}
