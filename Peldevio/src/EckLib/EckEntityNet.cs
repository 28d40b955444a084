/*
 * This is a base holding a raw native entity pointer that subclasses set, cast and use.
 */
namespace Peldevio.EckLib
{
    using Peldevio.Crossings;

    public class EckEntityNet
    {
        protected unsafe NcDbEntity* m_entity = null;

        public EckEntityNet()
        {
        }

        internal unsafe NcDbEntity* GetImpObj()
        { return m_entity; }
    }
}
