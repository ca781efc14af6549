/*
 * Thin wrapper over a log4net ILog that passes every message, and each string argument, through
 * LogMasker before it reaches log4net. Configure replaces all root appenders with a daily rolling
 * UTF-8 file and a memory appender capped at the latest events, and opens the root logger to all
 * levels. Trace dumps objects: each argument is serialized to indented JSON with
 * KvkkSafeContractResolver, which masks known property names, and the JSON text is then masked
 * again as free text.
 */
using System;
using System.Diagnostics;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Config;
using log4net.Util;

namespace RALSAREL.Common.Objects.Logs
{
	public class RalsarelLogger
	{
		private ILog logger;

		public static RalsarelLogger GetLogger(Type type)
		{
			// Uses the short type name, so types with the same name in different namespaces share
			// one logger.
			return new RalsarelLogger(type.Name);
		}

		public static RalsarelLogger GetLogger(string loggerName)
		{
			return new RalsarelLogger(loggerName);
		}

		private RalsarelLogger(string loggerName)
		{
			logger = LogManager.GetLogger(loggerName);
		}

		public static void Configure(string logPath)
		{
			LogLog.InternalDebugging = false;

			// Log4net settings
			Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
			// This is why calling Configure again replaces the previous appenders instead of
			// adding to them.
			hierarchy.Root.RemoveAllAppenders();

			//Layout pattern
			PatternLayout patternLayout = new PatternLayout();
			patternLayout.ConversionPattern = "%date [%thread] %level %logger [%M] - %message%newline";
			patternLayout.ActivateOptions();

			//For file log
			var roller = new RollingFileAppender();

			roller.Name = "RollingFileAppender";
			roller.AppendToFile = true;
			roller.File = logPath;

			roller.Layout = patternLayout;
			roller.MaxSizeRollBackups = 100;
			roller.MaximumFileSize = "1024KB";
			roller.RollingStyle = RollingFileAppender.RollingMode.Date;
			// With date rolling and a non-static name, each day's file is named logPath followed
			// by the date and '.log'.
			roller.StaticLogFileName = false;
			roller.DatePattern = "yyyy-MM-dd'.log'";
			roller.Encoding = System.Text.Encoding.UTF8;
			roller.ActivateOptions();

			hierarchy.Root.AddAppender(roller);
            
			//memory appender
			MemoryAppender memory = new LatestEventsMemoryAppender();
			memory.ActivateOptions();
			hierarchy.Root.AddAppender(memory);

			hierarchy.Root.Level = log4net.Core.Level.All;

			BasicConfigurator.Configure(hierarchy);
        }

		public void Debug(string message)
		{
			logger.Debug(LogMasker.Mask(message));
		}

		/// <summary>
		/// The format string and the arguments are masked separately before formatting; the
		/// formatted text is not masked again as a whole.
		/// </summary>
		public void Debug(string message, params object[] args)
		{
			logger.DebugFormat(LogMasker.Mask(message), MaskArgs(args));
		}

		public void Info(string message)
		{
			logger.Info(LogMasker.Mask(message));
		}

		public void Info(string message, params object[] args)
		{
			logger.InfoFormat(LogMasker.Mask(message), MaskArgs(args));
		}

		public void Error(string message)
		{
			logger.Error(LogMasker.Mask(message));
		}

		public void Error(string message, params object[] args)
		{
			logger.ErrorFormat(LogMasker.Mask(message), MaskArgs(args));
		}

		public void Error(string message, Exception exp)
		{
			logger.Error(LogMasker.Mask(message), exp);
		}

		public void Warn(string message)
		{
			logger.Warn(LogMasker.Mask(message));
		}

		public void Warn(string message, params object[] args)
		{
			logger.WarnFormat(LogMasker.Mask(message), MaskArgs(args));
		}

		public void Warn(string message, Exception exp)
		{
			logger.Warn(LogMasker.Mask(message), exp);
		}

		public void Trace(string message, params object[] args)
		{
			// Written at Debug level, with one serialized and masked string per argument.
			var traceArgs = new object[args.Length];
			for (var i = 0; i < args.Length; i++)
			{
				traceArgs[i] = LogMasker.Mask(Newtonsoft.Json.JsonConvert.SerializeObject(args[i], KvkkSafeJsonSettings));
			}
			logger.DebugFormat(LogMasker.Mask(message), traceArgs);
		}

		/// <summary>
		/// Returns a new array so the caller's arguments are not altered; null or empty input is
		/// returned as it came.
		/// </summary>
		private static object[] MaskArgs(object[] args)
		{
			if (args == null || args.Length == 0) return args;
			var copy = new object[args.Length];
			for (var i = 0; i < args.Length; i++) copy[i] = LogMasker.MaskArg(args[i]);
			return copy;
		}

		/// <summary>
		/// A memory appender that drops its oldest event past MaxEvents, so events logged over the
		/// life of a long-running process do not pile up in memory.
		/// </summary>
		private class LatestEventsMemoryAppender : MemoryAppender
		{
			private const int MaxEvents = 1000;

			protected override void Append(log4net.Core.LoggingEvent loggingEvent)
			{
				base.Append(loggingEvent);
				lock (m_eventsList.SyncRoot)
				{
					// Runs after base.Append under the list's own lock and trims one event, so the
					// list settles back at MaxEvents.
					if (m_eventsList.Count > MaxEvents) m_eventsList.RemoveAt(0);
				}
			}
		}

		/// <summary>
		/// Shared by every Trace call; loops in object graphs are skipped rather than raising an
		/// error.
		/// </summary>
		private static readonly Newtonsoft.Json.JsonSerializerSettings KvkkSafeJsonSettings =
			new Newtonsoft.Json.JsonSerializerSettings
			{
				Formatting = Newtonsoft.Json.Formatting.Indented,
				ContractResolver = KvkkSafeContractResolver.Instance,
				ReferenceLoopHandling = Newtonsoft.Json.ReferenceLoopHandling.Ignore
			};
	}
}
