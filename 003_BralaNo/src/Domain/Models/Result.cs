/*
 * Holds a result type, numeric code and message as plain properties.
 */
using System;

namespace BralaNo.Domain.Models
{
    public class Result
    {
        public string Type { get; set; }
        public int Code { get; set; }
        public string Message { get; set; }
    }
}
