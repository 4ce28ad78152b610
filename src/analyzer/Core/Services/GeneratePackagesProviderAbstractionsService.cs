/*
 * Reads the abstractions generator settings from analyzer config options, reports their validation
 * diagnostics, and produces C# source through a writer. The option values are read once in the
 * constructor and then shared by IsEnabled, ValidateOptions and Generate.
 */
using System.Collections.Generic;
using System.Threading;
using Jaldetor.PackagesProvider.Analyzer.Core.Options;
using Jaldetor.PackagesProvider.Writer;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.Diagnostics;

namespace Jaldetor.PackagesProvider.Analyzer.Core.Services
{
    internal record GeneratePackagesProviderAbstractionsService : IGeneratorService
    {
        public GeneratePackagesProviderAbstractionsService(AnalyzerConfigOptions options)
        {
            Nullable = KnownOptions.NullableEnabled(options);
            GeneratePublic = KnownOptions.PackagesProviderGeneratePublic(options);
            GenerateNamespace = KnownOptions.PackagesProviderGenerateNamespace(options);
            GenerateClass = KnownOptions.PackagesProviderGenerateClass(options);
            GenerateAbstractions = KnownOptions.PackagesProviderGenerateAbstractions(options);
        }

        public OptionValue<bool> Nullable { get; }

        public OptionValue<bool> GeneratePublic { get; }

        public OptionValue<string> GenerateNamespace { get; }

        public OptionValue<bool> GenerateClass { get; }

        public OptionValue<bool> GenerateAbstractions { get; }

        /// <summary>
        /// Output requires both the abstractions and the class options, and the
        /// OptionValue&lt;bool&gt; values are used directly with &amp;&amp;.
        /// </summary>
        bool IGeneratorService.IsEnabled => GenerateAbstractions && GenerateClass;

        public IReadOnlyList<Diagnostic> ValidateOptions()
        {
            // Each Validate call may add to this one shared list, so diagnostics from all five
            // options are gathered together.
            List<Diagnostic> result = new();

            Nullable.Validate(result);

            GeneratePublic.Validate(result);

            GenerateNamespace.Validate(result);

            GenerateClass.Validate(result);

            GenerateAbstractions.Validate(result);

            return result;
        }

        /// <summary>
        /// A new writer is set up from the stored options on each call, and CreateCode receives the
        /// cancellation token.
        /// </summary>
        public IEnumerable<(string HintName, string Content)> Generate(CancellationToken cancellationToken) => new PackagesProviderAbstractionsWriter
        {
            Language = Language.CSharp,
            Public = GeneratePublic,
            Namespace = GenerateNamespace,
            NullableAnnotations = Nullable
        }.CreateCode(cancellationToken);
    }
}
