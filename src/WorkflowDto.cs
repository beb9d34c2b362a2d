/*
 * Carries one Workflow with its Proceso and its steps as WorkflowPasoDto entries.
 */
using Abp.Application.Services.Dto;
using Abp.Domain.Entities;
using System.Collections.Generic;

namespace Peltafen.Compliance.GddModule
{
    public class WorkflowDto : FullAuditedEntityDto, IMustHaveTenant
    {
        public int TenantId { get; set; }
        public long EmpresaId { get; set; }
        public string Proceso { get; set; }
        /// <summary>
        /// The steps come in list order, and the list may be null.
        /// </summary>
        public  List<WorkflowPasoDto> Pasos { get; set; }
    }
}
