/*
 * Declares an empty sealed record whose type can identify this assembly.
 */
namespace Platform.CustomerBalance.Contracts;

public sealed record AssemblyMarker;
