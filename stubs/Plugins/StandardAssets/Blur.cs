// Stand-in for Unity Standard Assets' Blur image effect: the Standard Assets package is not in the repository; the effect is a camera component that is switched on and off and blurs nothing here.
using UnityEngine;

namespace UnityStandardAssets.ImageEffects
{
    public partial class Blur : MonoBehaviour
    {
    }
}
