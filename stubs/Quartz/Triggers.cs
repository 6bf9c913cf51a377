// Stand-in for the Quartz.NET 1.x triggers (Quartz.dll 1.x: Trigger, SimpleTrigger), written from 016
// VelleLio.Services' callers. The scheduler (Scheduler.cs) turns them into the served Quartz's simple triggers.
using System;

namespace Quartz
{
    /// <summary>When a job fires: its name and group, the job it fires, and the data it hands the job.</summary>
    public abstract class Trigger
    {
        protected Trigger(string name, string group, string jobName, string jobGroup)
        {
            Name = name;
            Group = group;
            JobName = jobName;
            JobGroup = jobGroup;
            JobDataMap = new JobDataMap();
        }

        public string Name { get; private set; }

        public string Group { get; private set; }

        public string JobName { get; private set; }

        public string JobGroup { get; private set; }

        public JobDataMap JobDataMap { get; set; }

        /// <summary>The first firing (UTC).</summary>
        public DateTime StartTimeUtc { get; protected set; }

        /// <summary>After this (UTC) it fires no more; null: no end.</summary>
        public DateTime? EndTimeUtc { get; protected set; }

        internal DateTime? SiguienteDisparoUtc { get; set; }

        /// <summary>When it fires next (UTC), as the scheduler holds it; null once it will fire no more.</summary>
        public DateTime? GetNextFireTimeUtc()
        {
            return SiguienteDisparoUtc;
        }
    }

    /// <summary>Fires at a start time, then every interval, repeatCount more times (-1: until the end time).</summary>
    public class SimpleTrigger : Trigger
    {
        public const int RepeatIndefinitely = -1;

        /// <summary>
        /// A DateTime of kind Utc is taken as UTC; one of kind Local or Unspecified as local time.
        /// </summary>
        public SimpleTrigger(string name, string group, string jobName, string jobGroup, DateTime startTimeUtc,
            DateTime? endTimeUtc, int repeatCount, TimeSpan repeatInterval)
            : base(name, group, jobName, jobGroup)
        {
            StartTimeUtc = EnUtc(startTimeUtc);
            EndTimeUtc = endTimeUtc.HasValue ? EnUtc(endTimeUtc.Value) : (DateTime?)null;
            RepeatCount = repeatCount;
            RepeatInterval = repeatInterval;
            SiguienteDisparoUtc = StartTimeUtc;
        }

        public int RepeatCount { get; private set; }

        public TimeSpan RepeatInterval { get; private set; }

        private static DateTime EnUtc(DateTime fecha)
        {
            return fecha.Kind == DateTimeKind.Utc ? fecha : new DateTimeOffset(fecha).UtcDateTime;
        }
    }
}
