/*
 * Pairs an option value with an optional error diagnostic. The value converts implicitly to T, and
 * Validate appends any error to the caller's list.
 */
using System.Collections.Generic;
using Microsoft.CodeAnalysis;

namespace Jaldetor.PackagesProvider.Analyzer.Core.Options
{
    internal readonly struct OptionValue<T>(T value, Diagnostic error = null)
    {
        private readonly T value = value;

        public static implicit operator T(OptionValue<T> option) => option.value;

        public void Validate(List<Diagnostic> diagnostics)
        {
            if (error != null)
            {
                diagnostics.Add(error);
            }
        }
    }
}
