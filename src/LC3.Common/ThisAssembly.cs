#pragma warning disable
using System;

namespace LC3.Common
{
    /// <summary>
    /// Provides programmatic access to properties about this assembly that are provided by the build system.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Nerdbank.GitVersioning.Tasks", "3.6.133.12845")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE0070", Justification = "Generated")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE1006", Justification = "Generated")]
    internal static class ThisAssembly
    {
        /// <summary>
        /// The assembly configuration, such as 'Debug' or 'Release'.
        /// </summary>
        internal const string AssemblyConfiguration = "Release";
        /// <summary>
        /// The assembly file version.
        /// </summary>
        internal const string AssemblyFileVersion = "3.1.0.12";
        /// <summary>
        /// The assembly informational version.
        /// </summary>
        internal const string AssemblyInformationalVersion = "3.1.0.12+af387ee0cd";
        /// <summary>
        /// The assembly name.
        /// </summary>
        internal const string AssemblyName = "LC3.Common";
        /// <summary>
        /// The assembly title.
        /// </summary>
        internal const string AssemblyTitle = "LC3.Common";
        /// <summary>
        /// The assembly version.
        /// </summary>
        internal const string AssemblyVersion = "3.1.0.12";
        /// <summary>
        /// The root namespace of all types in this project.
        /// </summary>
        internal const string RootNamespace = "LC3.Common";
        /// <summary>
        /// The date that the HEAD commit was made.
        /// </summary>
        internal static readonly System.DateTime GitCommitDate = new System.DateTime(638428088700000000L, System.DateTimeKind.Utc);
        /// <summary>
        /// The git commit ID.
        /// </summary>
        internal const string GitCommitId = "af387ee0cd0a4b50d65f02554492bf9c295ce5e8";
        /// <summary>
        /// Indicates whether this assembly was built from a non-released commit or with local changes.
        /// </summary>
        internal const bool IsPrerelease = false;
        /// <summary>
        /// Indicates whether this assembly was built with the 'Release' configuration and the git repo was free of changes and unpublished commits.
        /// </summary>
        internal const bool IsPublicRelease = false;
    }
}
