using DataLayerM.Interfaces;
using DataLayerM.Plx;
using DataLayerM.Algorithm;
using DataLayerM.OCI.Misc;
using DataLayerM.Utilities;
using BusinessLayerM.Imaging;
using DataLayerM.ServerComponents;

using V510Com.SharedComponents;
using DataLayerM.Locate;
using DataLayerM.OCI.Features;

namespace BusinessLayerM.Plx
{
    public class ComponentViewModel
    {
        public ComponentViewModel()
        {
        }
    }
}
