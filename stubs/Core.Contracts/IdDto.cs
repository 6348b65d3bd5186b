// Stand-in for the platform's Core.Contracts package.
namespace Core.Contracts;

/// <summary>
/// The id of a newly created object.
/// </summary>
public record IdDto(Guid Id);
