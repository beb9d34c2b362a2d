/*
 * Groups the maximum string lengths for each entity under nested static classes, so the MaxLength
 * attributes on the edit inputs and any other check can share one number.
 */
namespace Peltafen.Compliance.GddModule
{
    public static class Consts
    {
        public static class ApiConsts
        {
            public const int MaxNombreLength = 50;

            public const int MaxDescripcionLength = 100;

            /// <summary>
            /// 4000 is far above every other limit here, so the call text may be much longer than
            /// the name or the icon.
            /// </summary>
            public const int MaxLlamadaApiLength = 4000;
            public const int MaxIconoLength = 50;
        }

        public static class FormularioConsts
        {
            public const int MaxModuloLength = 10;

            public const int MaxNombreLength = 50;
        }

        public static class ItemDescripcionConsts
        {
            public const int MaxLeyendaLength = 100;

            public const int MaxAbreviaturaLength = 25;

        }

        /// <summary>
        /// Titles and default values stop at 30 characters, while the forced data and the
        /// description allow 100.
        /// </summary>
        public static class RepositorioColumnaConsts
        {
            public const int MaxDatoForzadoLength = 100;

            public const int MaxDescripcionLength = 100;

            public const int MaxTituloLength = 30;

            public const int MaxValorPredeterminadoLength = 30;

        }
        public static class RepositorioConsts
        {
            public const int MaxDescripcionLength = 50;

        }
        public static class TipoDescripcionConsts
        {
            public const int MaxTituloLength = 30;
        }

        /// <summary>
        /// WorkflowEditInput.Proceso and WorkflowPasoEditInput.Paso take these limits through their
        /// MaxLength attributes.
        /// </summary>
        public static class WorkflowConsts
        {
            public const int MaxWorkflowProcesoLength = 50;
            public const int MaxWorkflowPasoPasoLength = 50;
        }
    }
}
