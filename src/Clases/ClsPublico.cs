namespace Integrador_CYTATOR_a_Nominas.Clases
{
    /// <summary>
    /// Valores públicos compartidos por las consultas de sincronización
    /// </summary>
    static class ClsPublico
    {
        /// <summary>
        /// Base de datos de Nóminas que se antepone a las tablas de nómina (base.dbo.tabla)
        /// </summary>
        public static string tablaNomina = "";
    }

    /// <summary>
    /// Datos de la base de origen
    /// </summary>
    static class Master
    {
        /// <summary>
        /// Nombre de la base de origen con el que se etiquetan las empresas
        /// </summary>
        public static string BaseOrigen = "";
    }
}
