/*
 * Empty type with only a parameterless constructor and no state.
 */
using System.Windows;
using V510Com.Wrapper;

namespace BusinessLayerM.Imaging
{
    public class ImageStore
    {
        public ImageStore()
        {
        }
    }
}
