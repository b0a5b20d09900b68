/*
 * Empty type with only a parameterless constructor and no state.
 */
using DataLayerM.Plx;
using BusinessLayerM.Imaging;


namespace BusinessLayerM.Plx
{
    public class ComponentViewModel
    {
        public ComponentViewModel()
        {
        }
    }
}
