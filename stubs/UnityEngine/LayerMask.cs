// Stands in for the Unity engine: a set of layers, one bit a layer.
namespace UnityEngine
{
    public struct LayerMask
    {
        int mask;

        public static implicit operator int(LayerMask layers)
        {
            return layers.mask;
        }

        public static implicit operator LayerMask(int mask)
        {
            return new LayerMask { mask = mask };
        }
    }
}
