/*
 * Describes a generator: whether it runs, diagnostics from checking its options, and its output as
 * hint name and source pairs.
 */
using System.Collections.Generic;
using System.Threading;
using Microsoft.CodeAnalysis;

namespace Jaldetor.PackagesProvider.Analyzer.Core.Services
{
    internal interface IGeneratorService
    {
        bool IsEnabled { get; }

        IReadOnlyList<Diagnostic> ValidateOptions();

        IEnumerable<(string HintName, string Content)> Generate(CancellationToken cancellationToken);
    }
}
