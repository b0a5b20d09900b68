// Stand-in for the wrapper of the V510's machine controller, a device that is not here.
// It holds only what BusinessLayerM calls: the parameterless constructor, which drives nothing.
namespace V510Com.Wrapper
{
    public class V510ComWrapper
    {
        public V510ComWrapper()
        {
        }
    }
}
