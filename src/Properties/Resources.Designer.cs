namespace Integrador_CYTATOR_a_Nominas.Properties
{
    /// <summary>
    /// The program's images (Properties/Resources.resx)
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("Integrador_CYTATOR_a_Nominas.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap TALTETEC
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("TALTETEC", null); }
        }

        internal static System.Drawing.Bitmap accept
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("accept", null); }
        }

        internal static System.Drawing.Bitmap acrcadeLogo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("acrcadeLogo", null); }
        }

        internal static System.Drawing.Bitmap add
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("add", null); }
        }

        internal static System.Drawing.Bitmap buscarIT
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("buscarIT", null); }
        }

        internal static System.Drawing.Bitmap calcularI
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("calcularI", null); }
        }

        internal static System.Drawing.Bitmap cerrar
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("cerrar", null); }
        }

        internal static System.Drawing.Bitmap certificado
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("certificado", null); }
        }

        internal static System.Drawing.Bitmap configlogo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("configlogo", null); }
        }

        internal static System.Drawing.Bitmap delete
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("delete", null); }
        }

        internal static System.Drawing.Bitmap deleteE
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("deleteE", null); }
        }

        internal static System.Drawing.Bitmap editarE
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("editarE", null); }
        }

        internal static System.Drawing.Bitmap empresasazul
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("empresasazul", null); }
        }

        internal static System.Drawing.Bitmap excel
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("excel", null); }
        }

        internal static System.Drawing.Bitmap exportarI
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("exportarI", null); }
        }

        internal static System.Drawing.Bitmap guardarIT
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("guardarIT", null); }
        }

        internal static System.Drawing.Bitmap incidenciasE
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("incidenciasE", null); }
        }

        internal static System.Drawing.Bitmap instancias
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("instancias", null); }
        }

        internal static System.Drawing.Bitmap licencialog
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("licencialog", null); }
        }

        internal static System.Drawing.Bitmap loading
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("loading", null); }
        }

        internal static System.Drawing.Bitmap logoazulblanco
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("logoazulblanco", null); }
        }

        internal static System.Drawing.Bitmap maximizar
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("maximizar", null); }
        }

        internal static System.Drawing.Bitmap minimizar
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("minimizar", null); }
        }

        internal static System.Drawing.Bitmap procesologo
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("procesologo", null); }
        }

        internal static System.Drawing.Bitmap restaurar
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("restaurar", null); }
        }

        internal static System.Drawing.Bitmap save
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("save", null); }
        }

        internal static System.Drawing.Bitmap sistemas
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("sistemas", null); }
        }

        internal static System.Drawing.Bitmap syncS
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("syncS", null); }
        }

        internal static System.Drawing.Bitmap syncSL
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("syncSL", null); }
        }

        internal static System.Drawing.Bitmap testconnection
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("testconnection", null); }
        }
    }
}
