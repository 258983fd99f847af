namespace Integrador_CYTATOR_a_Nominas.Clases
{
    /// <summary>
    /// Public values shared by the sync queries
    /// </summary>
    static class ClsPublico
    {
        /// <summary>
        /// Payroll database put before the payroll tables (base.dbo.table)
        /// </summary>
        public static string tablaNomina = "";
    }

    /// <summary>
    /// Source database data
    /// </summary>
    static class Master
    {
        /// <summary>
        /// Name of the source database the companies are tagged with
        /// </summary>
        public static string BaseOrigen = "";
    }
}
