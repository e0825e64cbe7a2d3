// Stand-in, not project code: the ad banner's component. Ads are not rebuilt here; ManagerGameControll
// only holds a reference to it, so it is an empty MonoBehaviour.
using UnityEngine;

public class ControlAdmob : MonoBehaviour {
}
