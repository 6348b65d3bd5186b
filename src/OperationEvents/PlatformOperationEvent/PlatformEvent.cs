/*
 * MediatR notification carrying an operation type and a command as a JSON string.
 */
using MediatR;

namespace Platform.CustomerBalance.Contracts.OperationEvents.PlatformOperationEvent;

public record PlatformEvent(CommandOperationType CommandType, string CommandJson) : INotification;
