// Stand-in for the hidden-string accessor the licence window calls. It decodes nothing:
// every string it is asked for comes back empty.
namespace l2vD8Fitdl8qSVEp19
{
    public static class mEqmoE9UxRmX9ogcto
    {
        public static string qZdWvqGMnV(int indice)
        {
            return "";
        }
    }
}
