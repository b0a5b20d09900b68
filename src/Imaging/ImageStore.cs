using DataLayerM.Interfaces;
using System.Windows;
using V510Com.Wrapper;
using V510Com.SharedComponents;
using System.Windows.Interop;

namespace BusinessLayerM.Imaging
{
    public class ImageStore
    {
        public ImageStore()
        {
        }
    }
}
