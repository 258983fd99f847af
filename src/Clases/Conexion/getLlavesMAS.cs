namespace Integrador_CYTATOR_a_Nominas.Clases.Conexion
{
    /// <summary>
    /// Nombres de la tabla de empresas de Nóminas y de sus columnas, en la base de datos del
    /// Integrador (acceso AccesoSQL).
    /// </summary>
    static class getLlavesMAS
    {
        public const string TablaMAEMAS = "Empresa";
        public const string Empresa = "Empresa";
        public const string BD = "BaseDatos";
        public const string Instancia = "Instancia";
        public const string Usuario = "Usuario";
        public const string Password = "Password";
        public const string UnidadNegocio = "UnidadNegocio";
    }
}
