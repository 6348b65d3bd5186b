/*
 * MediatR request for a publisher's customer balances, answered as a string-to-long dictionary;
 * ShouldIncludePenny defaults to true.
 */
using MediatR;
using System;
using System.Collections.Generic;

namespace Platform.CustomerBalance.Contracts.Balances.GetBalance;

public record Query(Guid PublisherId, string CustomerId, bool ShouldIncludePenny = true) :
    IRequest<Dictionary<string, long>>;
