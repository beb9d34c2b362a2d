/*
 * Paging, sorting, a filter and the owning WorkflowId for listing steps; Normalize leaves every
 * value unchanged.
 */
using Abp.Runtime.Validation;
using Peltafen.Compliance.Dto;

namespace Peltafen.Compliance.GddModule
{
	public class WorkflowPasoListInput : PagedAndSortedInputDto, IShouldNormalize
	{
		public int WorkflowId { get; set; }
		public string Filter { get; set; }

		public void Normalize()
		{
		}
	}
}
