namespace Peldevio.Shelf
{
    /// <summary>
    /// This is a plain data holder with four double fields and a Using flag, and it has no
    /// behavior.
    /// </summary>
    public class MCuvet
    {
        public double Wk;
        public double Wp;
        public double Hp;
        public double Hgr;
        public bool Using;
    };
}
