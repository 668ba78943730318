// Stands in for the Serilog.Enrichers.Span package (not served here): the WithSpan() entry point.
using System;
using Serilog.Configuration;

namespace Serilog.Enrichers.Span
{
	public static class LoggerEnrichmentConfigurationExtensions
	{
		public static LoggerConfiguration WithSpan(this LoggerEnrichmentConfiguration loggerEnrichmentConfiguration)
		{
			if (loggerEnrichmentConfiguration == null)
			{
				throw new ArgumentNullException(nameof(loggerEnrichmentConfiguration));
			}

			return loggerEnrichmentConfiguration.With<ActivityEnricher>();
		}
	}
}
