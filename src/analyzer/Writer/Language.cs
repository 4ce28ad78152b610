/*
 * Lists the target languages for generated code. Only C# is defined.
 */
namespace Jaldetor.PackagesProvider.Writer
{
    public enum Language
    {
        CSharp
    }
}
