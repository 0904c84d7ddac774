using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace ___codefort
{
    /// <summary>
    /// How much a line of a report matters; a report written at a level keeps the lines of that
    /// level and above.
    /// </summary>
    internal enum LogLevel
    {
        Info = 0,
        Information = Info,
        Warning = 1,
        Error = 2
    }

    /// <summary>
    /// The same levels under the names some reports use.
    /// </summary>
    internal enum ErrorSeverityLevel
    {
        Low = LogLevel.Info,
        Warning = LogLevel.Warning,
        High = LogLevel.Error
    }

    /// <summary>
    /// One line of a report entry.
    /// </summary>
    internal class ReportProperty
    {
        public ReportProperty(string name, string value, LogLevel level)
        {
            Name = name;
            Value = value;
            Level = level;
        }

        public string Name { get; private set; }

        public string Value { get; private set; }

        public LogLevel Level { get; private set; }
    }

    /// <summary>
    /// A part of an error or startup report: named values, each with the level from which it is
    /// written.
    /// </summary>
    internal abstract class ReportEntryBase
    {
        private static readonly string[] sizeUnits = { "B", "KB", "MB", "GB", "TB" };
        private readonly List<ReportProperty> properties = new List<ReportProperty>();

        public IEnumerable<ReportProperty> Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// The lines a report written at the given level holds.
        /// </summary>
        public IEnumerable<ReportProperty> GetProperties(LogLevel verbosity)
        {
            return properties.Where(property => property.Level >= verbosity);
        }

        public void AddProperty(string name, string value, LogLevel level)
        {
            properties.Add(new ReportProperty(name, value, level));
        }

        public void AddValue(string name, string value, LogLevel level)
        {
            AddProperty(name, value, level);
        }

        public void SetEntry(string name, string value, LogLevel level)
        {
            properties.RemoveAll(property => property.Name == name);
            AddProperty(name, value, level);
        }

        protected void frk(string name, string value, LogLevel level)
        {
            AddProperty(name, value, level);
        }

        /// <summary>
        /// Adds each readable public property of the object, its name after the prefix.
        /// </summary>
        public void AddObject(object source, string prefix)
        {
            if (source == null)
                return;
            foreach (PropertyInfo property in source.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public))
            {
                if (!property.CanRead || property.GetIndexParameters().Length > 0)
                    continue;
                object value = property.GetValue(source, null);
                AddProperty(prefix + property.Name, value == null ? string.Empty : Convert.ToString(value, CultureInfo.InvariantCulture), LogLevel.Info);
            }
        }

        /// <summary>
        /// A byte count in the largest unit that keeps it at 1 or more, with one decimal.
        /// </summary>
        public static string FormatSize(long bytes)
        {
            double size = bytes;
            int unit = 0;
            while (Math.Abs(size) >= 1024 && unit < sizeUnits.Length - 1)
            {
                size /= 1024;
                unit++;
            }
            return unit == 0
                ? string.Format(CultureInfo.InvariantCulture, "{0} {1}", bytes, sizeUnits[0])
                : string.Format(CultureInfo.InvariantCulture, "{0:0.0} {1}", size, sizeUnits[unit]);
        }

        public static string FormatValue(long bytes)
        {
            return FormatSize(bytes);
        }
    }

    /// <summary>
    /// A report entry filled with severities rather than levels.
    /// </summary>
    internal abstract class PropertyBag : ReportEntryBase
    {
        public void AddProperty(string name, string value, ErrorSeverityLevel severity)
        {
            AddProperty(name, value, (LogLevel)severity);
        }

        protected void dnw(string name, string value, ErrorSeverityLevel severity)
        {
            AddProperty(name, value, severity);
        }

        protected static string dnx(long bytes)
        {
            return FormatSize(bytes);
        }
    }

    /// <summary>
    /// What an error report tells of the program's state: entries gathered while it runs. The
    /// open project's entry is added once the project is registered.
    /// </summary>
    internal abstract class ReportContext
    {
        private readonly List<ReportEntryBase> entries = new List<ReportEntryBase>();

        public IEnumerable<ReportEntryBase> Entries
        {
            get { return entries; }
        }

        public void Add(ReportEntryBase entry)
        {
            entries.Add(entry);
        }

        protected void OnServiceRegistered(Type serviceType, object service)
        {
            if (serviceType == typeof(AppState))
                OnProjectAvailable();
        }

        protected virtual void OnProjectAvailable()
        {
            CollectProjectInfo();
        }

        protected void CollectProjectInfo()
        {
            AppState project = ServiceLocator.Resolve<AppState>();
            if (project != null)
                Add(new ProjectInfo2(project));
        }
    }

    /// <summary>
    /// Writes reports to the program's log at a verbosity.
    /// </summary>
    internal abstract class LoggerBase
    {
        protected LoggerBase(LogLevel verbosity)
        {
            Verbosity = verbosity;
        }

        protected LoggerBase(ErrorSeverityLevel verbosity)
            : this((LogLevel)verbosity)
        {
        }

        public LogLevel Verbosity { get; private set; }
    }
}
