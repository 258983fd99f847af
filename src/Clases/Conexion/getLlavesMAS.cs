namespace Integrador_CYTATOR_a_Nominas.Clases.Conexion
{
    /// <summary>
    /// Names of the payroll companies table and its columns, in the integrator's database
    /// ([AccesoSQL] settings).
    /// </summary>
    static class getLlavesMAS
    {
        public const string TablaMAEMAS = "Empresa";
        public const string Empresa = "cNombreEmpresa";
        public const string BD = "cBaseDatos";
        public const string Instancia = "cServidor";
        public const string Usuario = "cUsuarioSQL";
        public const string Password = "cPasswordSQL";
        public const string UnidadNegocio = "cCYTATOR";
    }
}
