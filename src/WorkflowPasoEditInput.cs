/*
 * Input for saving a workflow step; Id, when present, must be 1 or more, and Paso is capped at
 * MaxWorkflowPasoPasoLength.
 */
using System.ComponentModel.DataAnnotations;

namespace Peltafen.Compliance.GddModule
{
	public class WorkflowPasoEditInput
	{
		[Range(1, int.MaxValue)]
		public int? Id { get; set; }

		/// <summary>
		/// Required never fails on non-nullable numbers, so a WorkflowId or OUTratamientoId of 0
		/// passes validation.
		/// </summary>
		[Required]
		public int WorkflowId { get; set; }

		[Required]
		[MaxLength(Consts.WorkflowConsts.MaxWorkflowPasoPasoLength)]
		public string Paso { get; set; }

		public int? PasoAnteriorId { get; set; }

		[Required]
		public long OUTratamientoId { get; set; }

		public int? DiasVencimiento { get; set; }

		public bool Posponer { get; set; }

		public string Procedimiento { get; set; }
	}
}
