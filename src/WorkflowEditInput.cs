/*
 * Input for saving a workflow; Id may be null, but when given, validation needs it to be 1 or
 * more.
 */
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
	public class WorkflowEditInput
	{
		[Range(1, int.MaxValue)]
		public int? Id { get; set; }

		/// <summary>
		/// Being a non-nullable long, an EmpresaId of 0 still passes Required.
		/// </summary>
		[Required]
		public long EmpresaId { get; set; }

		[Required]
		[MaxLength(Consts.WorkflowConsts.MaxWorkflowProcesoLength)]
		public string Proceso { get; set; }
	}
}
