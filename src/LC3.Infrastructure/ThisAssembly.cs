using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

[ExcludeFromCodeCoverage]
[GeneratedCode("Nerdbank.GitVersioning.Tasks", "3.6.133.12845")]
internal static class ThisAssembly {
  /// <summary>Gets the git commit ID of the most recent commit.</summary>
  internal const string GitCommitId = "af387ee0cd0a4b50d65f02554492bf9c295ce5e8";

  /// <summary>Gets the build configuration.</summary>
  internal const string AssemblyConfiguration = "Release";

  /// <summary>Gets the git commit date of the source code that is built.</summary>
  internal static readonly DateTime GitCommitDate = new(638428088700000000L, DateTimeKind.Utc);

  /// <summary>Gets the assembly name.</summary>
  internal const string AssemblyName = "LC3.InfraStructure";

  /// <summary>Gets the default namespace.</summary>
  internal const string RootNamespace = "LC3.InfraStructure";

  /// <summary>Gets the full product version, including pre-release and build metadata, with no line breaks.</summary>
  internal const string AssemblyInformationalVersion = "3.1.0.12+af387ee0cd";

  /// <summary>Gets the version specified in the project file.</summary>
  internal const string AssemblyVersion = "3.1.0.12";

  /// <summary>Gets a value indicating whether this is a pre-release build.</summary>
  internal const bool IsPrerelease = false;

  /// <summary>Gets a value indicating whether this build occurs in a public context.</summary>
  internal const bool IsPublicRelease = false;

  /// <summary>Gets the file version.</summary>
  internal const string AssemblyFileVersion = "3.1.0.12";

  /// <summary>Gets the assembly title (normally empty).</summary>
  internal const string AssemblyTitle = "LC3.InfraStructure";
}
