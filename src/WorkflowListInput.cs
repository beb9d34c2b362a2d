/*
 * Paging, sorting and a text filter for listing workflows; Normalize is empty, so it leaves every
 * value as sent.
 */
using Abp.Runtime.Validation;
using Peltafen.Compliance.Dto;

namespace Peltafen.Compliance.GddModule
{
	public class WorkflowListInput : PagedAndSortedInputDto, IShouldNormalize
	{
		public string Filter { get; set; }

		public void Normalize()
		{
		}
	}
}
