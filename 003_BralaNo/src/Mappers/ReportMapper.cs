/*
 * Copies one report entry of a research detail, meaning its type, font, message and color, into
 * the nested domain Report type. ResearchDetailMapper applies it to each entry.
 */
using DorraVia.Api.Client.Models.Common;
using BralaNo.Domain.Models;
using System;

namespace BralaNo.Mappers
{
    public static class ReportMapper
    {
        public static ResearchDetail.Report ToReport(this DorraVia.Api.Client.Models.Common.ResearchDetailRaw.ReportRaw e)
        {
            return new ResearchDetail.Report
            {
                Type = e.Type,
                Font = e.Font,
                Message = e.Message,
                Color = e.Color
            };
        }
    }
}
