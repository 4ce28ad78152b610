/*
 * Reads MSBuild properties that analyzers receive under "build_property." keys and wraps each one
 * in an OptionValue. A boolean option that is missing or empty gives false. A value that
 * bool.TryParse rejects also gives false, but it carries a JPP001 error for Validate to report.
 */
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;

namespace Jaldetor.PackagesProvider.Analyzer.Core.Options
{
    internal static class KnownOptions
    {
        private static readonly DiagnosticDescriptor InvalidBool = new("JPP001", "Invalid option value", "Option '{0}' has the invalid value '{1}'", "Usage", DiagnosticSeverity.Error, true);

        /// <summary>
        /// Nullable counts as on for both "enable" and "annotations". Any other value, or none,
        /// gives false and no error.
        /// </summary>
        public static OptionValue<bool> NullableEnabled(AnalyzerConfigOptions options) => new(Get(options, "Nullable") is "enable" or "annotations");

        public static OptionValue<bool> PackagesProviderGeneratePublic(AnalyzerConfigOptions options) => GetBool(options, "PackagesProviderGeneratePublic");

        public static OptionValue<string> PackagesProviderGenerateNamespace(AnalyzerConfigOptions options) => new(Get(options, "PackagesProviderGenerateNamespace"));

        public static OptionValue<bool> PackagesProviderGenerateClass(AnalyzerConfigOptions options) => GetBool(options, "PackagesProviderGenerateClass");

        public static OptionValue<bool> PackagesProviderGenerateAbstractions(AnalyzerConfigOptions options) => GetBool(options, "PackagesProviderGenerateAbstractions");

        private static string Get(AnalyzerConfigOptions options, string name) => options.TryGetValue("build_property." + name, out string value) ? value : null;

        private static OptionValue<bool> GetBool(AnalyzerConfigOptions options, string name)
        {
            string value = Get(options, name);
            // For example, "True" parses as true, while "yes" gives false plus an error naming the
            // option and "yes".
            return string.IsNullOrEmpty(value) ? new(false) : bool.TryParse(value, out bool result) ? new(result) : new(false, Diagnostic.Create(InvalidBool, Location.None, name, value));
        }
    }
}
