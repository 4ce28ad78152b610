/*
 * Emits one C# source file that declares the IPackagesProvider and IPackage interfaces, shaped by
 * the Public, Namespace and NullableAnnotations settings.
 */
using System.Collections.Generic;
using System.Threading;

namespace Jaldetor.PackagesProvider.Writer
{
    public sealed class PackagesProviderAbstractionsWriter
    {
        public Language Language { get; set; }

        public bool Public { get; set; }

        public string Namespace { get; set; }

        public bool NullableAnnotations { get; set; }

        /// <summary>
        /// As an iterator, this builds nothing until enumeration, so property values are read only
        /// at that time.
        /// </summary>
        public IEnumerable<(string HintName, string Content)> CreateCode(CancellationToken cancellationToken)
        {
            string access = Public ? "public" : "internal";
            // Doubled braces become single literal braces in this interpolated verbatim string.
            yield return ("PackagesProviderAbstractions.g.cs", $@"#nullable {(NullableAnnotations ? "enable" : "disable")}
namespace {Namespace}
{{
    {access} interface IPackagesProvider
    {{
        System.Collections.Generic.IEnumerable<IPackage> GetPackages();
    }}

    {access} interface IPackage
    {{
        string Id {{ get; }}

        string Version {{ get; }}
    }}
}}
");
        }
    }
}
