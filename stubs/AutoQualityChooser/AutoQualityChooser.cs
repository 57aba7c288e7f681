// Stand-in for the AutoQualityChooser asset: a component with no behaviour.
using UnityEngine;

namespace net.krej.AutoQualityChooser
{
    public class AutoQualityChooser : MonoBehaviour { }
}
