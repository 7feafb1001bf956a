/*
 * Converts an API result status into the domain Result.
 */
using DorraVia.Api.Client.Models;
using BralaNo.Domain.Models;
using System;

namespace BralaNo.Mappers
{
    public static class ResultMapper
    {
        public static Result ToResult(this ResultRaw raw)
        {
            // A null or empty Message is replaced by the code's string form. For example, Code 500
            // with a null Message yields "500".
            var message = String.IsNullOrEmpty(raw.Message) ?
                    $"{raw.Code}" :
                    raw.Message;

            return new Result
            {
                Type = raw.Type,
                Code = raw.Code,
                Message = message
            };
        }
    }
}
