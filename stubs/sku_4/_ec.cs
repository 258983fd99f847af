// Stand-in for the licence decoder sku_4._ec, which can't be had here. It always refuses:
// it decodes nothing and returns an empty string, so every licence check stays in force.
namespace sku_4
{
    public class _ec
    {
        public string _drp(string texto, string llave)
        {
            return "";
        }
    }
}
